/*
 * Loads advanced WebSocket and timing settings from an EthernetCfgModel into the dialog's
 * controls, lets the user edit them, and writes them back when Save is clicked. Load adjusts DPI,
 * translates the labels, and then FunctionControlInit fills the controls. Filling the controls
 * fires the same change handlers that user edits fire. Those handlers raise
 * notifyAdvancedChangeEvent(true) when a value differs from the model, while Cancel and the close
 * label raise it with false. The title label's mouse handlers move the borderless window, and
 * Paint keeps it clipped to a rounded shape.
 */
using System;
using DataBase_Generator;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Database_Generator.SettingsPanel;

namespace Database_Generator.AdvancedSettings
{
    public partial class WebSocketAdvanced : Form
    {
        #region attribute

        /// <summary>
        /// Supplies the translated label and warning texts through GetString.
        /// </summary>
        private Language lang = new Language();

        /// <summary>
        /// Drag state: beginMove is set by a left press on the title and cleared on release, and
        /// the two positions hold the last screen position of the mouse.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;
        /// <summary>
        /// Holds the model given to the constructor; FunctionControlInit and Save both read and
        /// write it through this field.
        /// </summary>
        private EthernetCfgModel m_cfgModel;
        /// <summary>
        /// The size the rounded region was last built for in Paint.
        /// </summary>
        private Size regionSize;

        #endregion

        /// <summary>
        /// Invoked directly with no null check, so a handler must be attached before Load, because
        /// FunctionControlInit sets control texts that fire the change handlers.
        /// </summary>
        public event ChangeEthernetAdvDelegate notifyAdvancedChangeEvent;

        public WebSocketAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the border; Load clips the form to a rectangle with 10-pixel rounded corners.
        /// </summary>
        public WebSocketAdvanced(ref EthernetCfgModel cfgModel)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            m_cfgModel = cfgModel;
        }


        /// <summary>
        /// Adding this window class style gives the borderless form a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        #region Ui event

        /// <summary>
        /// Creates webSocketProperties if it is missing, then copies every control into the model.
        /// URI path, sub-protocol and extensions are trimmed, but the login command and extra
        /// header are stored as typed. The change event is not raised here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_cfgModel.webSocketProperties == null)
            {
                m_cfgModel.webSocketProperties = new WebSocketProperties();
            }

            m_cfgModel.webSocketProperties.uriPath = txtUriPath.Text.Trim();
            m_cfgModel.webSocketProperties.subProtocol = txtSubProtocol.Text.Trim();
            m_cfgModel.webSocketProperties.loginCmd = txtLoginCmd.Text;
            m_cfgModel.webSocketProperties.extHeader = txtExtHeader.Text;
            m_cfgModel.webSocketProperties.extentions = txtExtension.Text.Trim();        
            // Seconds become millisecond text, so "1.5" is stored as "1500"; the delay interval
            // below is converted the same way.
            m_cfgModel.receiveTime = Convert.ToString(Convert.ToDouble(comboBoxRespWaitTime.Text) * 1000);
            m_cfgModel.webSocketProperties.wss = chkWss.Checked == true ? 1 : 0;
            m_cfgModel.interval = Convert.ToString(Convert.ToDouble(comboDelayInterval.Text.Trim()) * 1000);
            // The keep-alive command is stored as hex text, and FunctionControlInit turns it back
            // with HexToASCII.
            m_cfgModel.kaCmd = GlobalHelper.AsciiToHex(txtKeepAliveCmd.Text.Trim(), false);
            // txtKeepAliveInv_TextChanged uses this same call to build its comparison value, so
            // both must stay identical.
            m_cfgModel.kaInterval = FormatUtils.TimeConversion(txtKeepAliveInv.Text.Trim(), false);

