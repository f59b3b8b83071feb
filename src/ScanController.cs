/*
 * A borderless dialog that checks typed IP addresses for a controller, lists each one that answers
 * in a grid, and copies the chosen address and the visible test settings into static GlobalHelper
 * fields. A search first removes any grid row for that address and then adds it back only if the
 * reply carries the success marker, so Refresh also drops controllers that stopped answering. The
 * ShowMode and PortMode setters each re-run ShowTestSettings, so the shown fields always match the
 * latest pair. OK closes the dialog only when ApplySelection succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.Helper;

namespace Database_Generator
{
    /// <summary>
    /// Chooses the controller (control box) for the current job. A controller is found by asking
    /// the typed IP address for getinfo.cgi; choosing it fills the GlobalHelper controller fields
    /// for the port mode the dialog was opened with, together with the test settings it offers.
    /// </summary>
    public partial class ScanController : Form
    {
        /// <summary>
        /// In OnlyShowIP mode no test settings are shown, and ApplySelection stores only the
        /// controller address in IRLEARN_VK2100IP.
        /// </summary>
        public enum ScanControllerMode { ShowTestInfo, OnlyShowIP }
        /// <summary>
        /// RS232 and RS485 count as serial, IR and IRSELECT as IR, and all other values as LAN for
        /// the visibility and storage rules.
        /// </summary>
        public enum ShowPortMode { RS232, RS485, IR, IRSELECT, TELNET, PJLINK, ONVIF, HTTP, TCP, UDP, WEBSOCKET }

        private Language lang = new Language();
        private ScanControllerMode showMode = ScanControllerMode.OnlyShowIP;
        private ShowPortMode portMode = ShowPortMode.IR;
        /// <summary>
        /// The drag state lasts from a press on the title label until its release; lastLocation is
        /// the cursor position inside the label at the press.
        /// </summary>
        private bool bMouseDown = false;
        private Point lastLocation;

        /// <summary>
        /// These properties are write-only, and each setter refreshes the fields at once, so they
        /// can be set in either order before the dialog is shown.
        /// </summary>
        public ScanControllerMode ShowMode
        {
            set { showMode = value; ShowTestSettings(); }
        }

        public ShowPortMode PortMode
        {
            set { portMode = value; ShowTestSettings(); }
        }

        /// <summary>
        /// The controls must exist before TranslateUI and ShowTestSettings set their text and
        /// visibility; the defaults OnlyShowIP and IR hide every test setting at first.
        /// </summary>
        public ScanController()
        {
            InitializeComponent();
            TranslateUI();
            ShowTestSettings();
        }

        private bool IsSerialMode => portMode == ShowPortMode.RS232 || portMode == ShowPortMode.RS485;
        private bool IsIRMode => portMode == ShowPortMode.IR || portMode == ShowPortMode.IRSELECT;

        private void TranslateUI()
        {
            labelTitle.Text = lang.GetString(English_Mapping_Table.SELECT_CONTROLLER);
            lblIPSe.Text = lang.GetString(English_Mapping_Table.SEARCH_BY_IP);
            lblIPSearch.Text = lang.GetString(English_Mapping_Table.SEARCH);
            lblNoDevice.Text = lang.GetString(English_Mapping_Table.CONTROLLER_NOT_FOUND);
            lblRefresh.Text = lang.GetString(English_Mapping_Table.REFRESH);
            ControllerID.HeaderText = lang.GetString(English_Mapping_Table.CONTROLLER_ID);
            IP.HeaderText = lang.GetString(English_Mapping_Table.IP_ADDRESS);
            MAC.HeaderText = lang.GetString(English_Mapping_Table.MAC_ADDRESS);
            labelIP.Text = lang.GetString(English_Mapping_Table.IP_ADDRESS);
            labelPort.Text = lang.GetString(English_Mapping_Table.PORT);
            labelName.Text = lang.GetString(English_Mapping_Table.USERNAME);
            labelPassword.Text = lang.GetString(English_Mapping_Table.PASSWORD);
            labelEncryption.Text = lang.GetString(English_Mapping_Table.ENCRYPTION);
            labelReceiveTime.Text = lang.GetString(English_Mapping_Table.RECEIVE_TIME);
            labelSeconds.Text = lang.GetString(English_Mapping_Table.SECONDS);
            lblOK.Text = lang.GetString(English_Mapping_Table.OK);
            lblCan.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }

        /// <summary>
        /// Serial and IR modes ask for the controller port; the LAN modes ask for the device's
        /// address, with a user name and password for TELNET and HTTP, a password for PJLINK and
        /// the encryption for HTTP. Only the IR modes have no receive time.
        /// </summary>
        private void ShowTestSettings()
        {
            bool test = showMode == ScanControllerMode.ShowTestInfo;
            // For example, ShowTestInfo with HTTP shows the address, user name, password,
            // encryption and receive time; with PJLINK it shows only the address, password and
            // receive time.
            bool lan = test && !IsSerialMode && !IsIRMode;
            lblType.Visible = test;
            // The heading text is set even when it is hidden, so it is already correct if the mode
            // changes to ShowTestInfo.
            lblType.Text = lang.GetString(IsSerialMode ? English_Mapping_Table.SERIAL_TEST
                : IsIRMode ? English_Mapping_Table.IR : English_Mapping_Table.ETHERNET_TEST);
            labelPort.Visible = comboPort.Visible = test && !lan;
            labelIP.Visible = textIP.Visible = lan;
            labelName.Visible = textName.Visible = lan && (portMode == ShowPortMode.TELNET || portMode == ShowPortMode.HTTP);
            labelPassword.Visible = textPassword.Visible = lan && (portMode == ShowPortMode.TELNET || portMode == ShowPortMode.HTTP || portMode == ShowPortMode.PJLINK);
            labelEncryption.Visible = comboBoxType.Visible = lan && portMode == ShowPortMode.HTTP;
            labelReceiveTime.Visible = comboReceiveTime.Visible = labelSeconds.Visible = test && !IsIRMode;
        }

        /// <summary>
        /// Asks the address for getinfo.cgi and lists the controller that answers. A reply
        /// "A1;result=00;id='X';mac='Y';" gives the row (X, address, Y).
        /// </summary>
        public bool SearchByIP(string ip)
        {
            IPAddress address;
            // TryParse also accepts short forms such as "10.1" or a bare number, and IPv6 text;
            // the four-part check rejects these.
            if (!IPAddress.TryParse(ip, out address) || ip.Split('.').Length != 4)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.IP_FORMAT_INCORRECT), FormStartPosition.CenterScreen);
                return false;
            }
            string url = GlobalHelper.GetHttpOrHttps() + ip + GlobalHelper.testHttpPort + IRLearningHelper.Scan_VK2100_Request;
            // A null reply is handled below the same way as a reply without the success marker.
            string reply = GlobalHelper.SendCmd(url, new Dictionary<string, string>(), 4);
            // The old row goes before the reply is checked, so a failed search removes it, and at
            // most one row per address remains.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (ip.Equals(row.Cells["IP"].Value))
                {
                    dataGridView1.Rows.Remove(row);
                    break;
                }
            }
            if (reply == null || !reply.Contains(IRLearningHelper.Scan_VK2100_Success))
            {
                // The "not found" label shows only when the grid ends up empty, not after every
                // failed search.
                lblNoDevice.Visible = dataGridView1.Rows.Count == 0;
                return false;
            }
            // Cells follow the column order ControllerID, IP, MAC; a field missing from the reply
            // becomes an empty cell.
            int index = dataGridView1.Rows.Add(GetReplyField(reply, "id"), ip, GetReplyField(reply, "mac"));
            dataGridView1.Rows[index].Selected = true;
            lblNoDevice.Visible = false;
            return true;
        }

        /// <summary>
        /// For "A1;result=00;id='X';mac='Y';" and name "id", the part "id='X'" has '=' at index 2,
        /// its key matches ignoring case, and "X" is returned with the quotes trimmed. Parts with
        /// no '=' or a leading '=' are skipped, the first match wins, and "" means not found.
        /// </summary>
        private static string GetReplyField(string reply, string name)
        {
            foreach (string field in reply.Split(';'))
            {
                int pos = field.IndexOf('=');
                if (pos > 0 && field.Substring(0, pos).Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return field.Substring(pos + 1).Trim('\'');
                }
            }
            return "";
        }

        /// <summary>
        /// Takes the selected controller for the port mode. Returns false, keeping the dialog
        /// open, when no controller is selected or a needed test setting is missing.
        /// </summary>
        public bool ApplySelection()
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.SELECT_CONTROLLER), FormStartPosition.CenterScreen);
                return false;
            }
            string ip = dataGridView1.SelectedRows[0].Cells["IP"].Value.ToString();
            if (showMode == ScanControllerMode.OnlyShowIP)
            {
                GlobalHelper.IRLEARN_VK2100IP = ip;
                return true;
            }
            // Every branch then reaches the receive-time step, which parses the text with the
            // invariant culture, so "0.5" gives "500" and "1" gives "1000" in any locale. For IR
            // modes the hidden combo still supplies its first item.
            if (IsSerialMode)
            {
                GlobalHelper.SERIAL_VK2100IP = ip;
                GlobalHelper.serialTestPort = comboPort.Text;
            }
            else if (IsIRMode)
            {
                GlobalHelper.IRTEST_VK2100IP = ip;
                GlobalHelper.irTestPort = comboPort.Text;
            }
            else
            {
                IPAddress address;
                // Only the device address is checked here, and without the four-part rule used in
                // SearchByIP; an empty box gets its own prompt.
                if (!IPAddress.TryParse(textIP.Text.Trim(), out address))
                {
                    GlobalHelper.ShowWarning(lang.GetString(string.IsNullOrEmpty(textIP.Text.Trim()) ? English_Mapping_Table.ETHERNET_TEST_IP_PROMPT : English_Mapping_Table.IP_FORMAT_INCORRECT), FormStartPosition.CenterScreen);
                    return false;
                }
                GlobalHelper.ETHERNET_VK2100IP = ip;
                // PJLINK also fills ipAddress and password; every LAN mode fills the fields ending
                // in T, including user name and encryption when those fields are hidden.
                if (portMode == ShowPortMode.PJLINK)
                {
                    GlobalHelper.ipAddress = textIP.Text.Trim();
                    GlobalHelper.password = textPassword.Text;
                }
                GlobalHelper.ipAddressT = textIP.Text.Trim();
                GlobalHelper.userNameT = textName.Text;
                GlobalHelper.passwordT = textPassword.Text;
                GlobalHelper.encryption = comboBoxType.Text;
            }
            // The receive time is chosen in seconds and sent in milliseconds, as CfgModel keeps it.
            GlobalHelper.receiveTimeT = Convert.ToString((int)(Convert.ToDouble(comboReceiveTime.Text, System.Globalization.CultureInfo.InvariantCulture) * 1000));
            return true;
        }

        private void lblIPSearch_Click(object sender, EventArgs e)
        {
            SearchByIP(txtIPAdd.Text.Trim());
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // The addresses are copied first because SearchByIP removes and re-adds rows, which
            // would change the collection while it is being enumerated.
            List<string> addresses = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                addresses.Add(row.Cells["IP"].Value.ToString());
            }
            foreach (string ip in addresses)
            {
                SearchByIP(ip);
            }
        }

        /// <summary>
        /// On false the warning has been shown and the dialog stays open for another try.
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            if (ApplySelection())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The X label uses this handler too, so both close with Cancel.
        /// </summary>
        private void lblCan_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;
            lastLocation = e.Location;
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseDown)
            {
                // The form moves by the cursor's shift since the press: a press at (10,5) and a
                // move to (15,8) move it by (5,3). Update repaints the form immediately.
                this.Location = new Point((this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);
                this.Update();
            }
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            bMouseDown = false;
        }
    }
}
