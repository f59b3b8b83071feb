/*
 * Sends a list of test commands to the control box on a background thread and shows the outcome in
 * two grids, then lets the user turn chosen replies into named feedback entries. The constructor
 * loads existing feedback into a single tab and starts StartCommandTest, which runs the serial or
 * Ethernet loop over the parallel function and command lists. Each send builds a parameter
 * dictionary, blocks in GlobalHelper.SendCmd and marshals the reply to the UI thread, where
 * AddReturnMessage and AddErrorMessage fill the grids. The shared m_bPause flag and
 * m_currSendIndex let a run stop between commands and resume where it stopped.
 */
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using Database_Generator.Helper;
using Database_Generator.Properties;
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Database_Generator.TestCommandSendForm
{
    public partial class SendTestCommandForm : Form
    {
        /// <summary>
        /// Both delegates let AddReturnMessage and AddErrorMessage re-enter themselves through
        /// Invoke when called off the UI thread; the second argument of ModifyResultDataDelegate
        /// carries AddErrorMessage's isFinish flag.
        /// </summary>
        public delegate void ModifyFeedbackDataDelegate(string functionName, string msg, bool isWait);
        public delegate void ModifyResultDataDelegate(string msg, bool isWait);
        /// <summary>
        /// Holds the feedback list the dialog edits; it may arrive null, in which case
        /// saveBtn_Click creates one before filling it.
        /// </summary>
        public MessageListObject m_msgListObj;
        /// <summary>
        /// The only tab in tabControlX1; it is added first, so its edit area sits at index 0 of
        /// editAreaCtrlList, which SaveCurrentFeedbackModel relies on.
        /// </summary>
        private TabPanelControl feedbackTpc;
        private Language lang = new Language();
        /// <summary>
        /// Parallel lists: entry i of m_functionList labels command i of m_commandList, so the
        /// function list must hold at least as many entries as the command list for the send loops
        /// to index both.
        /// </summary>
        List<string> m_functionList = null;
        List<string> m_commandList = null;
        /// <summary>
        /// The Ethernet paths cast this to EthernetCfgModel for the delay, login commands and
        /// WebSocket settings, so it must be of that type whenever the interface is Ethernet.
        /// </summary>
        private CfgModel m_cfgModel = null;
        /// <summary>
        /// Written by pauseBtn_Click on the UI thread and read by the worker loop before each send;
        /// the loop only stops between commands, not during one.
        /// </summary>
        private bool m_bPause = false;
        private bool isCmdInvalid = false;
        /// <summary>
        /// Index of the next command to send; the loops start here, so after a pause the run
        /// resumes at the first command not yet sent instead of starting over.
        /// </summary>
        private int m_currSendIndex = 0;
        /// <summary>
        /// Compared against "ASCII" and "HEX" below: ASCII commands are converted to hex before
        /// sending, and only an exact "HEX" asks the box for hex output.
        /// </summary>
        private string m_encoding = "ASCII";
        /// <summary>
        /// Chooses the loop in StartCommandTest; only "Serial" and "Ethernet" start a run.
        /// </summary>
        private string m_interface = "Serial";
        private string errorMsg = string.Empty;
        private string lastText = string.Empty;
        protected override CreateParams CreateParams
        {
            get
            {
                // Adding the drop-shadow class style gives the borderless form a shadow; class
                // styles are read when the window handle is created, so they must be set in this
                // override.
                const int CS_DROPSHADOW = 0x20000;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        public SendTestCommandForm()
        {
            // Builds only the designer layout: no tab, no rounded region and no run, and the
            // command lists stay null.
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// mode becomes m_encoding and controlInterface becomes m_interface; feedback and nameList
        /// are kept in the saved properties at the end of the class.
        /// </summary>
        public SendTestCommandForm(List<string> functionList, List<string> commandList, string mode, bool bIsHTTP, CfgModel cfgModel,
            string controlInterface, string nameList, string feedback, MessageListObject msgList)
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            this.m_functionList = functionList;
            this.m_commandList = commandList;
            this.m_encoding = mode;
            this.m_interface = controlInterface;
            this.m_cfgModel = cfgModel;
            this.savedFeedback = feedback;
            this.savedFeedbackNameList = nameList;
            this.m_msgListObj = msgList;
            //Adjust global DPI
            DpiScaleUtils.AdjustDpi(this, true);
            DpiScaleUtils.AdjustChildCompDpi(this);
            // Clips the window to a rectangle with 10 by 10 rounded corners, at the size after the
            // DPI adjustment.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, this.Width, this.Height, 10, 10);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            // The feedback tab must exist before LoadFeedbackGrid adds rows to it and before the
            // edit area is filled from its current item.
            feedbackTpc = new TabPanelControl(CommandType.Feedback);
            feedbackTpc.Dock = DockStyle.Fill;
            tabControlX1.AddTab(lang.GetString(English_Mapping_Table.FEEDBACK), feedbackTpc, (int)CommandType.Feedback);
            LoadFeedbackGrid();
            // After loading, the tab's current item is shown in the edit area, so the user starts
            // on an existing entry when one was passed in.
            MessageModel feedbackModel = feedbackTpc.GetCurrentEditObject();
            DataContentEventArgs dataContentEventArgs = new DataContentEventArgs(feedbackModel);
            tabControlX1.ShowDataContent(null, dataContentEventArgs);
            // Handlers are attached after the initial rows are loaded: changing rows stores the
            // edit area back into its item, and deleting one clears the edit area.
            feedbackTpc.RowChanged += SaveCurrentFeedbackModel;
            feedbackTpc.RowDeleted += ClearEditArea;
            // Sending starts as the last step, after both grids and the tab exist, because the
            // worker thread writes into them through Invoke; that needs the window handle, which a
            // quick reply would otherwise reach before ShowDialog creates it.
            IntPtr handle = this.Handle;
            StartCommandTest();
        }
        /// <summary>
        /// Stores the edit area into the current item before adding, so switching to the new row
        /// keeps unsaved edits; the new entry gets a name from GenerateItemName and is loaded into
        /// the edit area at once. The cast assumes the selected tab's edit area is a
        /// FeedbackEditArea, which holds while feedback is the only tab.
        /// </summary>
        public void AddNewRow()
        {
            int currentTabIndex = tabControlX1.GetSelectedIndex();
            TabPanelControl tpc = tabControlX1.tabPanelCtrlList[currentTabIndex];
            Control ctrl = tabControlX1.editAreaCtrlList[currentTabIndex];
            
            FeedbackEditArea feedbackEdit = (FeedbackEditArea)ctrl;
            //Save current edit form
            FeedbackModel fd1 = feedbackEdit.GetFeedbackObject();
            tpc.SaveCurrentEditItem(fd1);
            FeedbackModel newFeedback = new FeedbackModel();
            newFeedback.name = tpc.GenerateItemName("Feedback");
            tpc.AddRow(newFeedback, true);
            ((IEditMessageAction)ctrl).LoadContent(newFeedback);
        }

        public void SaveCurrentFeedbackModel(object sender, EventArgs e)
        {
            // Always reads the feedback tab's edit area, whichever tab is selected.
            FeedbackEditArea feedbackEdit = (FeedbackEditArea)tabControlX1.editAreaCtrlList[(int)CommandType.Feedback];
            FeedbackModel feedbackModel = feedbackEdit.GetFeedbackObject();
            feedbackTpc.SaveCurrentEditItem(feedbackModel);
        }

        public void ClearEditArea(object sender, EventArgs e)
        {
            // Uses the selected tab's edit area, unlike SaveCurrentFeedbackModel, which always
            // uses index 0.
            IEditMessageAction rootCtrl = (IEditMessageAction)tabControlX1.editAreaCtrlList[tabControlX1.GetSelectedIndex()];
            rootCtrl.ClearContent();
        }

        private void LoadFeedbackGrid()
        {
            // A null list or a null feedbackList leaves the tab empty.
            if (m_msgListObj == null || m_msgListObj.feedbackList == null)
            {
                return;
            }
            for (int i = 0; i < m_msgListObj.feedbackList.Count; i++)
            {
                FeedbackModel msgModel = m_msgListObj.feedbackList[i];
                // Rows loaded from the existing list pass false as the second argument, while rows
                // the user creates pass true.
                feedbackTpc.AddRow(msgModel, false);
            }
        }

        private void StartCommandTest()
        {
            // Save and Cancel stay disabled while commands are in flight; the worker enables them
            // again when its loop exits, finished or paused.
            saveBtn.Enabled = false;
            cancelBtn.Enabled = false;
            // Each run gets a new background thread, so the UI thread stays free while SendCmd
            // blocks; a second loop can start only after the first has stopped and re-enabled the
            // pause button. Any other interface value starts no thread.
            if (m_interface.Equals("Serial"))
            {
                Thread thread = new Thread(() =>
                {
                    StartSerialTest();
                });
                thread.IsBackground = true;
                thread.Start();
            }
            else if(m_interface.Equals("Ethernet"))
            {
                Thread thread = new Thread(() =>
                {
                    StartEthernetTest();
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void StartSerialTest()
        {
            // Starts at the resume point; the flag is checked before each send, so a pause that
            // arrives during a send lets that command finish first. With five commands, pausing
            // while index 1 is in flight breaks at i = 2, m_currSendIndex becomes 2 and the next
            // run begins with the third command.
            int i = m_currSendIndex;
            for (; i < m_commandList.Count; i++)
            {
                if (m_bPause)
                {
                    break;
                }
                // Blocks until the reply has been handled, so commands never overlap.
                SendSerialTestCommand(m_functionList[i], m_commandList[i]);
                m_currSendIndex = i;
            }
            // The final index is kept for a later resume; when every command was sent it equals
            // the list count.
            m_currSendIndex = i;
            // A paused run switches the button to its continue state and re-enables Save and
            // Cancel through ShowPauseMode; this goes through Invoke because the loop runs off the
            // UI thread.
            if (m_bPause)
            {
                this.Invoke(new MethodInvoker(() => 
                {
                    ShowPauseMode(true);
                }));
            }
            // Reaching the end adds the summary row, hides the pause button and enables Add; if a
            // pause was requested during the last send, both this and the pause branch run.
            if (i == m_commandList.Count)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddErrorMessage("", true);
                    pauseBtn.Visible = false;
                    addBtn.Enabled = true;
                }));
            }
            // Runs after every normal loop exit, paused or finished, so Save and Cancel come back
            // in both cases.
            this.Invoke(new MethodInvoker(() =>
            {
                saveBtn.Enabled = true;
                cancelBtn.Enabled = true;
            }));
        }

        private void SendSerialTestCommand(string functionName, string data)
        {
            // Adds a Waiting row for this command first; the reply below overwrites the same row.
            AddReturnMessage(functionName, "Waiting", true);
            // The request address joins the GlobalHelper scheme, host, test port and serial path;
            // the serial settings come from EditControl.m_serialCfg rather than from m_cfgModel.
            string URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.SERIAL_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalSerial;
            IDictionary<string, string> dictEntity = new Dictionary<string, string>();
            SerialCfgModel cfgModel = EditControl.m_serialCfg;
            dictEntity.Add("port", GlobalHelper.serialTestPort);
            // Drops the rs prefix from the duplex mode, so "rs232" is sent as "232".
            string type = cfgModel.duplexMode.Replace("rs", "");
            dictEntity.Add("type", type);
            dictEntity.Add("baudrate", cfgModel.defaultBaudRate);
            dictEntity.Add("databit", cfgModel.dataBit);
            dictEntity.Add("parity", cfgModel.parityBit);
            dictEntity.Add("stop", cfgModel.stopBit);
            dictEntity.Add("flowctrl", cfgModel.flowControl);
            // The payload passes through TransformZhuanYi, so ASCII commands travel as hex text
            // and HEX commands as typed.
            dictEntity.Add("data", TransformZhuanYi(data));
            dictEntity.Add("ack", "1");
            dictEntity.Add("respWaitTime", GlobalHelper.receiveTimeT);
            dictEntity.Add("checksumType", Convert.ToString(cfgModel.checksumType));
            dictEntity.Add("outputFormat", m_encoding == "HEX" ? "hex" : "string");
            // Blocks this worker thread until the reply arrives; the third argument is 16 here and
            // is raised by the command delay in the Telnet, TCP and WebSocket paths.
            string result = GlobalHelper.SendCmd(URI, dictEntity, 16);
            this.Invoke(new MethodInvoker(() =>
            {
                // The markers are tested with Contains in this order and the first match wins; a
                // reply matching none shows the no-return text and adds no error row. Each error
                // code still shows any reply text and then adds one error row naming the code.
                if (result.Contains(IRLearningHelper.serialResponseSuccess))
                {
                    AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                }
                else if (result.Contains(IRLearningHelper.serialResponse01))
                {
                    AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
                }
                else if (result.Contains(IRLearningHelper.serialResponse02))
                {
                    AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_SUCCESS_NO_RETURN) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
                }
                else if (result.Contains(IRLearningHelper.serialResponse03))
                {
                    AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    AddErrorMessage(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_1) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
                }
                else
                {
                    AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                }
            }));
        }

        /// <summary>
        /// ASCII commands are trimmed, passed through GlobalHelper.AnalyizeZhuanYi and converted to
        /// hex; any other encoding is only trimmed at the ends, keeping inner spaces. The encoding
        /// is compared exactly here, whereas TransformCmdzhuanyi accepts any encoding that contains
        /// ASCII.
        /// </summary>
        public string TransformZhuanYi(string actionCmd)
        {
            string result = string.Empty;
            if (m_encoding.Equals("ASCII"))
            {
                actionCmd = GlobalHelper.AnalyizeZhuanYi(actionCmd.Trim());
                result = GlobalHelper.AsciiToHex(actionCmd, false);
            }
            else
            {
                result = actionCmd.Trim();
            }
            return result;
        }

        /// <summary>
        /// Same resume and pause handling as StartSerialTest, but m_currSendIndex is written only
        /// after the loop, and finishing leaves the Add button as it is.
        /// </summary>
        private void StartEthernetTest()
        {
            int i = m_currSendIndex;
            for (; i < m_commandList.Count; i++)
            {
                if (m_bPause)
                {
                    break;
                }
                SendEthernetTestCommand(m_functionList[i], m_commandList[i]);
            }
            m_currSendIndex = i;
            if (m_bPause)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowPauseMode(true);
                }));
            }
            if (i == m_commandList.Count)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddErrorMessage("", true);
                    pauseBtn.Visible = false;
                }));
            }
            this.Invoke(new MethodInvoker(() =>
            {
                saveBtn.Enabled = true;
                cancelBtn.Enabled = true;
            }));
        }

        /// <summary>
        /// Chooses the request by EditControl.Protocol; each branch fills its own parameter set,
        /// sends through GlobalHelper.SendCmd on this worker thread and classifies the reply on the
        /// UI thread.
        /// </summary>
        private void SendEthernetTestCommand(string functionName, string data)
        {
            // The Waiting row is added before the protocol is chosen, so every protocol branch
            // overwrites it with its reply.
            AddReturnMessage(functionName, "Waiting", true);
            string URI = string.Empty;
            string result = string.Empty;
            IDictionary<string, string> dictEntity = new Dictionary<string, string>();
            int connWaitTime;

            if (EditControl.Protocol.Equals("TELNET"))
            {
                // Extra seconds added to the request wait; the delay itself also goes to the box
                // in connWaitTime as the raw configured string.
                connWaitTime = 0;
                URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalTelnet;
                dictEntity.Add("ip", GlobalHelper.ipAddressT);
                dictEntity.Add("port", EditControl.Port);
                dictEntity.Add("user", GlobalHelper.userNameT);
                dictEntity.Add("pwd", GlobalHelper.passwordT);
                dictEntity.Add("cmd", TransformZhuanYi(data));
                // Login commands come from TransformCmdzhuanyi and are an empty string when
                // neither is configured.
                dictEntity.Add("loginCmd", TransformCmdzhuanyi());
                dictEntity.Add("ack", "1");
                dictEntity.Add("respWaitTime", GlobalHelper.receiveTimeT);
                dictEntity.Add("connWaitTime", ((EthernetCfgModel)m_cfgModel).cmdDelay);
                dictEntity.Add("outputFormat", m_encoding == "HEX" ? "hex" : "string");
                // "0.0" is handled separately because Convert.ToInt32 cannot parse a decimal
                // string; other values are divided by 1000 with integer division, so "2500" adds 2
                // seconds and "999" adds none.
                if (((EthernetCfgModel)m_cfgModel).cmdDelay == "0.0")
                {
                    connWaitTime = 0;
                }
                else
                {
                    connWaitTime = Convert.ToInt32(((EthernetCfgModel)m_cfgModel).cmdDelay) / 1000;
                }
                result = GlobalHelper.SendCmd(URI, dictEntity, 16 + connWaitTime);
                this.Invoke(new MethodInvoker(() =>
                {
                    // Telnet replies are read with isTelnet set, so GetReturnMessage takes the
                    // text from the second field instead of the third. Codes 02 to 04 all report a
                    // failed connection and differ only in the code shown.
                    if (result.Contains(IRLearningHelper.telnetResponseSuccess))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                    }
                    else if (result.Contains(IRLearningHelper.telnetResponse01))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
                    }
                    else if (result.Contains(IRLearningHelper.telnetResponse02))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
                    }
                    else if (result.Contains(IRLearningHelper.telnetResponse03))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
                    }
                    else if (result.Contains(IRLearningHelper.telnetResponse04))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false);
                    }
                    else if (result.Contains(IRLearningHelper.telnetResponse05))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, true), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false);
                    }
                    else
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                    }
                }));
            }
            else if (EditControl.Protocol.Equals("PJLINK"))
            {
                // PJLink uses GlobalHelper.ipAddress and GlobalHelper.password rather than the
                // T-suffixed values the other protocols send, and asks for no acknowledgement or
                // wait time.
                URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalPjlink;
                dictEntity.Add("ip", GlobalHelper.ipAddress);
                dictEntity.Add("port", EditControl.Port);
                dictEntity.Add("pwd", GlobalHelper.password);
                dictEntity.Add("cmd", TransformZhuanYi(data));
                dictEntity.Add("outputFormat", m_encoding == "HEX" ? "hex" : "string");
                result = GlobalHelper.SendCmd(URI, dictEntity, 16);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (result.Contains(IRLearningHelper.pjlinkResponseSuccess))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    }
                    else if (result.Contains(IRLearningHelper.pjlinkResponse01))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
                    }
                    else if (result.Contains(IRLearningHelper.pjlinkResponse02))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
                    }
                    else if (result.Contains(IRLearningHelper.pjlinkResponse03))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
                    }
                    else if (result.Contains(IRLearningHelper.pjlinkResponse04))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.RETURN_MESSAGE_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false);
                    }
                    else
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                    }
                }));
            }
            else if (EditControl.Protocol.Equals("UDP"))
            {
                // UDP sends the payload as cmdPacket and needs no login commands or delay.
                URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocolUdp;
                dictEntity.Add("ip", GlobalHelper.ipAddressT);
                dictEntity.Add("port", EditControl.Port);
                dictEntity.Add("cmdPacket", TransformZhuanYi(data));
                dictEntity.Add("ack", "1");
                dictEntity.Add("respWaitTime", GlobalHelper.receiveTimeT);
                dictEntity.Add("outputFormat", m_encoding == "HEX" ? "hex" : "string");
                result = GlobalHelper.SendCmd(URI, dictEntity, 16);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (result.Contains(IRLearningHelper.udpResponseSuccess))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse01))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.VK2100_FW_UNKNOWN_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse02))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.IP_FORMAT_INCORRECT_RETYPE) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse03))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse04))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse05))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.TCP_DEVICE_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse06))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FAILED) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_06), false);
                    }
                    else if (result.Contains(IRLearningHelper.udpResponse07))
                    {
                        // Code 07 shows the reply without adding an error row.
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                    }
                    else
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                    }
                }));
            }
            else if (EditControl.Protocol.Equals("HTTP(S)"))
            {
                // For HTTP(S) the command text is parsed with HTTPConfigData.create, and its URI,
                // parameters, headers and body are sent as separate fields, each through
                // TransformZhuanYi.
                URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalHttp;
                dictEntity.Add("ip", GlobalHelper.ipAddressT);
                dictEntity.Add("port", EditControl.Port);
                // authtype is "0" only when GlobalHelper.encryption is exactly "None".
                dictEntity.Add("authtype", GlobalHelper.encryption == "None" ? "0" : "1");
                dictEntity.Add("user", GlobalHelper.userNameT);
                dictEntity.Add("pwd", GlobalHelper.passwordT);
                HTTPConfigData obj = HTTPConfigData.create(data);
                // protocol is "0" for a plain HTTP setting and "1" for anything else.
                dictEntity.Add("protocol", obj.action_cmd.setting.security == "HTTP" ? "0" : "1");
                dictEntity.Add("method", obj.action_cmd.setting.method);
                dictEntity.Add("uri", TransformZhuanYi(obj.action_cmd.command.uri));
                dictEntity.Add("param", TransformZhuanYi(obj.action_cmd.command.param));
                // A content type goes before the custom headers, joined with a CRLF, and is sent
                // alone when there are no custom headers; without a content type the custom header
                // text is sent as is, even when empty.
                if (obj.action_cmd.setting.contenttype.Length > 0 && obj.action_cmd.command.header.Length > 0)
                {
                    dictEntity.Add("header", TransformZhuanYi("Content-Type: " + obj.action_cmd.setting.contenttype + "\r\n" + obj.action_cmd.command.header));
                }
                else if (obj.action_cmd.setting.contenttype.Length > 0 && obj.action_cmd.command.header.Length == 0)
                {
                    dictEntity.Add("header", TransformZhuanYi("Content-Type: " + obj.action_cmd.setting.contenttype));
                }
                else
                {
                    dictEntity.Add("header", TransformZhuanYi(obj.action_cmd.command.header));
                }
                dictEntity.Add("cmdPacket", TransformZhuanYi(obj.action_cmd.command.body));
                dictEntity.Add("ack", "1");
                dictEntity.Add("respWaitTime", GlobalHelper.receiveTimeT);
                // HTTP replies are always requested as strings, whatever the encoding.
                dictEntity.Add("outputFormat", "string");
                result = GlobalHelper.SendCmd(URI, dictEntity, 16);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (result.Contains(IRLearningHelper.httpResponseSuccess))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        // A reply the box reports as delivered can still carry an HTTP error: a
                        // code of 400 or more, such as 404, adds an error row, while a missing or
                        // non-numeric code adds none.
                        string outHTTPCode = GetHTTPStatusCode(result);
                        int httpCode;
                        if (int.TryParse(outHTTPCode, out httpCode) && httpCode >= 400)
                        {
                            AddErrorMessage("HTTP error: " + outHTTPCode, false);
                        }
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse01))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        // The code number is written into the message text here rather than taken
                        // from the language table.
                        AddErrorMessage(lang.GetString(English_Mapping_Table.FW_UNKNOWN_ERROR) + "\r\n(code: 01)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse02))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n(code: 02)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse03))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n(code: 03)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse04))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_USERNAME) + "\r\n(code: 04)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse05))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PASSWORD) + "\r\n(code: 05)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse06))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_AUTH) + "\r\n(code: 06)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse07))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_TYPE) + "\r\n(code: 07)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse08))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PROTOCOL) + "\r\n(code: 08)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse09))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_URI) + "\r\n(code: 09)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse10))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PARAM) + "\r\n(code: 10)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse11))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_HEADER) + "\r\n(code: 11)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse12))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_BODY) + "\r\n(code: 12)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse13))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_TIMEOUT) + "\r\n(code: 13)", false);
                    }
                    else if (result.Contains(IRLearningHelper.httpResponse14))
                    {
                        AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_NETWORK) + "\r\n(code: 14)", false);
                    }
                    else
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                    }
                }));
            }
            else
            {
                // TCP and WebSocket share one request builder and differ only in the address path
                // and the extra fields added below.
                int connWaitTimeIns = 0;
                if (EditControl.Protocol.Equals("TCP", StringComparison.OrdinalIgnoreCase))
                {
                    URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalTcp;
                }
                else if (EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                {
                    URI = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocolWebSocket;
                }
                // Both send the payload as cmdPacket with an acknowledgement and the global wait
                // time.
                dictEntity.Add("ip", GlobalHelper.ipAddressT);
                dictEntity.Add("port", EditControl.Port);
                dictEntity.Add("cmdPacket", TransformZhuanYi(data));
                dictEntity.Add("ack", "1");
                dictEntity.Add("respWaitTime", GlobalHelper.receiveTimeT);
                if (EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                {
                    // WebSocket asks for hex output whatever the encoding, which is why
                    // ParseWssResponse converts the reply back to ASCII; the login command and
                    // extra headers are sent as hex, the path and subprotocol as typed, and only
                    // non-empty optional settings are sent.
                    dictEntity.Add("outputFormat", "hex");
                    dictEntity.Add("wss", Convert.ToString(((EthernetCfgModel)m_cfgModel).webSocketProperties.wss));
                    if (!string.IsNullOrEmpty(((EthernetCfgModel)m_cfgModel).webSocketProperties.loginCmd))
                    {
                        dictEntity.Add("loginCmd", GlobalHelper.AsciiToHex(((EthernetCfgModel)m_cfgModel).webSocketProperties.loginCmd, false));
                    }
                    if (!string.IsNullOrEmpty(((EthernetCfgModel)m_cfgModel).webSocketProperties.uriPath))
                    {
                        dictEntity.Add("uriPath", ((EthernetCfgModel)m_cfgModel).webSocketProperties.uriPath);
                    }
                    if (!string.IsNullOrEmpty(((EthernetCfgModel)m_cfgModel).webSocketProperties.subProtocol))
                    {
                        dictEntity.Add("subProtocol", ((EthernetCfgModel)m_cfgModel).webSocketProperties.subProtocol);
                    }
                    if (!string.IsNullOrEmpty(((EthernetCfgModel)m_cfgModel).webSocketProperties.extHeader))
                    {
                        dictEntity.Add("extHeader", GlobalHelper.AsciiToHex(((EthernetCfgModel)m_cfgModel).webSocketProperties.extHeader, false));
                    }
                    if (!string.IsNullOrEmpty(((EthernetCfgModel)m_cfgModel).webSocketProperties.extentions))
                    {
                        // Spaces are removed from the extension list, so "a, b" becomes "a,b".
                        dictEntity.Add("extensions", ((EthernetCfgModel)m_cfgModel).webSocketProperties.extentions.Replace(" ", ""));
                    }
                }
                else
                {
                    // Plain TCP sends the login commands and the delay, and follows the configured
                    // encoding for its output.
                    dictEntity.Add("loginCmd", TransformCmdzhuanyi());
                    dictEntity.Add("connWaitTime", ((EthernetCfgModel)m_cfgModel).cmdDelay);
                    dictEntity.Add("outputFormat", m_encoding == "HEX" ? "hex" : "string");
                }
                // Same delay conversion as in the Telnet branch; the WebSocket path also gets the
                // extra seconds although it sends no connWaitTime.
                if (((EthernetCfgModel)m_cfgModel).cmdDelay == "0.0")
                {
                    connWaitTimeIns = 0;
                }
                else
                {
                    connWaitTimeIns = Convert.ToInt32(((EthernetCfgModel)m_cfgModel).cmdDelay) / 1000;
                }
                result = GlobalHelper.SendCmd(URI, dictEntity, 16 + connWaitTimeIns);
                this.Invoke(new MethodInvoker(() =>
                {
                    // A timeout is checked before any parsing and ends the handling with both a
                    // no-return row and an error row.
                    if (result.Contains(IRLearningHelper.requestTimeout))
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                        AddErrorMessage(lang.GetString(English_Mapping_Table.REQUEST_TIMEOUT), false);
                        return;
                    }
                    // The first semicolon-separated field names the responder, compared without
                    // case, and selects the TCP or WebSocket parser; a reply with fewer than two
                    // fields counts as no return.
                    string[] resultArray = result.Split(';');
                    if (resultArray.Length >= 2)
                    {
                        if (resultArray[0].Equals(IRLearningHelper.tcpResponse, StringComparison.OrdinalIgnoreCase))
                        {
                            ParseTcpResponse(result, functionName);
                        }
                        
                        if (resultArray[0].Equals(IRLearningHelper.wssResponse, StringComparison.OrdinalIgnoreCase))
                        {
                            ParseWssResponse(result, functionName);
                        }
                    }
                    else
                    {
                        AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
                    }
                }));
            }
        }

        /// <summary>
        /// Same first-match order as the other protocols, using the TCP markers; no match shows the
        /// no-return text.
        /// </summary>
        private void ParseTcpResponse(string result, string functionName)
        {
            if (result.Contains(IRLearningHelper.tcpResponseSuccess))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
            }
            else if (result.Contains(IRLearningHelper.tcpResponse01))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.VK2100_FW_UNKNOWN_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
            }
            else if (result.Contains(IRLearningHelper.tcpResponse02))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.IP_FORMAT_INCORRECT_RETYPE) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
            }
            else if (result.Contains(IRLearningHelper.tcpResponse03))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
            }
            else if (result.Contains(IRLearningHelper.tcpResponse04))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false);
            }
            else if (result.Contains(IRLearningHelper.tcpResponse05))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.TCP_DEVICE_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false);
            }
            else
            {
                AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
            }
        }

        private void ParseWssResponse(string result, string functionName)
        {
            // Success is accepted under either the TCP or the WebSocket marker; since the request
            // asked for hex output, the extracted payload is converted back with
            // GlobalHelper.HexToASCII before display, while error replies are shown as returned.
            if (result.Contains(IRLearningHelper.tcpResponseSuccess) || result.Contains(IRLearningHelper.wssResponseSuccess))
            {
                string outResult = GlobalHelper.HexToASCII(GetReturnMessage(result, false));
                AddReturnMessage(functionName, outResult, false);
            }
            else if (result.Contains(IRLearningHelper.wssResponse01))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.SEND_FAILED) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false);
            }
            else if (result.Contains(IRLearningHelper.wssResponse02))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.SEND_FAILED_DEVICE_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false);
            }
            else if (result.Contains(IRLearningHelper.wssResponse03))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.DEVICE_NO_RESPONSE) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false);
            }
            else if (result.Contains(IRLearningHelper.wssResponse04))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.WEBSOCKET_NOT_READY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false);
            }
            else if (result.Contains(IRLearningHelper.wssResponse05))
            {
                AddReturnMessage(functionName, GetReturnMessage(result, false), false);
                AddErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false);
            }
            else
            {
                AddReturnMessage(functionName, lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE), false);
            }
        }

        public string GetHTTPStatusCode(string response)
        {
            // Finds the first "code=" and reads up to the next semicolon after it, skipping the
            // five characters of "code=". For "ok;code=404;res='x'" the result is "404"; a missing
            // marker or a missing closing semicolon gives an empty string.
            int httpCodeIndex = response.IndexOf("code=");
            if (httpCodeIndex == -1)
            {
                return "";
            }
            int startIndex = response.IndexOf(";", httpCodeIndex);
            if (startIndex == -1)
            {
                return "";
            }
            string outCode = response.Substring(httpCodeIndex + 5, startIndex - httpCodeIndex - 5);
            return outCode;
        }

        public string TransformCmdzhuanyi()
        {
            string result = string.Empty;
            string ins = string.Empty;
            string outs = string.Empty;
            string ins1 = string.Empty;
            string outs1 = string.Empty;
            // ASCII login commands are used as typed; for any other encoding outer and inner
            // spaces are removed, so "AB CD" becomes "ABCD".
            if (m_encoding.Contains("ASCII"))
            {
                ins1 = ((EthernetCfgModel)m_cfgModel).cmd1;
                outs1 = ((EthernetCfgModel)m_cfgModel).cmd2;
            }
            else
            {
                ins1 = ((EthernetCfgModel)m_cfgModel).cmd1.Trim().Replace(" ", "");
                outs1 = ((EthernetCfgModel)m_cfgModel).cmd2.Trim().Replace(" ", "");
            }
            // When at least one command is set, both are joined with a semicolon and each gets the
            // literal text 0d0a appended; cmd1 "AB" with an empty cmd2 gives "AB0d0a;0d0a". With
            // both empty the result is an empty string.
            if (ins1.Length > 0 || outs1.Length > 0)
            {
                ins = ins1 + "0d0a;" + outs1 + "0d0a";
            }
            return ins;
        }

        /// <summary>
        /// Pulls the reply text out of a semicolon-separated response and needs at least three
        /// fields; anything shorter gives the no-return text.
        /// </summary>
        public string GetReturnMessage(string response, bool isTelnet)
        {
            string returnMessage = string.Empty;
            string[] resultArray = response.Split(';');
            try
            {
                if (resultArray.Length >= 3)
                {
                    if (isTelnet)
                    {
                        // For Telnet the text sits in field 1 as textout='...': the nine leading
                        // characters and the closing quote are cut, so "x;textout='ON';y" gives
                        // "ON", and an empty textout gives nothing.
                        if (!resultArray[1].Equals("textout=''"))
                        {
                            returnMessage = resultArray[1].Substring(9, resultArray[1].Length - 10);
                        }

                    }
                    else
                    {
                        // When field 2 holds the status code, the text moves to field 3, written
                        // as res='...', and its five leading characters and closing quote are cut;
                        // a response with only three fields makes this index throw, which the
                        // catch turns into the no-return text.
                        if (resultArray[2].Contains("code="))
                        {
                            returnMessage = resultArray[3].Substring(5, resultArray[3].Length - 6);
                        }
                        else if(!resultArray[2].Equals("res=''"))
                        {
                            // Without a code, field 2 is the res='...' field itself, so
                            // "a;b;res='hi'" gives "hi".
                            returnMessage = resultArray[2].Substring(5, resultArray[2].Length - 6);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // A parsing failure is only written to the console; the message stays empty and
                // falls back below.
                Console.WriteLine(ex.Message);
            }
            
            // Callers therefore always get a non-empty text to put in the grid.
            if(string.IsNullOrEmpty(returnMessage))
            {
                returnMessage = lang.GetString(English_Mapping_Table.NO_RETURN_MESSAGE);
            }
            return returnMessage;
            
        }

        public void AddErrorMessage(string msg, bool isFinish)
        {
            // Can be called from any thread: off the UI thread it re-invokes itself with the same
            // arguments.
            if (resultGridView.InvokeRequired)
            {
                ModifyResultDataDelegate d = new ModifyResultDataDelegate(AddErrorMessage);
                this.Invoke(d, new object[] { msg, isFinish });
            }
            else
            {
                int currentRowIndex = 0;
                if (!isFinish)
                {
                    // An error appends a row at the bottom with the message; its image cell keeps
                    // the column's default alert picture.
                    resultGridView.Rows.Add(1);//暂时只支持添加一行
                    currentRowIndex = resultGridView.RowCount - 1;
                    resultGridView.Rows[currentRowIndex].Cells["error"].Value = msg;
                }
                else
                {
                    // The summary counts the error rows that exist before it is added, then places
                    // itself at the top, copying row 0 when there are rows or adding the first row
                    // when there are none.
                    int errorNum = resultGridView.RowCount;
                    string text = string.Empty;
                    if (resultGridView.RowCount > 0)
                    {
                        resultGridView.Rows.InsertCopy(0, 0);
                    }
                    else
                    {
                        resultGridView.Rows.Add(1);
                    }
                    // With no errors the summary reads only the finished text; otherwise the count
                    // follows in parentheses.
                    if(errorNum > 0)
                    {
                        text = lang.GetString(English_Mapping_Table.FINISHED) + " (" + errorNum.ToString() + lang.GetString(English_Mapping_Table.ERRORS) + ")";
                    }
                    else
                    {
                        text = lang.GetString(English_Mapping_Table.FINISHED);
                    }
                    
                    // currentRowIndex stays 0 in this branch, so the summary text and the check
                    // image go to the top row.
                    resultGridView.Rows[currentRowIndex].Cells["error"].Value = text;
                    resultGridView.Rows[currentRowIndex].Cells["image"].Value = Resources.Check;
                }
                // Every row is renumbered as position over total because each new row changes the
                // total; with two errors and a summary the rows read 1/3, 2/3 and 3/3.
                for (int i = 0; i < resultGridView.RowCount; i++)
                {
                    resultGridView.Rows[i].Cells["page"].Value = (i + 1) + "/" + resultGridView.RowCount;
                }
                if (currentRowIndex >= 0)
                {
                    // Setting the current cell moves the selection to that row and scrolls it into
                    // view.
                    resultGridView.CurrentCell = resultGridView.Rows[currentRowIndex].Cells["error"];
                }
            }
        }

        public void AddReturnMessage(string functionName, string msg, bool isWait)
        {
            // Each command produces two calls: one with isWait true that adds a Waiting row, and
            // one with isWait false that overwrites the last row with the reply. Off the UI thread
            // it re-invokes itself.
            if (feedbackGridView.InvokeRequired)
            {
                ModifyFeedbackDataDelegate d = new ModifyFeedbackDataDelegate(AddReturnMessage);
                this.Invoke(d, new object[] { functionName, msg, isWait });
            }
            else
            {
                // The timer is enabled only while a reply is awaited.
                if (isWait)
                {
                    testTimer.Enabled = true;
                }
                else
                {
                    testTimer.Enabled = false;
                }
                int currentRowIndex = 0;
                // An empty grid gets its first row whatever isWait is, and row 0 is written.
                if(feedbackGridView.RowCount == 0)
                {
                    feedbackGridView.Rows.Add(1);
                }
                else if (feedbackGridView.RowCount > 0)
                {
                    // A waiting call appends a row after the last one, based on it; a reply call
                    // targets the last row, which is the Waiting row of the same command. After
                    // the first command there is one row; the second command's wait adds row 1 and
                    // its reply overwrites row 1.
                    if (isWait)
                    {
                        currentRowIndex = feedbackGridView.RowCount;
                        feedbackGridView.Rows.InsertCopy(currentRowIndex - 1, currentRowIndex);
                    }
                    else
                    {
                        currentRowIndex = feedbackGridView.RowCount - 1;
                    }
                }

                feedbackGridView.Rows[currentRowIndex].Cells["Function"].Value = functionName;
                feedbackGridView.Rows[currentRowIndex].Cells["ReturnMessage"].Value = msg;
                // Selects the written row; addBtn_Click copies whichever rows are selected.
                ChangeDataGridHighLightRow(currentRowIndex);
            }
        }

        public void ChangeDataGridHighLightRow(int RowIndex)
        {
            // Negative indexes are ignored.
            if (RowIndex >= 0)
            {
                feedbackGridView.CurrentCell = feedbackGridView.Rows[RowIndex].Cells["ReturnMessage"];
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Marks the result as not saved; closing a modal form without setting DialogResult
            // reports Cancel to the caller.
            this.isSave = false;
            Close();
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Duplicate names block saving and keep the dialog open.
            if (feedbackTpc.IsNameDuplicate())
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.FEEDBACK_MESSAGE_EXIST), 
                    System.Windows.Forms.FormStartPosition.CenterScreen);
                return;
            }
            if (m_msgListObj == null)
            {
                m_msgListObj = new MessageListObject();
            }
            //Save current edit feedback
            SaveCurrentFeedbackModel(null, null);
            // SaveAllFeedback fills the list, which replaces m_msgListObj.feedbackList even when
            // it reports no data, but the dialog closes with OK only when it does.
            List<FeedbackModel> fdList = new List<FeedbackModel>();
            bool hasData = feedbackTpc.SaveAllFeedback(ref fdList);
            m_msgListObj.feedbackList = fdList;
            if (hasData)
            {
                isSave = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #region 拖动窗口的操作
        /// <summary>
        /// Drag state for the title label, which stands in for the window frame on this borderless
        /// form; positions are screen coordinates from Control.MousePosition.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;
        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                // Records the screen point where the drag began.
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move shifts the form by the distance the mouse travelled since the last event
            // and takes the new point as reference: going from (500, 300) to (510, 295) moves the
            // form 10 right and 5 up.
            if (beginMove)
            {
                this.Left += MousePosition.X - currentXPosition;//根据鼠标X坐标确定窗体的左边坐标X
                this.Top += MousePosition.Y - currentYPosition;//根据鼠标的Y坐标确定窗体的左边坐标Y
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag, so later moves change nothing.
                currentXPosition = 0;
                currentYPosition = 0;
                beginMove = false;
            }
        }
        #endregion

        private void addBtn_Click(object sender, EventArgs e)
        {
            // When GlobalHelper.TurnToInvalidCmd returns true nothing is added; it receives the
            // invalid flag by reference together with the grid, errorMsg and the current send
            // index.
            if (GlobalHelper.TurnToInvalidCmd(ref isCmdInvalid, feedbackGridView, errorMsg, m_currSendIndex))
            {
                return;
            }
            //Current on feedback
            for (int i = 0; i < feedbackGridView.Rows.Count; i++)
            {
                // Every selected reply becomes a new feedback entry with a generated name and its
                // trimmed reply text; the edit area loads each in turn, so it ends showing the
                // last one.
                if (feedbackGridView.Rows[i].Selected)
                {
                    TabPanelControl tpc = tabControlX1.tabPanelCtrlList[(int)CommandType.Feedback];
                    FeedbackModel fbModel = new FeedbackModel();
                    fbModel.name = tpc.GenerateItemName("Feedback");
                    fbModel.message = feedbackGridView.Rows[i].Cells["ReturnMessage"].FormattedValue.ToString().Trim();
                    tpc.AddRow(fbModel, true);
                    Control ctrl = tabControlX1.editAreaCtrlList[(int)CommandType.Feedback];
                    ((IEditMessageAction)ctrl).LoadContent(fbModel);
                }
            }

        }

        private void pauseBtn_Click(object sender, EventArgs e)
        {
            // Pausing only sets the flag and disables the button; the worker re-enables it once
            // its current command ends. Continuing clears the flag, disables Save and Cancel again
            // through ShowPauseMode and starts a new loop from m_currSendIndex.
            if (!m_bPause)
            {
                m_bPause = true;
                pauseBtn.Enabled = false;
            }
            else
            {
                pauseBtn.Enabled = false;
                m_bPause = false;
                ShowPauseMode(false);
                StartCommandTest();
            }
        }

        private void ShowPauseMode(bool isPause)
        {
            // The button text names the action a click takes next: continue while paused, pause
            // while running.
            if (isPause)
            {
                pauseBtn.Text = lang.GetString(English_Mapping_Table.CONTINUE);
            }
            else
            {
                pauseBtn.Text = lang.GetString(English_Mapping_Table.PAUSE);
            }
            // Save and Cancel follow the paused state, while the pause button is enabled in both
            // states.
            SetTestState(isPause);
            pauseBtn.Enabled = true;
        }

        private void SetTestState(bool enable)
        {
            // enable is true when paused, opening Save and Cancel, and false while commands run.
            saveBtn.Enabled = enable;
            cancelBtn.Enabled = enable;
           
        }

        private void SendTestCommandForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer texts with the language table texts once the form loads.
            TranslateUIMultiLanguage();
        }

        public void TranslateUIMultiLanguage()
        {
            addBtn.Text = lang.GetString(English_Mapping_Table.ADD);
            // Sets the running-state text; ShowPauseMode switches it later.
            pauseBtn.Text = lang.GetString(English_Mapping_Table.PAUSE);
            saveBtn.Text = lang.GetString(English_Mapping_Table.SAVE_EDIT);
            cancelBtn.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }

        /// <summary>
        /// Gdi32 call that builds the rounded region applied in the constructor; the last two
        /// arguments are the corner ellipse width and height.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
        int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        //最终保存结果 可用于返回数据前
        public bool isSave { get; set; }
        /// <summary>
        /// Set from the constructor's feedback and nameList arguments and not changed by this form.
        /// </summary>
        public string savedFeedback { get; set; }
        public string savedFeedbackNameList { get; set; }
    }
}
