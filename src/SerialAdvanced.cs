/*
 * Implements a borderless, rounded, draggable dialog that edits the serial settings held in a
 * shared SerialCfgModel. On load, the stored millisecond values are turned into second strings
 * that select items in the drop-down lists, and the keep-alive command is shown as ASCII or hex
 * text depending on the serial display mode. While the user edits, each change handler compares
 * the control's value with the model and raises notifyAdvancedChangeEvent(true) when they differ.
 * Close and Cancel raise it with false and leave the model untouched. Save validates the
 * keep-alive interval first and only then converts every value back and writes it into the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using DataBase_Generator;

namespace Database_Generator
{
    public class SerialAdvanced : Form
    {
        /// <summary>
        /// Set while the left title label is pressed, so mouse moves drag the form only between
        /// MouseDown and MouseUp.
        /// </summary>
        private bool bMouseDown;
        /// <summary>
        /// Press point relative to the title label, used as the drag offset.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Model that is read when the form loads and written only by btnSave_Click.
        /// </summary>
        private SerialCfgModel m_serialModel;

        /// <summary>
        /// Raised with true when an edited control differs from the model, and with false when the
        /// dialog is closed or cancelled.
        /// </summary>
        public event ChangeAdvancedDelegate notifyAdvancedChangeEvent;
        public bool bValueChanged { get; set; }

        /// <summary>
        /// GDI call that returns a region handle for a rectangle with elliptical corners; the last
        /// two arguments are the ellipse width and height in pixels.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
            (int nLeftRect, int nTopRect, int nRightRect, int nBottomRect,
            int nWidthEllipse,  int nHeightEllipse);

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 drop-shadow class style so the borderless window still shows a
                // shadow.
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }
        private const int CS_DROPSHADOW = 0x20000;

        #region Init
        private Language lang = new Language();
        public SerialAdvanced(ref SerialCfgModel cfgModel)
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;

            m_serialModel = cfgModel;
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;
            lastLocation = e.Location;
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseDown)
            {
                // Moves the form by the cursor's offset from the press point; with the form at
                // (100,100), a press at (10,5) and the mouse now at (30,15), the new location is
                // (120,110).
                this.Location = new Point((this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);
                this.Update();
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            bMouseDown = false;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            this.Close();
        }

        /// <summary>
        /// Restores defaults only in the controls: delay "0.0", feedback timeout "0.1", receive
        /// duration "0.3", protocol "None", interval "1.0" and an empty command. Setting them fires
        /// their change handlers, but the model stays unchanged until Save.
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            comCmd.SelectedIndex = 0;
            comboBoxFeebbackTimeout.SelectedIndex = 0;
            txtInterval.Text = "1.0";
            comboTimeout.SelectedIndex = 2;
            txtKeepAliveCmd.Text = "";
            comboChecksumType.SelectedIndex = 0;
        }

        private void SerialAdvanced_Load(object sender, EventArgs e)
        {
            // Fills the controls before DPI scaling and centring, so the dialog's final scaled
            // size is the one used for placement.
            FunctionControlInit();
            TranslateUIMultiLanguage();
            DpiScaleUtils.AdjustDpi(this, true);
            DpiScaleUtils.AdjustChildCompDpi(this);
            // Clips the window to a rectangle with 10-pixel rounded corners, at the size after the
            // DPI adjustment.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, this.Width, this.Height, 10, 10);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            // Centres the dialog over the main window, using the position and size stored in
            // Program.
            this.Location = new Point(Convert.ToInt32(Program.MainFormX + (Program.MainFormWidth - this.Size.Width) / 2), Convert.ToInt32(Program.MainFormY + (Program.MainFormHeight - this.Size.Height) / 2));
        }

        private void FunctionControlInit()
        {
            // Model values are millisecond strings; "500" becomes 0.5 and then "0.5". Setting Text
            // on the drop-down list selects the matching item.
            comCmd.Text = (Convert.ToDouble(m_serialModel.interval) / 1000).ToString("f1");
            comboBoxFeebbackTimeout.Text = (Convert.ToDouble(m_serialModel.feedbackTimeout) / 1000).ToString("f1");
            comboBoxFeebbackTimeout.Tag = comboBoxFeebbackTimeout.Text;

            // In ASCII mode the model keeps the command as hex, so it is converted for display
            // here and converted back in btnSave_Click.
            if (EditControl.getHexAsciiModeSerial() == "ASCII")
            {
                string s = GlobalHelper.HexToASCII(m_serialModel.kaCmd);
                s = GlobalHelper.ShowZhuanYiInCmd(s);
                this.txtKeepAliveCmd.Text = s;
                this.txtKeepAliveCmd.Text = FormatUtils.CmdSpace(this.txtKeepAliveCmd.Text, EditControl.getHexAsciiModeSerial());
            }
            else
            {
                this.txtKeepAliveCmd.Text = m_serialModel.kaCmd;
            }

            txtInterval.Text = FormatUtils.TimeConversion(m_serialModel.kaInterval, true);
            txtInterval.Tag = this.txtInterval.Text;

            // Receive time is formatted with one decimal, so "2000" displays as "2.0" and matches
            // the list item.
            double dReceiveTime = Convert.ToDouble(m_serialModel.receiveTime) / 1000d;
            string sReceiveTimeText = string.Format("{0,1:N1}", dReceiveTime);
            this.comboTimeout.Text = sReceiveTimeText;
            this.comboTimeout.Tag = comboTimeout.Text;

            // The model stores the list index: 0 is "None" and 1 is "Modbus".
            comboChecksumType.SelectedIndex = m_serialModel.checksumType;
            comboChecksumType.Tag = comboChecksumType.SelectedIndex;
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            double dInterval;
            // Rejects text that does not parse, and intervals below 1 or above 60, before any
            // field is written, so a failed save leaves the model exactly as it was.
            if (!double.TryParse(txtInterval.Text.Trim(), out dInterval) || dInterval < 1 || dInterval > 60)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                txtInterval.Focus();
                return;
            }
            // Seconds back to milliseconds, so "0.5" is stored as "500".
            m_serialModel.interval = Convert.ToString(Convert.ToDouble(comCmd.Text.Trim()) * 1000);
            m_serialModel.feedbackTimeout = Convert.ToString(Convert.ToDouble(this.comboBoxFeebbackTimeout.Text.Trim()) * 1000);

            if (EditControl.getHexAsciiModeSerial() == "ASCII")
            {
                m_serialModel.kaCmd = GlobalHelper.AsciiToHex(this.txtKeepAliveCmd.Text.Trim(), false);
            }
            else
            {
                m_serialModel.kaCmd = this.txtKeepAliveCmd.Text.Trim();
            }

            m_serialModel.kaInterval = FormatUtils.TimeConversion(txtInterval.Text.Trim(), false);
            double dReceiveTime = Convert.ToDouble(this.comboTimeout.Text.Trim());
            m_serialModel.receiveTime = Convert.ToString(dReceiveTime * 1000);
            m_serialModel.checksumType = this.comboChecksumType.SelectedIndex;

            // Save raises no change event itself; change reports come only from the control
            // handlers.
            this.Close();
        }

        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            string sInterval = txtInterval.Text.Trim();
            double dInterval;
            // Partial or empty text that cannot be parsed yet is ignored silently.
            if (!double.TryParse(sInterval, out dInterval))
            {
                return;
            }
            // Checked on every edit, so typing "0" as the first character of "0.5" parses to 0 and
            // shows the warning at once.
            if (dInterval < 1 || dInterval > 60)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                txtInterval.Focus();
                return;
            }
            // Converts to the model's storage form so the comparison with kaInterval uses the same
            // representation.
            string curValue = FormatUtils.TimeConversion(sInterval, false);
            if (!m_serialModel.kaInterval.Equals(curValue))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and '.'.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtKeepAliveCmd_TextChanged(object sender, EventArgs e)
        {
            // Strips characters that FilterASCII rejects; a change is reported only when the
            // command, in its stored form, differs from the model.
            txtKeepAliveCmd.Text = GlobalHelper.FilterASCII(txtKeepAliveCmd.Text);

            string sCmd = EditControl.getHexAsciiModeSerial() == "ASCII" ? GlobalHelper.AsciiToHex(txtKeepAliveCmd.Text.Trim(), false) : txtKeepAliveCmd.Text.Trim();
            if (!m_serialModel.kaCmd.Equals(sCmd))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            this.Close();
        }

        /// <summary>
        /// Loads every visible caption from the language table; the interval label also adds the
        /// allowed range.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            lblTitle.Text = lang.GetString(English_Mapping_Table.ADVANCED_SETTINGS);
            lblCmd.Text = lang.GetString(English_Mapping_Table.DELAY_INTERVAL);
            lblCmdS.Text = lang.GetString(English_Mapping_Table.SECONDS);
            lblFeedbackTimeout.Text = lang.GetString(English_Mapping_Table.FEEDBACK_TIMEOUT);
            lblFeedbackS.Text = lang.GetString(English_Mapping_Table.SECONDS);

            this.lblKeepAlive.Text = lang.GetString(English_Mapping_Table.KEEP_CONNECTION_ALIVE);
            this.lblKeepAliveCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            this.lblKeepAliveInv.Text = lang.GetString(English_Mapping_Table.INTERVAL);
            this.lblIntervalS.Text = lang.GetString(English_Mapping_Table.SECONDS) + " (1.0~60.0)";
            this.btnUse.Text = lang.GetString(English_Mapping_Table.USE_DEFAULT);
            this.btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            this.btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);

            this.lblReceiveTime.Text = lang.GetString(English_Mapping_Table.RECEIVE_TIME);
            this.lblReceiveTimeS.Text = lang.GetString(English_Mapping_Table.SECONDS);

            this.labelChecksumType.Text = lang.GetString(English_Mapping_Table.PROTOCOL);
        }

        private void comCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same seconds-to-milliseconds conversion as Save, so reselecting the loaded
            // value reports no change.
            string sInterval = Convert.ToString(Convert.ToDouble(this.comCmd.Text.Trim()) * 1000);
            if (!m_serialModel.interval.Equals(sInterval))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void comboBoxFeebbackTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sFeedbackTimeout = Convert.ToString(Convert.ToDouble(this.comboBoxFeebbackTimeout.Text.Trim()) * 1000);
            if (!m_serialModel.feedbackTimeout.Equals(sFeedbackTimeout))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        /// <summary>
        /// Same filter as the interval box: digits, control keys and a single decimal point.
        /// </summary>
        private void txtReceiveTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void SerialAdvanced_Paint(object sender, PaintEventArgs e)
        {
            // Rebuilds the clipping region at the current size with 15-pixel corners, replacing the
            // 10-pixel region set in Load.
            IntPtr ptr = CreateRoundRectRgn(0, 0, this.Width, this.Height, 15, 15);
            this.Region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
        }

        private void comboChecksumType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iChecksumType = this.comboChecksumType.SelectedIndex;
            // Compares indexes directly, because the model stores the index and not the protocol
            // text.
            if (m_serialModel.checksumType != iChecksumType)
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls and wires their handlers. The receive-duration list
        /// gets no change handler, so its value is only read at save.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIntervalS = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblKeepAliveInv = new System.Windows.Forms.Label();
            this.txtKeepAliveCmd = new System.Windows.Forms.TextBox();
            this.lblKeepAliveCmd = new System.Windows.Forms.Label();
            this.lblKeepAlive = new System.Windows.Forms.Label();
            this.btnUse = new System.Windows.Forms.Label();
            this.lblFeedbackS = new System.Windows.Forms.Label();
            this.lblFeedbackTimeout = new System.Windows.Forms.Label();
            this.lblCmdS = new System.Windows.Forms.Label();
            this.comCmd = new System.Windows.Forms.ComboBox();
            this.lblCmd = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.comboBoxFeebbackTimeout = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblReceiveTimeS = new System.Windows.Forms.Label();
            this.lblReceiveTime = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.comboTimeout = new System.Windows.Forms.ComboBox();
            this.labelChecksumType = new System.Windows.Forms.Label();
            this.comboChecksumType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblIntervalS
            // 
            this.lblIntervalS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIntervalS.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblIntervalS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIntervalS.Location = new System.Drawing.Point(233, 285);
            this.lblIntervalS.Name = "lblIntervalS";
            this.lblIntervalS.Size = new System.Drawing.Size(189, 15);
            this.lblIntervalS.TabIndex = 48;
            this.lblIntervalS.Text = "seconds (1.0-60.0)";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(153, 281);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(69, 22);
            this.txtInterval.TabIndex = 47;
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterval.TextChanged += new System.EventHandler(this.txtInterval_TextChanged);
            this.txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_KeyPress);
            // 
            // lblKeepAliveInv
            // 
            this.lblKeepAliveInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveInv.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblKeepAliveInv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveInv.Location = new System.Drawing.Point(30, 283);
            this.lblKeepAliveInv.Name = "lblKeepAliveInv";
            this.lblKeepAliveInv.Size = new System.Drawing.Size(107, 16);
            this.lblKeepAliveInv.TabIndex = 46;
            this.lblKeepAliveInv.Text = "Interval";
            this.lblKeepAliveInv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKeepAliveCmd
            // 
            this.txtKeepAliveCmd.Location = new System.Drawing.Point(153, 249);
            this.txtKeepAliveCmd.Multiline = true;
            this.txtKeepAliveCmd.Name = "txtKeepAliveCmd";
            this.txtKeepAliveCmd.Size = new System.Drawing.Size(430, 21);
            this.txtKeepAliveCmd.TabIndex = 45;
            this.txtKeepAliveCmd.WordWrap = false;
            this.txtKeepAliveCmd.TextChanged += new System.EventHandler(this.txtKeepAliveCmd_TextChanged);
            // 
            // lblKeepAliveCmd
            // 
            this.lblKeepAliveCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveCmd.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblKeepAliveCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveCmd.Location = new System.Drawing.Point(30, 249);
            this.lblKeepAliveCmd.Name = "lblKeepAliveCmd";
            this.lblKeepAliveCmd.Size = new System.Drawing.Size(107, 16);
            this.lblKeepAliveCmd.TabIndex = 44;
            this.lblKeepAliveCmd.Text = "Command";
            this.lblKeepAliveCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeepAlive
            // 
            this.lblKeepAlive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblKeepAlive.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblKeepAlive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAlive.Location = new System.Drawing.Point(40, 222);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(368, 16);
            this.lblKeepAlive.TabIndex = 43;
            this.lblKeepAlive.Text = "Keep Connection Alive";
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.FromArgb(108, 108, 108);
            this.btnUse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnUse.ForeColor = System.Drawing.Color.White;
            this.btnUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUse.Location = new System.Drawing.Point(24, 324);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(189, 32);
            this.btnUse.TabIndex = 39;
            this.btnUse.Text = "Use Default";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // lblFeedbackS
            // 
            this.lblFeedbackS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFeedbackS.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblFeedbackS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFeedbackS.Location = new System.Drawing.Point(235, 111);
            this.lblFeedbackS.Name = "lblFeedbackS";
            this.lblFeedbackS.Size = new System.Drawing.Size(167, 15);
            this.lblFeedbackS.TabIndex = 31;
            this.lblFeedbackS.Text = "seconds";
            // 
            // lblFeedbackTimeout
            // 
            this.lblFeedbackTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblFeedbackTimeout.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblFeedbackTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFeedbackTimeout.Location = new System.Drawing.Point(29, 103);
            this.lblFeedbackTimeout.Name = "lblFeedbackTimeout";
            this.lblFeedbackTimeout.Size = new System.Drawing.Size(107, 32);
            this.lblFeedbackTimeout.TabIndex = 30;
            this.lblFeedbackTimeout.Text = "Feedback Timeout";
            this.lblFeedbackTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCmdS
            // 
            this.lblCmdS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCmdS.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblCmdS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCmdS.Location = new System.Drawing.Point(235, 63);
            this.lblCmdS.Name = "lblCmdS";
            this.lblCmdS.Size = new System.Drawing.Size(167, 15);
            this.lblCmdS.TabIndex = 29;
            this.lblCmdS.Text = "seconds";
            // 
            // comCmd
            // 
            this.comCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCmd.FormattingEnabled = true;
            this.comCmd.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.comCmd.Location = new System.Drawing.Point(153, 60);
            this.comCmd.Name = "comCmd";
            this.comCmd.Size = new System.Drawing.Size(69, 20);
            this.comCmd.TabIndex = 28;
            this.comCmd.SelectedIndexChanged += new System.EventHandler(this.comCmd_SelectedIndexChanged);
            // 
            // lblCmd
            // 
            this.lblCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblCmd.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCmd.Location = new System.Drawing.Point(29, 55);
            this.lblCmd.Name = "lblCmd";
            this.lblCmd.Size = new System.Drawing.Size(107, 32);
            this.lblCmd.TabIndex = 27;
            this.lblCmd.Text = "Delay\r\nInterval";
            this.lblCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = global::Database_Generator.Properties.Resources.libraryClosePaneNormal;
            this.lblClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClose.Location = new System.Drawing.Point(607, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(17, 16);
            this.lblClose.TabIndex = 26;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(635, 30);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "Advanced Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
            // 
            // comboBoxFeebbackTimeout
            // 
            this.comboBoxFeebbackTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFeebbackTimeout.FormattingEnabled = true;
            this.comboBoxFeebbackTimeout.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.comboBoxFeebbackTimeout.Location = new System.Drawing.Point(153, 110);
            this.comboBoxFeebbackTimeout.Name = "comboBoxFeebbackTimeout";
            this.comboBoxFeebbackTimeout.Size = new System.Drawing.Size(69, 20);
            this.comboBoxFeebbackTimeout.TabIndex = 49;
            this.comboBoxFeebbackTimeout.SelectedIndexChanged += new System.EventHandler(this.comboBoxFeebbackTimeout_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(108, 108, 108);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(97, 97, 97);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(496, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 32);
            this.btnCancel.TabIndex = 64;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblReceiveTimeS
            // 
            this.lblReceiveTimeS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblReceiveTimeS.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblReceiveTimeS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReceiveTimeS.Location = new System.Drawing.Point(235, 147);
            this.lblReceiveTimeS.Name = "lblReceiveTimeS";
            this.lblReceiveTimeS.Size = new System.Drawing.Size(180, 15);
            this.lblReceiveTimeS.TabIndex = 66;
            this.lblReceiveTimeS.Text = "seconds";
            // 
            // lblReceiveTime
            // 
            this.lblReceiveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblReceiveTime.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lblReceiveTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReceiveTime.Location = new System.Drawing.Point(32, 137);
            this.lblReceiveTime.Name = "lblReceiveTime";
            this.lblReceiveTime.Size = new System.Drawing.Size(105, 40);
            this.lblReceiveTime.TabIndex = 65;
            this.lblReceiveTime.Text = "Receive Duration";
            this.lblReceiveTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(91, 190, 47);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(91, 190, 47);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(377, 322);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 32);
            this.btnSave.TabIndex = 69;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // comboTimeout
            // 
            this.comboTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeout.FormattingEnabled = true;
            this.comboTimeout.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "4.0",
            "4.5",
            "5.0",
            "6.0",
            "7.0",
            "8.0",
            "9.0",
            "10.0",
            "11.0",
            "12.0",
            "13.0",
            "14.0",
            "15.0"});
            this.comboTimeout.Location = new System.Drawing.Point(153, 147);
            this.comboTimeout.Name = "comboTimeout";
            this.comboTimeout.Size = new System.Drawing.Size(69, 20);
            this.comboTimeout.TabIndex = 70;
            // 
            // labelChecksumType
            // 
            this.labelChecksumType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelChecksumType.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labelChecksumType.Location = new System.Drawing.Point(30, 186);
            this.labelChecksumType.Name = "labelChecksumType";
            this.labelChecksumType.Size = new System.Drawing.Size(106, 16);
            this.labelChecksumType.TabIndex = 71;
            this.labelChecksumType.Text = "Protocol";
            this.labelChecksumType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboChecksumType
            // 
            this.comboChecksumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChecksumType.FormattingEnabled = true;
            this.comboChecksumType.Items.AddRange(new object[] {
            "None",
            "Modbus"});
            this.comboChecksumType.Location = new System.Drawing.Point(153, 186);
            this.comboChecksumType.Name = "comboChecksumType";
            this.comboChecksumType.Size = new System.Drawing.Size(121, 20);
            this.comboChecksumType.TabIndex = 72;
            this.comboChecksumType.SelectedIndexChanged += new System.EventHandler(this.comboChecksumType_SelectedIndexChanged);
            // 
            // SerialAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(635, 380);
            this.Controls.Add(this.comboChecksumType);
            this.Controls.Add(this.labelChecksumType);
            this.Controls.Add(this.comboTimeout);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblReceiveTimeS);
            this.Controls.Add(this.lblReceiveTime);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.comboBoxFeebbackTimeout);
            this.Controls.Add(this.lblIntervalS);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblKeepAliveInv);
            this.Controls.Add(this.txtKeepAliveCmd);
            this.Controls.Add(this.lblKeepAliveCmd);
            this.Controls.Add(this.lblKeepAlive);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.lblFeedbackS);
            this.Controls.Add(this.lblFeedbackTimeout);
            this.Controls.Add(this.lblCmdS);
            this.Controls.Add(this.comCmd);
            this.Controls.Add(this.lblCmd);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SerialAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SerialAdvanceControl";
            this.Load += new System.EventHandler(this.SerialAdvanced_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIntervalS;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblKeepAliveInv;
        private System.Windows.Forms.TextBox txtKeepAliveCmd;
        private System.Windows.Forms.Label lblKeepAliveCmd;
        private System.Windows.Forms.Label lblKeepAlive;
        private System.Windows.Forms.Label btnUse;
        private System.Windows.Forms.Label lblFeedbackS;
        private System.Windows.Forms.Label lblFeedbackTimeout;
        private System.Windows.Forms.Label lblCmdS;
        private System.Windows.Forms.ComboBox comCmd;
        private System.Windows.Forms.Label lblCmd;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox comboBoxFeebbackTimeout;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblReceiveTimeS;
        private System.Windows.Forms.Label lblReceiveTime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox comboTimeout;
        private System.Windows.Forms.Label labelChecksumType;
        private System.Windows.Forms.ComboBox comboChecksumType;

        #endregion
    }
}
