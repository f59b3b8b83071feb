/*
 * Edits the HTTP connection settings held in an EthernetCfgModel: command delay, timeout,
 * authentication type and, for cookie login, login and keep-alive commands, a keep-alive interval
 * and key/value parameters. The constructor takes the model and the list of available action ids.
 * On Load, FunctionControlInit copies the stored values into the controls, turning millisecond
 * strings into seconds. Edits raise notifyAdvancedChangeEvent(true) whenever they differ from the
 * stored values. Only btnSave_Click writes back into the model, after IsContentValid passes;
 * Cancel and Close raise the event with false and leave the model untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using Database_Generator.Properties;

namespace Database_Generator
{
    public partial class HttpScanAdvanced : Form
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Raised with true when an edit differs from the model and with false on Cancel or Close.
        /// The owner must subscribe before the form loads, because addParamControl and the combo
        /// handlers raise it while FunctionControlInit runs.
        /// </summary>
        public event SettingsPanel.ChangeEthernetAdvDelegate notifyAdvancedChangeEvent;

        /// <summary>
        /// Adds the class style flag named CS_DROPSHADOW to the window class; the form has no
        /// border, so this flag and the rounded region are all that frame it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        #region private
        /// <summary>
        /// Title-bar drag state: the flag is set on left mouse down, and the last seen screen
        /// cursor position is used to move the form by deltas.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;
        private List<string> m_actionList;
        private EthernetCfgModel m_cfgModel;
        //設定參數時的對應欄位位置
        private List<HttpParamControl> paramControlList = new List<HttpParamControl>();
        /// <summary>
        /// Top-left slot of the first parameter row inside paramPanel; each later row is stacked 5
        /// px below the row before it.
        /// </summary>
        private Point firstParamControlLoc = new Point(5, 3);
        /// <summary>
        /// Maps the display name in comboBoxAuthType to the code stored in httpProperties.authType.
        /// The dictionary order is the order of the drop-down entries.
        /// </summary>
        Dictionary<string, string> authTypeDic = new Dictionary<string, string>()
        {
            {"None","0"},
            {"Basic","1"},
            {"Cookie","3"}
        };

        //windows style
        private const int CS_DROPSHADOW = 0x00020000;
        #endregion

        private Language lang = new Language();
        public HttpScanAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the model and the action list for the life of the dialog. Load clips the form to a
        /// rectangle with 10 px rounded corners at its size after the DPI adjustment.
        /// </summary>
        public HttpScanAdvanced(ref EthernetCfgModel cfgModel, ref List<string> actionList)
        {
            InitializeComponent();
            //圓角
            FormBorderStyle = FormBorderStyle.None;
            m_cfgModel = cfgModel;
            m_actionList = actionList;
        }

        /// <summary>
        /// Invoked through each row's NotifyRemoveParamEvent. The last remaining row is never
        /// removed, so the panel always keeps at least one row to type into.
        /// </summary>
        public void removeParam(HttpParamControl paramControl)
        {
            if (paramControlList.Count == 1)
            {
                return;
            }
            paramControlList.Remove(paramControl);
            paramPanel.Controls.Remove(paramControl);
            paramControl.Dispose();
            Point currentLoc = firstParamControlLoc;
            // Scrolling is reset to the top-left before rows are moved, so the positions assigned
            // below are measured from the panel's unscrolled origin rather than the current scroll
            // offset.
            paramPanel.VerticalScroll.Value = 0;
            paramPanel.HorizontalScroll.Value = 0;
            // Re-stacks the remaining rows: the first row goes back to firstParamControlLoc and
            // each later row sits its own height plus 5 px below the previous one, closing the gap
            // left by the removed row.
            foreach (HttpParamControl control in paramControlList)
            {
                if (control == paramControlList.First())
                {
                    control.Location = firstParamControlLoc;
                    currentLoc = control.Location;
                }
                else
                {
                    Point offset = new Point(0, control.Height + 5);
                    currentLoc.Offset(offset);
                    control.Location = currentLoc;
                }
            }

            notifyAdvancedChangeEvent(true);
        }

        #region functions
        /// <summary>
        /// DPI scaling runs before centering, because the centering uses the scaled Size. For
        /// example, a main form at X 100 that is 1000 wide and a 635-wide dialog give X = 100 + 365
        /// / 2, about 282.
        /// </summary>
        private void HttpScanAdvanced_Load(object sender, EventArgs e)
        {
            DpiScaleUtils.AdjustDpi(this, true);
            DpiScaleUtils.AdjustChildCompDpi(this);
            IntPtr ptr = CreateRoundRectRgn(0, 0, Width, Height, 10, 10);
            this.Region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
            Location = new Point(Convert.ToInt32(Program.MainFormX + (Program.MainFormWidth - Size.Width) / 2), Convert.ToInt32(Program.MainFormY + (Program.MainFormHeight - Size.Height) / 2));
            FunctionControlInit();
            TranslateUIMultiLanguage();
        }

        /// <summary>
        /// Fills the controls from the model. Setting SelectedItem and Text here fires the
        /// SelectedIndexChanged handlers, so the form resizes for the stored auth type while it
        /// loads.
        /// </summary>
        private void FunctionControlInit()
        {
            //設定值初始化
            if (m_cfgModel.httpProperties == null)
            {
                m_cfgModel.httpProperties = new HttpProperties();
            }
            // Converts stored milliseconds to seconds with one decimal, e.g. "500" gives "0.5", so
            // the text matches an entry of the comCmd list.
            comCmd.Text = (Convert.ToDouble(m_cfgModel.interval) / 1000).ToString("f1");
            comCmd.Tag = comCmd.Text;
            txtInterval.Text = FormatUtils.TimeConversion(m_cfgModel.kaInterval, true);
            txtInterval.Tag = txtInterval.Text;
            double time = Convert.ToDouble(m_cfgModel.httpProperties.timeout) / 1000;
            // Formats the timeout with one decimal, e.g. "3000" ms gives "3.0", matching the
            // comboTimeout entry of the same text.
            string input = string.Format("{0,1:N1}", time);
            comboTimeout.Text = input;
            comboTimeout.Tag = comboTimeout.Text;
            foreach (var kv in authTypeDic)
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = kv.Key;
                item.Value = kv.Value;
                comboBoxAuthType.Items.Add(item);
                // Selects the entry whose code equals the stored authType, e.g. stored "3" selects
                // Cookie. If no code matches, nothing is selected.
                if (item.Value.ToString() == m_cfgModel.httpProperties.authType)
                {
                    comboBoxAuthType.SelectedItem = item;
                }
            }

            // "(None)" is always the first entry of both command lists; Save turns it back into
            // empty command names and ids.
            comboBoxLoginCmd.Items.Clear();
            comboBoxLoginCmd.Items.Add("(None)");
            comboBoxLoginCmd.Text = "(None)";
            comboBoxKeepaliveCmd.Items.Clear();
            comboBoxKeepaliveCmd.Items.Add("(None)");
            comboBoxKeepaliveCmd.Text = "(None)";
            foreach (string actionId in m_actionList)
            {
                comboBoxLoginCmd.Items.Add(actionId);
                comboBoxKeepaliveCmd.Items.Add(actionId);
            }

            if (m_cfgModel.httpProperties.loginCmd != "")
            {
                comboBoxLoginCmd.Text = m_cfgModel.httpProperties.loginCmd;
            }

            if (m_cfgModel.httpProperties.keepAliveCmd != "")
            {
                comboBoxKeepaliveCmd.Text = m_cfgModel.httpProperties.keepAliveCmd;
            }
            //常用參數設置
            foreach (var kv in m_cfgModel.httpProperties.paramList)
            {
                addParamControl(kv.Key, kv.Value);
            }

            // A model with no parameters gets two starter rows, username and password, so a new
            // cookie login has a template to fill in.
            if (m_cfgModel.httpProperties.paramList.Count == 0)
            {
                addParamControl("username", "administrator");
                addParamControl("password", "password");
            }
        }

        private void addParamButton_Click(object sender, EventArgs e)
        {
            addParamControl("", "");
        }

        /// <summary>
        /// Creates one key/value row under the last existing row. For example, with rows 25 px tall
        /// the second row lands at y = 3 + 25 + 5 = 33. Each row is hooked to removeParam and
        /// counts as a change.
        /// </summary>
        private void addParamControl(string key, string value)
        {
            //逐步生成控件
            HttpParamControl control = new HttpParamControl();
            control.paramKey = key;
            control.paramValue = value;
            if (paramControlList.Count == 0)
            {
                control.Location = firstParamControlLoc;
            }
            else
            {
                HttpParamControl lastControl = paramControlList.Last();
                Point newLoc = new Point(lastControl.Location.X, lastControl.Location.Y + lastControl.Height + 5);
                control.Location = newLoc;
            }
            control.NotifyRemoveParamEvent += removeParam;
            paramControlList.Add(control);
            paramPanel.Controls.Add(control);
            notifyAdvancedChangeEvent(true);
        }

        /// <summary>
        /// Cookie shows cookieOptPanel, moves the three buttons to y 472 and sets the form height
        /// to 529. Any other type hides the panel, moves the buttons to y 177 and shrinks the form
        /// to 234. MinimumSize is set first so that the later Size assignment cannot go below it.
        /// </summary>
        private void comboBoxAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string part2Text = comboBoxAuthType.Text;
            if (part2Text == "Cookie")
            {
                cookieOptPanel.Show();
                btnUse.Location = new Point(btnUse.Location.X, 472);
                btnSave.Location = new Point(btnSave.Location.X, 472);
                btnCancel.Location = new Point(btnCancel.Location.X, 472);
                MinimumSize = new Size(Size.Width, 529);
                Size = MinimumSize;
            }
            else
            {
                cookieOptPanel.Hide();
                btnUse.Location = new Point(btnUse.Location.X, 177);
                btnSave.Location = new Point(btnSave.Location.X, 177);
                btnCancel.Location = new Point(btnCancel.Location.X, 177);
                MinimumSize = new Size(Size.Width, 234);
                Size = MinimumSize;
            }

            ComboboxItem selectedAuth = comboBoxAuthType.SelectedItem as ComboboxItem;
            // Falls back to the index as a string when the selected item is not a ComboboxItem. A
            // change is reported only when the code differs from the stored one, e.g. selecting
            // Basic ("1") when "1" is stored raises nothing.
            string authType = selectedAuth != null ? Convert.ToString(selectedAuth.Value) : Convert.ToString(comboBoxAuthType.SelectedIndex);
            if (!m_cfgModel.httpProperties.authType.Equals(authType))
            {
                notifyAdvancedChangeEvent(true);
            }

            Refresh();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            Close();
        }

        /// <summary>
        /// Resets the fields to their defaults in the controls only; nothing reaches the model
        /// until Save. Index 13 of the comboTimeout list is "3.0", and "1.0" is inside the 1 to 60
        /// range that txtInterval_TextChanged checks.
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            //status
            comCmd.Text = "0.0";

            //auth
            comboBoxAuthType.Text = "None";

            //keepAlive
            txtInterval.Text = "1.0";

            comboTimeout.SelectedIndex = 13;
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        /// <summary>
        /// Moves the form by how far the cursor has travelled since the last event, then stores the
        /// new cursor position as the next reference point.
        /// </summary>
        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                this.Left += MousePosition.X - currentXPosition;
                this.Top += MousePosition.Y - currentYPosition;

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

        /// <summary>
        /// Validation covers only the keep-alive interval, and it runs whatever auth type is
        /// chosen. Seconds are written back as millisecond strings, e.g. "0.5" gives "500" and
        /// "1.5" gives "1500".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //過濾錯誤值
            if (!IsContentValid())
            {
                return;
            }

            if (m_cfgModel.httpProperties == null)
            {
                m_cfgModel.httpProperties = new HttpProperties();
            }
            m_cfgModel.interval = Convert.ToString(Convert.ToDouble(comCmd.Text) * 1000);
            m_cfgModel.kaInterval = Convert.ToString(Convert.ToDouble(txtInterval.Text) * 1000);

            ComboboxItem authType = (ComboboxItem)comboBoxAuthType.SelectedItem;
            if (authType != null)
            {
                m_cfgModel.httpProperties.authType = authType.Value.ToString();
            }
            double timeout = Convert.ToDouble(comboTimeout.Text.Trim());
            m_cfgModel.httpProperties.timeout = Convert.ToString(timeout * 1000);

            // Choosing "(None)" clears both the command name and its id. A chosen command sets
            // only the name.
            if (comboBoxLoginCmd.Text != "(None)")
            {
                m_cfgModel.httpProperties.loginCmd = comboBoxLoginCmd.Text;
            }
            else
            {
                m_cfgModel.httpProperties.loginCmd = "";
                m_cfgModel.httpProperties.loginCmdId = "";
            }

            if (comboBoxKeepaliveCmd.Text != "(None)")
            {
                m_cfgModel.httpProperties.keepAliveCmd = comboBoxKeepaliveCmd.Text;
            }
            else
            {
                m_cfgModel.httpProperties.keepAliveCmd = "";
                m_cfgModel.httpProperties.keepAliveCmdId = "";
            }


            //常用參數設置
            //只有在kv都不為空的時候寫入，避免有一個空的時候格式報錯
            m_cfgModel.httpProperties.paramList.Clear();
            foreach (var paramControl in paramControlList)
            {
                // The parameter list is rebuilt from the rows. Rows with an empty key or an empty
                // value are dropped, so a half-filled row is not saved.
                if (paramControl.paramKey != string.Empty && paramControl.paramValue != string.Empty)
                {
                    m_cfgModel.httpProperties.paramList.Add(paramControl.paramKey, paramControl.paramValue);
                }
            }
            Close();
        }

        /// <summary>
        /// Removes all spaces and writes the cleaned text back, which raises
        /// txtInterval_TextChanged again. The range is 1 to 60 inclusive, e.g. "0.5" is rejected
        /// and "60" is accepted.
        /// </summary>
        public bool IsContentValid()
        {
            //interval
            string interval = txtInterval.Text.Trim().Replace(" ", "");
            if (interval == "")
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                return false;
            }
            txtInterval.Text = interval;
            float intVal;
            if (!float.TryParse(interval, out intVal) || intVal < 1 || intVal > 60)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(false);
            Close();
        }

        private void exampleButton_MouseHover(object sender, EventArgs e)
        {
            exampleButton.BackgroundImage = Resources.Help_2020_hover;
            exampleButton.BackgroundImageLayout = ImageLayout.Stretch;
        }

        private void exampleButton_MouseLeave(object sender, EventArgs e)
        {
            exampleButton.BackgroundImage = Resources.Help_2020;
            exampleButton.BackgroundImageLayout = ImageLayout.Stretch;
        }
        #endregion

        #region UI
        /// <summary>
        /// Sets every caption from the language table. The range hints in brackets are appended as
        /// fixed text and are not translated.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            lblTitle.Text = lang.GetString(English_Mapping_Table.ADVANCED_SETTINGS);

            lblCmd.Text = lang.GetString(English_Mapping_Table.DELAY_INTERVAL);
            lblCmdS.Text = lang.GetString(English_Mapping_Table.SECONDS);

            lblAuthType.Text = lang.GetString(English_Mapping_Table.AUTH_TYPE);

            lblIntervalS.Text = lang.GetString(English_Mapping_Table.SECONDS) + " (1.0~60.0)";

            lblLoginCmd.Text = lang.GetString(English_Mapping_Table.LOGIN_COMMAND);

            label1.Text = lang.GetString(English_Mapping_Table.PARAMETER);
            keyLabel.Text = lang.GetString(English_Mapping_Table.KEY);
            valueLabel.Text = lang.GetString(English_Mapping_Table.VALUE);
            addParamButton.Text = "+ " + lang.GetString(English_Mapping_Table.ADD_ADDITION_KEY_VALUE);

            btnUse.Text = lang.GetString(English_Mapping_Table.USE_DEFAULT);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);

            lblTimeout.Text = lang.GetString(English_Mapping_Table.TIMEOUT);
            lblTimeout.TextAlign = ContentAlignment.MiddleRight;
            lblTimeoutS.Text = lang.GetString(English_Mapping_Table.SECONDS) + " (0.1~15.0)";
        }

        private void comCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the selection in milliseconds with the stored string, e.g. "0.3" becomes
            // "300"; a stored "300" means no change is reported.
            string interval = Convert.ToString(Convert.ToDouble(comCmd.Text.Trim()) * 1000);
            if (!m_cfgModel.interval.Equals(interval))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void comboBoxLoginCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(true);
        }

        private void comboBoxKeepaliveCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyAdvancedChangeEvent(true);
        }

        /// <summary>
        /// Runs on every keystroke, so partial input can warn: typing "75" passes at "7" and warns
        /// at "75". Text that does not parse, such as "" or ".", is ignored without a warning.
        /// </summary>
        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            string newInterval = txtInterval.Text.Trim();
            double intervalVal;
            if (!double.TryParse(newInterval, out intervalVal))
            {
                return;
            }
            if (intervalVal < 1 || intervalVal > 60)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INTERVAL_1_60), FormStartPosition.CenterScreen);
                txtInterval.Focus();
                return;
            }

            // Converts with the same FormatUtils.TimeConversion used at load, but with the flag
            // false, before comparing the result with the stored kaInterval.
            string interval = FormatUtils.TimeConversion(newInterval, false);
            if (!m_cfgModel.kaInterval.Equals(interval))
            {
                notifyAdvancedChangeEvent(true);
            }
        }

        private void txtTimeout_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Accepts only control keys such as Backspace, digits, and a '.' when the text has no '.'
        /// yet, so the field holds at most one decimal point.
        /// </summary>
        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if ((e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if ((e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the rounded region on every paint, so it follows the height changes made by
        /// comboBoxAuthType_SelectedIndexChanged. The 15 px corner ellipse replaces the 10 px one
        /// set in the constructor.
        /// </summary>
        private void HttpScanAdvanced_Paint(object sender, PaintEventArgs e)
        {
            IntPtr ptr = CreateRoundRectRgn(0, 0, Width, Height, 15, 15);
            Region oldRegion = this.Region;
            this.Region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        }

        #endregion

        private void exampleButton_Click(object sender, EventArgs e)
        {
            // Shows the key/value help dialog modally; the using block disposes it once it closes.
            using (KVInfoDialog kVInfoDialog = new KVInfoDialog())
            {
                kVInfoDialog.ShowDialog();
            }
        }

        private void comboTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
