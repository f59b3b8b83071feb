/*
 * Settings of the LAN function: the protocol, the device port and, for TELNET, the login (two
 * commands sent after connecting and the delay after login). Every change is written into the
 * EthernetCfgModel that EditControl shares and raises notifyCfgChangeEvent(true); a protocol
 * change also raises NotifyProtocolChangeEvent so that the LAN grid reshapes itself. The Advanced
 * button opens the HTTP(S) or WebSocket advanced dialog, and Listen edits the LAN Listen scripts
 * kept in the AdvancedCfg that GetAdvancedCfg hands back at Save.
 */
using Database_Generator.AdvancedSettings;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Database_Generator.SettingsPanel
{
    public partial class EthernetSettingsPanel : UserControl
    {
        private const string PROTOCOL_HTTP = "HTTP(S)";
        private const string PROTOCOL_WEBSOCKET = "WEBSOCKET";
        private const string PROTOCOL_TELNET = "TELNET";

        private string m_protocol;
        private EthernetCfgModel m_ethernetCfg;
        private List<string> m_actionList;
        private AdvancedCfg m_advancedCfg;
        private Language lang = new Language();

        public event ChangeEthernetProtocolDelegate NotifyProtocolChangeEvent;
        public event ChangeCfgDelegate notifyCfgChangeEvent;
        /// <summary>
        /// Asked for the LAN grid's current action names when the HTTP(S) dialog opens, since the
        /// list given to the constructor only holds the rows that existed then.
        /// </summary>
        public event GetHttpActionDelegate GetActionEvent;

        public EthernetSettingsPanel(string protocol, ref EthernetCfgModel cfg, ref List<string> actionList, ref AdvancedCfg advCfg)
        {
            InitializeComponent();
            DpiScaleUtils.AdjustFontSizeDpi(this);
            m_protocol = protocol;
            m_ethernetCfg = cfg;
            m_actionList = actionList;
            m_advancedCfg = advCfg;
            FunctionControlInit();
        }

        public AdvancedCfg GetAdvancedCfg()
        {
            return m_advancedCfg;
        }

        /// <summary>
        /// Fills the controls from the model before any handler is attached to them by the user;
        /// the TextChanged handlers find the same values in the model and raise nothing.
        /// </summary>
        private void FunctionControlInit()
        {
            comboProtocol.SelectedItem = m_protocol;
            textPort.Text = m_ethernetCfg.port;
            textFirstCmd.Text = m_ethernetCfg.cmd1;
            textSecondCmd.Text = m_ethernetCfg.cmd2;
            textDelay.Text = FormatUtils.TimeConversion(m_ethernetCfg.cmdDelay, true);
            ShowProtocolControls();
        }

        /// <summary>
        /// The login fields belong to TELNET; HTTP(S) and WebSocket keep their login and timing
        /// settings in their advanced dialogs.
        /// </summary>
        private void ShowProtocolControls()
        {
            bool isTelnet = m_protocol == PROTOCOL_TELNET;
            labelDelay.Visible = isTelnet;
            textDelay.Visible = isTelnet;
            labelDelayS.Visible = isTelnet;
            labelFirstCmd.Visible = isTelnet;
            textFirstCmd.Visible = isTelnet;
            labelSecondCmd.Visible = isTelnet;
            textSecondCmd.Visible = isTelnet;
            btnAdv.Visible = m_protocol == PROTOCOL_HTTP
                || m_protocol.Equals(PROTOCOL_WEBSOCKET, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The model's format follows the protocol: EthernetCfgModel.generate writes the WebSocket
        /// form whenever webSocketProperties is set and the HTTP form whenever httpProperties is
        /// set, so the properties of the other protocols are dropped here.
        /// </summary>
        private void comboProtocol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string protocol = comboProtocol.SelectedItem.ToString();
            if (protocol.Equals(m_protocol))
            {
                return;
            }
            m_protocol = protocol;
            if (protocol == PROTOCOL_HTTP)
            {
                if (m_ethernetCfg.httpProperties == null)
                {
                    m_ethernetCfg.httpProperties = new HttpProperties();
                }
                m_ethernetCfg.webSocketProperties = null;
            }
            else if (protocol == PROTOCOL_WEBSOCKET)
            {
                if (m_ethernetCfg.webSocketProperties == null)
                {
                    m_ethernetCfg.webSocketProperties = new WebSocketProperties();
                }
                m_ethernetCfg.httpProperties = null;
            }
            else
            {
                m_ethernetCfg.httpProperties = null;
                m_ethernetCfg.webSocketProperties = null;
            }
            ShowProtocolControls();
            NotifyProtocolChangeEvent(protocol);
            notifyCfgChangeEvent(true);
        }

        /// <summary>
        /// Accepts digits and backspace only, as the editor's former port box did.
        /// </summary>
        private void textPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"^[0-9\b]$"))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NUMBER_WARNING), "Attention");
                e.Handled = true;
            }
        }

        private void textPort_TextChanged(object sender, EventArgs e)
        {
            string port = textPort.Text.Trim();
            if (!port.Equals(m_ethernetCfg.port))
            {
                notifyCfgChangeEvent(true);
                m_ethernetCfg.port = port;
            }
        }

        private void textFirstCmd_TextChanged(object sender, EventArgs e)
        {
            if (!textFirstCmd.Text.Equals(m_ethernetCfg.cmd1))
            {
                notifyCfgChangeEvent(true);
                m_ethernetCfg.cmd1 = textFirstCmd.Text;
            }
        }

        private void textSecondCmd_TextChanged(object sender, EventArgs e)
        {
            if (!textSecondCmd.Text.Equals(m_ethernetCfg.cmd2))
            {
                notifyCfgChangeEvent(true);
                m_ethernetCfg.cmd2 = textSecondCmd.Text;
            }
        }

        /// <summary>
        /// The delay is typed in seconds (0.0-180.0) and kept in milliseconds; anything else is
        /// refused with a warning and the stored value is shown again.
        /// </summary>
        private void textDelay_Leave(object sender, EventArgs e)
        {
            double delay;
            string text = textDelay.Text.Trim();
            if (text == string.Empty)
            {
                text = "0";
            }
            if (!double.TryParse(text, out delay) || delay < 0 || delay > 180)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.DELAY_TIME_LIMIT_1), "Attention");
                textDelay.Text = FormatUtils.TimeConversion(m_ethernetCfg.cmdDelay, true);
                return;
            }
            string cmdDelay = FormatUtils.TimeConversion(text, false);
            if (!cmdDelay.Equals(m_ethernetCfg.cmdDelay))
            {
                notifyCfgChangeEvent(true);
                m_ethernetCfg.cmdDelay = cmdDelay;
            }
        }

        private void btnAdv_Click(object sender, EventArgs e)
        {
            if (m_protocol == PROTOCOL_HTTP)
            {
                m_actionList = GetActionEvent();
                using (HttpScanAdvanced httpAdv = new HttpScanAdvanced(ref m_ethernetCfg, ref m_actionList))
                {
                    httpAdv.notifyAdvancedChangeEvent += setAdvancedChanged;
                    httpAdv.ShowDialog();
                }
            }
            else
            {
                using (WebSocketAdvanced webSocketAdv = new WebSocketAdvanced(ref m_ethernetCfg))
                {
                    webSocketAdv.notifyAdvancedChangeEvent += setAdvancedChanged;
                    webSocketAdv.ShowDialog();
                }
            }
        }

        private void setAdvancedChanged(bool bChanged)
        {
            notifyCfgChangeEvent(bChanged);
        }

        private void btnListen_Click(object sender, EventArgs e)
        {
            using (EditListenForm editListenForm = new EditListenForm(ref m_advancedCfg))
            {
                if (editListenForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (editListenForm.isSave)
                {
                    m_advancedCfg = editListenForm.m_advancedCfg;
                    notifyCfgChangeEvent(true);
                }
            }
        }

        private void EthernetSettingsPanel_Load(object sender, EventArgs e)
        {
            labelProtocol.Text = lang.GetString(English_Mapping_Table.PROTOCOL);
            labelPort.Text = lang.GetString(English_Mapping_Table.PORT);
            labelDelay.Text = lang.GetString(English_Mapping_Table.DELAY_TIME_AFTER_LOGIN);
            labelDelayS.Text = lang.GetString(English_Mapping_Table.SECONDS);
            labelFirstCmd.Text = lang.GetString(English_Mapping_Table.FIRST_COMMAND);
            labelSecondCmd.Text = lang.GetString(English_Mapping_Table.SECOND_COMMAND);
            btnAdv.Text = lang.GetString(English_Mapping_Table.ADVANCED);
            btnListen.Text = lang.GetString(English_Mapping_Table.LISTEN);
        }
    }
}
