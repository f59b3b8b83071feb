/*
 * Reads screen metrics from Windows GDI through P/Invoke and divides WinForms control sizes,
 * positions and fonts by the ratio of the current DPI to 96. Every metric getter opens the
 * whole-screen device context, queries it and releases it, so each property read is a fresh query.
 * AdjustChildCompDpi walks a control tree and hands menu strips to AdjustMenuDpi, which recurses
 * through drop-down items. AdjustDpi handles a single control, and AdjustFontSizeDpi handles one
 * level of children.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Database_Generator.TestCommandSendForm;

namespace Database_Generator.Helper
{
    public class DpiScaleUtils
    {
        // Gets device caps for get screen pixel size.
        // http://www.pinvoke.net/default.aspx/gdi32.getdevicecaps

        const int HORZRES = 8;
        const int VERTRES = 10;
        const int LOGPIXELSX = 88; // Logical pixels/inch in X
        const int LOGPIXELSY = 90; // Logical pixels/inch in Y

        /// <summary>
        /// The DESKTOP indices give the physical desktop size, while HORZRES and VERTRES can report
        /// a smaller, DPI-virtualized size to a process that is not DPI-aware.
        /// </summary>
        const int DESKTOPVERTRES = 117;
        const int DESKTOPHORZRES = 118;

        /// <summary>
        /// 96 DPI is the 100% scaling baseline, so ratios below are 1.0 at normal scaling.
        /// </summary>
        const float DEFAULT_DPI = 96f;

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
       

        public static Size WorkingArea
        {
            get {
                // A zero window handle yields the device context of the entire screen; it must be
                // released with ReleaseDC before returning, or the handle leaks.
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                Size area = new Size();
                area.Width = GetDeviceCaps(screenHdc, HORZRES); ;
                area.Height = GetDeviceCaps(screenHdc, VERTRES);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return area;
            }
        }

        public static int DpiX
        {
            get
            {
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                int dpi=GetDeviceCaps(screenHdc, LOGPIXELSX);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return dpi;
            }
        }

        public static int DpiY
        {
            get
            {
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                int dpi = GetDeviceCaps(screenHdc, LOGPIXELSY);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return dpi;
            }
        }

        public static Size DESKTOP
        {
            get
            {
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                Size desktop = new Size();
                desktop.Width = GetDeviceCaps(screenHdc, DESKTOPHORZRES); 
                desktop.Height = GetDeviceCaps(screenHdc, DESKTOPVERTRES);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return desktop;
            }
        }


        public static float ScaleX
        {
            get
            {
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                int realWidth = GetDeviceCaps(screenHdc, DESKTOPHORZRES);
                int LogicalWidth = GetDeviceCaps(screenHdc, HORZRES);
                // Physical width over logical width; for example, 1920 physical against 1280
                // reported gives 1.5.
                float x = GetDeviceCaps(screenHdc, DESKTOPHORZRES) / (float)GetDeviceCaps(screenHdc, HORZRES);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return x;
            }
        }

        public static float ScaleY
        {
            get
            {
                IntPtr screenHdc = GetDC(IntPtr.Zero);
                float y = GetDeviceCaps(screenHdc, DESKTOPVERTRES) / (float)GetDeviceCaps(screenHdc, VERTRES);
                ReleaseDC(IntPtr.Zero, screenHdc);
                return y;
            }
        }

        /// <summary>
        /// Divides rather than multiplies, so text is drawn smaller on high-DPI screens; at 144 DPI
        /// the ratio is 1.5 and 12pt becomes 8pt.
        /// </summary>
        public static float GetFontSize(float fontSize)
        {
            float ratioY = DpiY / DEFAULT_DPI;
            return fontSize / ratioY;
        }

        public static float ScaleRatioX
        {
            get
            {
                return DpiScaleUtils.DpiX / DEFAULT_DPI;
            }
        }

        public static float ScaleRatioY
        {
            get
            {
                return DpiScaleUtils.DpiY / DEFAULT_DPI;
            }
        }


        public static void AdjustDpi(Control ctrl,bool bMoveLoc=true)
        {
            // Width and height are truncated to int while locations below are rounded up with
            // Math.Ceiling; at ratio 1.5, a width of 301 becomes 200 and an X of 151 becomes 101.
            float ctrlWidth = ctrl.Width / DpiScaleUtils.ScaleRatioX;
            float ctrlHeight = ctrl.Height / DpiScaleUtils.ScaleRatioY;
            // MinimumSize is lowered first because a control will not shrink below its current
            // MinimumSize, which would block the Size assignment.
            ctrl.MinimumSize = new Size((int)ctrlWidth, (int)ctrlHeight);
            ctrl.Size = new Size((int)ctrlWidth, (int)ctrlHeight);

            if (bMoveLoc)
            {
                ctrl.Location = new Point((int)Math.Ceiling(ctrl.Location.X / DpiScaleUtils.ScaleRatioX), (int)Math.Ceiling(ctrl.Location.Y / DpiScaleUtils.ScaleRatioY));
            }
        }

        /// <summary>
        /// Only direct children are changed, and each gets Microsoft Sans Serif at the scaled size
        /// with its old style kept.
        /// </summary>
        public static void AdjustFontSizeDpi(Control containerCtrl)
        {
            float ctrlFontSize;
            foreach (Control ctrl in containerCtrl.Controls)
            {
                ctrlFontSize = DpiScaleUtils.GetFontSize(ctrl.Font.Size);
                ctrl.Font = new Font("Microsoft Sans Serif", ctrlFontSize, ctrl.Font.Style);
            }
        }

        /// <summary>
        /// Depth first: a child's own children are adjusted before the child itself is resized,
        /// moved and given a new font. Type checks use exact types, so subclasses of DataGridView
        /// or MenuStrip do not match.
        /// </summary>
        public static void AdjustChildCompDpi(Control parentCtrl)
        {
            float ctrlFontSize;
            foreach (Control parentChildCtrl in parentCtrl.Controls)
            {
                if (parentChildCtrl.GetType().Equals(typeof(DataGridView)))
                {
                    DataGridView datagridview = (DataGridView)parentChildCtrl;
                    ctrlFontSize = DpiScaleUtils.GetFontSize(parentChildCtrl.Font.Size);
                    // Only the row template font changes, which affects rows created afterwards.
                    datagridview.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", ctrlFontSize, parentChildCtrl.Font.Style);
                }

                // A FeedbackMessageEditPanel still has its own size, position and font scaled, but
                // its contents are left as they are.
                if (parentChildCtrl.Controls.Count > 0 && !parentChildCtrl.GetType().Equals(typeof(Database_Generator.TestCommandSendForm.FeedbackMessageEditPanel)))
                {
                    DpiScaleUtils.AdjustChildCompDpi(parentChildCtrl);
                }

                if (parentChildCtrl.GetType().Equals(typeof(MenuStrip)))
                {
                    MenuStrip menuStrip = (MenuStrip)parentChildCtrl;
                    DpiScaleUtils.AdjustMenuDpi(menuStrip);
                }

                // A dimension tied to a right or bottom anchor is left unscaled; every other width
                // or height is divided and rounded up.
                if (!parentChildCtrl.Anchor.HasFlag(AnchorStyles.Right))
                {
                    parentChildCtrl.Width = (int)Math.Ceiling(parentChildCtrl.Width / DpiScaleUtils.ScaleRatioX);       
                }

                if (!parentChildCtrl.Anchor.HasFlag(AnchorStyles.Bottom))
                {
                    parentChildCtrl.Height = (int)Math.Ceiling(parentChildCtrl.Height / DpiScaleUtils.ScaleRatioY);
                }


                parentChildCtrl.Location = new Point((int)Math.Ceiling(parentChildCtrl.Location.X / DpiScaleUtils.ScaleRatioX), (int)Math.Ceiling(parentChildCtrl.Location.Y / DpiScaleUtils.ScaleRatioY));
                ctrlFontSize = DpiScaleUtils.GetFontSize(parentChildCtrl.Font.Size);
                parentChildCtrl.Font = new Font("Microsoft Sans Serif", ctrlFontSize, parentChildCtrl.Font.Style);


            }
        }

        /// <summary>
        /// Top-level items that are not ToolStripMenuItem, such as separators, are skipped. Each
        /// submenu is scaled before its parent item's font is replaced.
        /// </summary>
        public static void AdjustMenuDpi(MenuStrip menuStrip)
        {
            foreach (ToolStripItem topItem in menuStrip.Items)
            {
                ToolStripMenuItem parentItem = topItem as ToolStripMenuItem;
                if (parentItem == null)
                    continue;
                AdjustMenuItemsDpi(parentItem);
                float fontSize = DpiScaleUtils.GetFontSize(parentItem.Font.Size);
                parentItem.Font = new Font("Microsoft Sans Serif", fontSize, parentItem.Font.Style);
            }
        }

        private static void AdjustMenuItemsDpi(ToolStripMenuItem item)
        {
            foreach (ToolStripItem childitem in item.DropDownItems)
            {
                if (childitem is ToolStripMenuItem)
                {
                    AdjustMenuItemsDpi((ToolStripMenuItem)childitem);
                    float fontSize = DpiScaleUtils.GetFontSize(childitem.Font.Size);
                    childitem.Font = new Font("Microsoft Sans Serif", fontSize, childitem.Font.Style);
                }
            }
        }
    }
}
