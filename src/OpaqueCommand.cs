/*
 * Overlays a full-size layer on a host control and uses it to present one of three child panels at
 * a time. OpaqueCommand creates the layer on the first ShowOpaqueLayer call, adds it to the host
 * and brings it to the front; later calls reuse that same layer and only switch which child is
 * visible. MyOpaqueLayer builds and places its three children once in its constructor, remembers
 * the last selection in ctl, and paints its whole area with either a transparent brush or its
 * BackColor. HideOpaqueLayer only hides and disables the layer, so its children and state are kept
 * for the next show.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;


namespace Database_Generator
{
    [ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : Control
    {
        /// <summary>
        /// When true, OnPaint uses Color.Transparent instead of BackColor; change it through
        /// TransparentBG so the control repaints.
        /// </summary>
        private bool _transparentBG = true;
        private int _alpha = 125;
        /// <summary>
        /// The three child panels are created with the layer and added to it by the constructor;
        /// ShowControl switches which one is visible.
        /// </summary>
        public WelcomeForm welcomeform = new WelcomeForm();
        public ReplaceDeviceControl replaceCtrl = new ReplaceDeviceControl();
        public CustomFeedbackControl customFeedback = new CustomFeedbackControl();
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        /// <summary>
        /// Shows at most one child: replaceControl, welcomeControl and customFeedback each show
        /// their own panel, while sendRange, getFeedback and none hide all three. A value matched
        /// by no case changes no visibility but is still stored in ctl, which the resize handler
        /// reads.
        /// </summary>
        public void ShowControl(GlobalHelper.showControl control)
        {
            switch (control)
            {
                case GlobalHelper.showControl.replaceControl:
                    {
                        replaceCtrl.Visible = true;
                        welcomeform.Visible = false;
                        customFeedback.Visible = false;
                    }
                    break;
                case GlobalHelper.showControl.welcomeControl:
                    {
                        replaceCtrl.Visible = false;
                        welcomeform.Visible = true;
                        customFeedback.Visible = false;
                    }
                    break;
                case GlobalHelper.showControl.sendRange:
                    {
                        replaceCtrl.Visible = false;
                        welcomeform.Visible = false;
                        customFeedback.Visible = false;
                    }
                    break;
                case GlobalHelper.showControl.customFeedback:
                    {
                        replaceCtrl.Visible = false;
                        welcomeform.Visible = false;
                        customFeedback.Visible = true;
                    }
                    break;
                case GlobalHelper.showControl.getFeedback:
                    {
                        replaceCtrl.Visible = false;
                        welcomeform.Visible = false;
                        customFeedback.Visible = false;
                    }
                    break;
                case GlobalHelper.showControl.none:
                    {
                        replaceCtrl.Visible = false;
                        welcomeform.Visible = false;
                        customFeedback.Visible = false;
                    }
                    break;
            }
            ctl = control;
        }
        /// <summary>
        /// Last choice passed to ShowControl; only customFeedback makes the resize handler recentre
        /// a child.
        /// </summary>
        private GlobalHelper.showControl ctl;
        public MyOpaqueLayer(int Alpha, int Width, int Height, GlobalHelper.showControl control)
        {
            // With Opaque set, the background is not erased first, so OnPaint alone decides what
            // is drawn.
            SetStyle(ControlStyles.Opaque, true);
            CreateControl();
            _alpha = Alpha;
            Size = new Size(Width, Height);
            // Anchored on all four sides, the layer stretches with its parent.
            Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right) | AnchorStyles.Top));

            // replaceCtrl is placed at a fixed point instead of being centred like the other two
            // panels.
            Point point = new Point(209, 186);
            replaceCtrl.Location = point;
            replaceCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            replaceCtrl.Visible = false;       
            Controls.Add(replaceCtrl);

           
            // Centres welcomeform in this layer, dividing each size and position by Program.DPI
            // and converting to int before halving the gap. Location is still its default (0,0)
            // here, so with Width 1000, a 400-wide welcomeform and DPI 1, X is (1000 - 400) / 2 =
            // 300.
            point = new Point(System.Convert.ToInt32(Location.X / Program.DPI) + ((System.Convert.ToInt32(this.Width / Program.DPI)) - System.Convert.ToInt32(welcomeform.Width / Program.DPI)) / 2, System.Convert.ToInt32(Location.Y / Program.DPI) + (System.Convert.ToInt32(this.Height / Program.DPI) - System.Convert.ToInt32(welcomeform.Height / Program.DPI)) / 2);
            
            welcomeform.Anchor = System.Windows.Forms.AnchorStyles.None;
            welcomeform.Location = point;
            welcomeform.Visible = false;
            
            Controls.Add(welcomeform);

            // Anchored on all sides, customFeedback keeps its margins to the layer once centred,
            // so it grows and shrinks with it.
            customFeedback.Anchor = System.Windows.Forms.AnchorStyles.Bottom |System.Windows.Forms.AnchorStyles.Top| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            point = new Point(System.Convert.ToInt32(Location.X / Program.DPI) + ((System.Convert.ToInt32(this.Width / Program.DPI)) - System.Convert.ToInt32(customFeedback.Width / Program.DPI)) / 2, System.Convert.ToInt32(Location.Y / Program.DPI) + (System.Convert.ToInt32(this.Height / Program.DPI) - System.Convert.ToInt32(customFeedback.Height / Program.DPI)) / 2);
            customFeedback.Location = point;
            customFeedback.Visible = false;

            Controls.Add(customFeedback);
        }

        /// <summary>
        /// Recentres customFeedback with the same formula as the constructor, but only while ctl is
        /// customFeedback; for every other selection nothing moves.
        /// </summary>
        private void MyOpaqueLayer_Resize(object sender, System.EventArgs e)
        {
            switch (ctl)
            {
                case GlobalHelper.showControl.customFeedback:
                    {
                        Point point = new Point(System.Convert.ToInt32(Location.X / Program.DPI) + ((System.Convert.ToInt32(Width / Program.DPI)) - System.Convert.ToInt32(customFeedback.Width / Program.DPI)) / 2, System.Convert.ToInt32(Location.Y / Program.DPI) + (System.Convert.ToInt32(Height / Program.DPI) - System.Convert.ToInt32(customFeedback.Height / Program.DPI)) / 2);
                        customFeedback.Location = point;
                    }
                    break;
            }
        }
        #region 公共方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Strokes and then fills the full size with a zero-width pen and a solid brush, both
        /// created on each paint and disposed at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen;
            SolidBrush solidBrush;
            if (_transparentBG == true)
            {
                Color color = Color.Transparent;
                pen = new Pen(color, 0);
                solidBrush = new SolidBrush(color);
            }
            else
            {

                pen = new Pen(BackColor, 0);
                solidBrush = new SolidBrush(BackColor);
            }

            base.OnPaint(e);
            float width = Size.Width;
            float height = Size.Height;
            e.Graphics.DrawRectangle(pen, 0.0F, 0.0F, width, height);
            e.Graphics.FillRectangle(solidBrush, 0.0F, 0.0F, width, height);
            pen.Dispose();
            solidBrush.Dispose();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to the parameters from the base class each
                // time they are read.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }
        #endregion


        #region 属性
        /// <summary>
        /// The setter invalidates the control so the new background choice shows on the next paint.
        /// </summary>
        [Category("MyOpaqueLayer")]
        [Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get
            {
                return this._transparentBG;
            }
            set
            {
                this._transparentBG = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Setting this also invalidates the control to request a repaint.
        /// </summary>
        [Category("MyOpaqueLayer")]
        [Description("设置透明度")]
        public int Alpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                _alpha = value;
                Invalidate();
            }
        }

        #endregion
    }

    #region 类
    public class OpaqueCommand
    {

        /// <summary>
        /// Null until the first ShowOpaqueLayer call, then kept for the life of this object.
        /// </summary>
        public MyOpaqueLayer m_OpaqueLayer;

        /// <summary>
        /// Only the first call uses control, alpha, Width and Height to build the layer; later
        /// calls ignore them and reuse it, so it stays in the first host. Every call then selects
        /// controlShow and makes the layer enabled and visible.
        /// </summary>
        public void ShowOpaqueLayer(Control control, int alpha, int Width, int Height, GlobalHelper.showControl controlShow)
        {
            try
            {
                if (m_OpaqueLayer == null)
                {
                    m_OpaqueLayer = new MyOpaqueLayer(alpha, Width, Height, controlShow);
                    // Placed at the host's top-left corner and brought in front of the host's
                    // other children so it covers them.
                    m_OpaqueLayer.Location = new Point(0, 0);
                    control.Controls.Add(m_OpaqueLayer);
                    m_OpaqueLayer.BringToFront();
                }
                m_OpaqueLayer.ShowControl(controlShow);
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hides and disables the layer without removing it from its host; does nothing if it was
        /// never shown.
        /// </summary>
        public void HideOpaqueLayer()
        {
            try
            {
                if (m_OpaqueLayer != null)
                {
                    m_OpaqueLayer.Visible = false;
                    m_OpaqueLayer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