            Close();
        }

        /// <summary>
        /// DPI scaling runs first, then the label texts are set, and only then are the values
        /// loaded.
        /// </summary>
        private void WebSocketAdvanced_Load(object sender, EventArgs e)
        {
            DpiScaleUtils.AdjustDpi(this, true);
            DpiScaleUtils.AdjustChildCompDpi(this);
            IntPtr ptr = CreateRoundRectRgn(0, 0, Width, Height, 10, 10);
            Region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
            TranslateUIMultiLanguage();
            FunctionControlInit();
        }

        public void TranslateUIMultiLanguage()
        {
            //Title
            lblTitle.Text = lang.GetString(English_Mapping_Table.ADVANCED_SETTINGS);
            labelUriPath.Text = lang.GetString(English_Mapping_Table.URI_PATH);
            labelSubProtocol.Text = lang.GetString(English_Mapping_Table.SUB_PROTOCOL);
            lblReceiveTime.Text = lang.GetString(English_Mapping_Table.RECEIVE_TIME);
            lblTimeoutS.Text = lang.GetString(English_Mapping_Table.SECONDS);
            lblDelayInterval.Text = lang.GetString(English_Mapping_Table.DELAY_INTERVAL);
            lblCmdS.Text = lang.GetString(English_Mapping_Table.SECONDS);
            lblExtHeader.Text = lang.GetString(English_Mapping_Table.EXT_HEADER);
            lblExtension.Text = lang.GetString(English_Mapping_Table.EXTENSION);
            lblLoginCmd.Text = lang.GetString(English_Mapping_Table.LOGIN_COMMAND);
            lblKeepAlive.Text = lang.GetString(English_Mapping_Table.KEEP_CONNECTION_ALIVE);
            lblKeepAliveCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            lblKeepAliveInv.Text = lang.GetString(English_Mapping_Table.INTERVAL);
            // The range shown here matches the 1.0 to 60.0 check in txtKeepAliveInv_TextChanged.
            lblIntervalS.Text = lang.GetString(English_Mapping_Table.SECONDS) + " (1.0~60.0)";
            //Button
            btnUse.Text = lang.GetString(English_Mapping_Table.USE_DEFAULT);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }

        // GUI Initialization
        private void FunctionControlInit()
        {
            // Ensures the property object exists before the reads below.
            if (m_cfgModel.webSocketProperties == null)
            {
                m_cfgModel.webSocketProperties = new WebSocketProperties();   
            }

            //URI Path
            txtUriPath.Text = m_cfgModel.webSocketProperties.uriPath.Trim();

            //SubProtocol
            txtSubProtocol.Text = m_cfgModel.webSocketProperties.subProtocol.Trim();              
           
            //receive duration(s)
            double selectIndex = Convert.ToDouble(m_cfgModel.receiveTime) / 1000.0;
            // For example, receiveTime "1500" gives 1.5 and then "1.5". The combo is a
            // DropDownList, so setting Text selects the item with matching text, and that
            // selection fires comboBoxRespWaitTime_SelectedIndexChanged.
            string wTime = string.Format("{0,1:N1}", selectIndex);       
            comboBoxRespWaitTime.Text = wTime;
            // Each Tag set in this method records the value shown when the form loaded.
            comboBoxRespWaitTime.Tag = comboBoxRespWaitTime.Text;

            //Login command
            txtLoginCmd.Text = m_cfgModel.webSocketProperties.loginCmd.Trim();
            txtLoginCmd.Tag = txtLoginCmd.Text;

            //ExtHeader
            txtExtHeader.Text = m_cfgModel.webSocketProperties.extHeader.Trim();
            txtExtHeader.Tag = txtExtHeader.Text;

            //Extention
            txtExtension.Text = m_cfgModel.webSocketProperties.extentions.Trim();
            txtExtension.Tag = txtExtension.Text;

            //Wss
            chkWss.Checked = m_cfgModel.webSocketProperties.wss == 1 ? true : false;
            chkWss.Tag = chkWss.Checked;          
			
            //Delay interval
            comboDelayInterval.Text = (Convert.ToDouble(m_cfgModel.interval) / 1000.0).ToString("f1");
            comboDelayInterval.Tag = comboDelayInterval.Text;

            //Keep connection alive
            txtKeepAliveInv.Text = (Convert.ToDouble(m_cfgModel.kaInterval) / 1000.0).ToString("f1");
            txtKeepAliveInv.Tag = txtKeepAliveInv.Text;
            txtKeepAliveCmd.Text = (GlobalHelper.HexToASCII(m_cfgModel.kaCmd));
            txtKeepAliveCmd.Tag = txtKeepAliveCmd.Text;
        }

        /// <summary>
        /// Builds a new region when the size differs from the last one built, so the rounded clip
        /// follows the current Width and Height, and setting Region, which repaints the form, does
        /// not run again on every paint.
        /// </summary>
        private void WebSocketAdvanced_Paint(object sender, PaintEventArgs e)
        {
            if (regionSize == Size)
            {
                return;
            }
            regionSize = Size;
            IntPtr ptr = CreateRoundRectRgn(0, 0, Width, Height, 15, 15);
            Region oldRegion = Region;
            Region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        }

        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect, // x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
            );

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Closes without writing to the model and reports that there are no changes.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            Close();
        }

        /// <summary>
        /// MousePosition is in screen coordinates, so the deltas in MouseMove are not skewed as the
        /// form itself moves.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                // If the press was at (500,300) and the mouse is now at (510,305), the form moves
                // by (10,5). The anchor then becomes (510,305), so the next move is measured from
                // there.
                Left += MousePosition.X - currentXPosition;
                Top += MousePosition.Y - currentYPosition;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currentXPosition = 0;
                currentYPosition = 0;
                beginMove = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            Close();
        }

        /// <summary>
        /// Builds the value the same way Save does and compares it as a string. For example, "2.0"
        /// gives "2000", which only matches a model that holds exactly "2000".
        /// </summary>
        private void comboBoxRespWaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            string respTime = Convert.ToString(Convert.ToDouble(comboBoxRespWaitTime.Text.Trim()) * 1000);
            if (!(m_cfgModel.receiveTime.Equals(respTime)))
            {
                notifyAdvancedChangeEvent(true);
            }
        }       

        private void comboDelayInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            string delayInterval = Convert.ToString(Convert.ToDouble(comboDelayInterval.Text.Trim()) * 1000);
            if (!m_cfgModel.interval.Equals(delayInterval))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        #endregion

        #region Text Change Event Trigger

        /// <summary>
        /// Assigning the filtered text raises TextChanged again when filtering changed it, and the
        /// second pass finds nothing to remove. These text handlers raise the change event only
        /// when the text, in the form Save stores it, differs from the model.
        /// </summary>
        private void txtUriPath_TextChanged(object sender, EventArgs e)
        {
            txtUriPath.Text = GlobalHelper.FilterASCII(txtUriPath.Text);
            if (!m_cfgModel.webSocketProperties.uriPath.Equals(txtUriPath.Text.Trim()))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void txtSubProtocol_TextChanged(object sender, EventArgs e)
        {
            txtSubProtocol.Text = GlobalHelper.FilterASCII(txtSubProtocol.Text);
            if (!m_cfgModel.webSocketProperties.subProtocol.Equals(txtSubProtocol.Text.Trim()))
            {
                notifyAdvancedChangeEvent(true);
            }
        }       

        private void txtExtHeader_TextChanged(object sender, EventArgs e)
        {
            txtExtHeader.Text = GlobalHelper.FilterASCII(txtExtHeader.Text);
            if (!m_cfgModel.webSocketProperties.extHeader.Equals(txtExtHeader.Text))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void txtExtension_TextChanged(object sender, EventArgs e)
        {
            txtExtension.Text = GlobalHelper.FilterASCII(txtExtension.Text);
            if (!m_cfgModel.webSocketProperties.extentions.Equals(txtExtension.Text.Trim()))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void txtLoginCmd_TextChanged(object sender, EventArgs e)
        {
            txtLoginCmd.Text = GlobalHelper.FilterASCII(txtLoginCmd.Text);
            if (!m_cfgModel.webSocketProperties.loginCmd.Equals(txtLoginCmd.Text))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        /// <summary>
        /// Runs on every keystroke, so an empty box or a partial value such as "0." fails TryParse
        /// or the inclusive 1.0 to 60.0 range. It then shows the warning, refocuses the box and
        /// raises no change event.
        /// </summary>
        private void txtKeepAliveInv_TextChanged(object sender, EventArgs e)
        {
            string interval = txtKeepAliveInv.Text.Trim();
            double valueKaInv;
            if (!double.TryParse(interval, out valueKaInv) || valueKaInv < 1.0 || valueKaInv > 60.0)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                txtKeepAliveInv.Focus();
                return;
            }

            // Converted with the same call Save uses, so an unchanged value compares equal to
            // kaInterval.
            string kaInterval = FormatUtils.TimeConversion(interval, false);
            if (!(m_cfgModel.kaInterval.Equals(kaInterval)))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        #endregion
        
        /// <summary>
        /// Resets the controls only, and the model keeps its values until Save. Index 2 selects
        /// "0.3" seconds and index 0 selects "0.0". Each assignment fires its change handler, and
        /// chkWss is left as it is.
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            comboBoxRespWaitTime.SelectedIndex = 2;
            comboDelayInterval.SelectedIndex = 0;
            txtKeepAliveInv.Text = "1.0";
            txtKeepAliveCmd.Text = "";
            txtUriPath.Text = "";
            txtSubProtocol.Text = "";
            txtExtHeader.Text = "";
            txtExtension.Text = "";
            txtLoginCmd.Text = "";
        }

        /// <summary>
        /// Convert.ToInt32 maps true to 1 and false to 0. For example, a stored wss of 1 with the
        /// box unchecked gives 0, so the change is reported.
        /// </summary>
        private void chkWss_CheckedChanged(object sender, EventArgs e)
        {
            if (m_cfgModel.webSocketProperties.wss != Convert.ToInt32(chkWss.Checked))
            {
                notifyAdvancedChangeEvent(true);
            }
        }       
    }
}
