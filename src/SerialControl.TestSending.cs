/*
 * Runs test sends of stored commands through a gateway reached over HTTP(S), and reports each
 * result on either the send-range form or the feedback form. Each send fills a field dictionary
 * for the serial port or for the chosen network protocol, posts it with the blocking
 * GlobalHelper.SendCmd, then marshals onto the UI thread to match the reply against known status
 * markers. A matched error code shows a localized message and sets isPause, which is what halts
 * the loop in StartAllTest. StartOneTest runs one send on a background thread, while StartAllTest
 * walks the command list from currSendIndex and stores where it stopped so a later run resumes
 * there. GetReturnMessage and GetHTTPStatusCode cut the device's reply text and the HTTP status
 * out of the semicolon-separated gateway response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Database_Generator.DataModel;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        #region Public Functions
        /// <summary>
        /// start Ethernet test to send commands to Ethernet Device.
        /// </summary>
        /// <param name="data">the data of the command that wants to send.</param>
        /// <param name="isPJLINK">to make sure if we use PJLINK agreement.</param>
        /// <param name="isOne">identify whether we should change the status of the pause and start button after the test finished or not</param>
        public void StartEthernetTest(String data, bool isPJLINK, bool isOne, GlobalHelper.showControl showMode)
        {
            // Puts a waiting placeholder in the result area before the request, which can block
            // this thread for a long time.
            ShowReturnMessage("Waiting", true, showMode);
            String url = string.Empty;
            String response = String.Empty;
            IDictionary<string, string> fields = new Dictionary<string, string>();
            // Set before any branch runs, so the flag is already true even if the send below
            // throws.
            isSendCommand = true;

            // The protocol string picks one of five request shapes; any value other than TELNET,
            // PJLINK, UDP or HTTP(S) falls through to the TCP branch at the end.
            if (EditControl.Protocol.Equals("TELNET"))
            {
                int commandDelay = 0;
                // Every branch builds its URL the same way (scheme, gateway address, test port,
                // protocol path) and differs only in the final path segment.
                url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalTelnet;
                fields.Add("ip", GlobalHelper.ipAddressT);
                fields.Add("port", EditControl.Port);
                fields.Add("user", GlobalHelper.userNameT);
                fields.Add("pwd", GlobalHelper.passwordT);
                fields.Add("cmd", TransformZhuanYi(data));
                // Telnet is the only branch besides TCP that sends a login command, and it passes
                // user and password from the T-suffixed globals.
                fields.Add("loginCmd", TransformCmdzhuanyi());
                fields.Add("ack", "1");
                fields.Add("respWaitTime", GlobalHelper.receiveTimeT);
                fields.Add("connWaitTime", (m_cfgModel as EthernetCfgModel).cmdDelay);
                // When the control is in HEX mode the gateway is asked for hex output; any other
                // mode asks for plain text.
                fields.Add("outputFormat", GetMode() == "HEX" ? "hex" : "string");

                // The literal "0.0" is mapped to zero without going through the integer conversion
                // below, which cannot parse a decimal point.
                if ((m_cfgModel as EthernetCfgModel).cmdDelay == "0.0")
                {
                    commandDelay = 0;
                }
                else
                {
                    // The configured delay is divided by 1000 with integer division, so "2500"
                    // adds 2 to the wait passed to SendCmd and "800" adds nothing.
                    commandDelay = Convert.ToInt32((m_cfgModel as EthernetCfgModel).cmdDelay) / 1000;
                }

                // Blocks until the gateway answers or the wait runs out; the wait is 16 plus the
                // whole part of the delay, e.g. 18 for "2000".
                response = GlobalHelper.SendCmd(url, fields, 16 + commandDelay);

                // Invoke runs the block on the UI thread and waits for it, so isPause is already
                // set when this method returns to a caller such as StartAllTest.
                this.Invoke(new MethodInvoker(() =>
                {
                    // Markers are checked in this order and only the first match is handled; the
                    // Telnet branch is the one caller that asks GetReturnMessage to read the
                    // textout field.
                    if (response.Contains(IRLearningHelper.telnetResponseSuccess))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                    }
                    else if (response.Contains(IRLearningHelper.telnetResponse01))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false, showMode);
                        // Setting isPause makes StartAllTest stop after this command instead of
                        // moving on to the next.
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.telnetResponse02))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.telnetResponse03))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.telnetResponse04))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.telnetResponse05))
                    {
                        ShowReturnMessage(GetReturnMessage(response, true), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false, showMode);
                        isPause = true;
                    }
                    else
                    {
                        // Used when the reply matches none of the known markers, including an
                        // empty reply; no pause is set in that case.
                        ShowReturnMessage("No Return Message", false, showMode);
                    }
                }));
            }
            else if (EditControl.Protocol.Equals("PJLINK"))
            {
                // PJLINK reads GlobalHelper.ipAddress and GlobalHelper.password, not the
                // T-suffixed values the other branches use, and sends no user name or login
                // command.
                url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalPjlink;
                fields.Add("ip", GlobalHelper.ipAddress);
                fields.Add("port", EditControl.Port);
                fields.Add("pwd", GlobalHelper.password);
                fields.Add("cmd", TransformZhuanYi(data));
                fields.Add("outputFormat", GetMode() == "HEX" ? "hex" : "string");
                // Unlike Telnet and TCP, PJLINK, UDP and HTTP(S) do not add the command delay to
                // the wait.
                response = GlobalHelper.SendCmd(url, fields, 16);
                this.Invoke(new MethodInvoker(() =>
                {
                    // PJLINK and the later branches read the reply from the res field (isTelnet
                    // false).
                    if (response.Contains(IRLearningHelper.pjlinkResponseSuccess))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    }
                    else if (response.Contains(IRLearningHelper.pjlinkResponse01))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.pjlinkResponse02))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.pjlinkResponse03))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.CONNECTION_FAILED_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.pjlinkResponse04))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.RETURN_MESSAGE_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false, showMode);
                        isPause = true;
                    }
                    else
                    {
                        ShowReturnMessage("No Return Message", false, showMode);
                    }
                }));
            }
            else if (EditControl.Protocol.Equals("UDP"))
            {
                url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocolUdp;
                fields.Add("ip", GlobalHelper.ipAddressT);
                fields.Add("port", EditControl.Port);
                // UDP and TCP send the payload under cmdPacket, while Telnet and PJLINK send it
                // under cmd.
                fields.Add("cmdPacket", TransformZhuanYi(data));
                fields.Add("ack", "1");
                fields.Add("respWaitTime", GlobalHelper.receiveTimeT);
                fields.Add("outputFormat", GetMode() == "HEX" ? "hex" : "string");

                response = GlobalHelper.SendCmd(url, fields, 16);

                this.Invoke(new MethodInvoker(() =>
                {
                    // UDP has seven error markers; code 07 pauses the run without adding an error
                    // message.
                    if (response.Contains(IRLearningHelper.udpResponseSuccess))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse01))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.VK2100_FW_UNKNOWN_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse02))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.IP_FORMAT_INCORRECT_RETYPE) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse03))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse04))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse05))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.TCP_DEVICE_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse06))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FAILED) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_06), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.udpResponse07))
                    {
                        // Pauses without a text explanation; only the returned device message is
                        // shown.
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        isPause = true;
                    }
                    else
                    {
                        ShowReturnMessage("No Return Message", false, showMode);
                    }
                }));
            }
            else if(EditControl.Protocol.Equals("HTTP(S)"))
            {
                // The comment list below names the gateway fields for an HTTP(S) request; the
                // values come partly from globals and partly from the JSON-like config parsed from
                // data.
                url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalHttp;
                //url
                //ip
                //port
                //authtype    (0:None(IRLearning: Basic auth=false), 1:Basic(IRLearning: Yes))
                //user
                //pwd
                //protocol    (0:HTTP(IRLearning: false), 1:HTTPS(IRLearning: true))
                //method      (GET,POST)
                //uri
                //param
                //header
                //cmdPacket
                fields.Add("ip", GlobalHelper.ipAddressT);
                fields.Add("port", EditControl.Port);
                // Any encryption setting other than "None" is sent as basic authentication ("1").
                fields.Add("authtype", GlobalHelper.encryption == "None" ? "0" : "1");
                fields.Add("user", GlobalHelper.userNameT);
                fields.Add("pwd", GlobalHelper.passwordT);
                // For HTTP(S) the data argument is a serialized config, not a raw command; method,
                // URI, params, header and body are all read from it.
                HTTPConfigData cfgData = HTTPConfigData.create(data);
                // Only the exact value "HTTP" selects plain HTTP ("0"); every other security value
                // selects HTTPS ("1").
                fields.Add("protocol", cfgData.action_cmd.setting.security == "HTTP" ? "0" : "1");
                fields.Add("method", cfgData.action_cmd.setting.method);
                fields.Add("uri", TransformZhuanYi(cfgData.action_cmd.command.uri));
                fields.Add("param", TransformZhuanYi(cfgData.action_cmd.command.param));
                // The content type is turned into a header line and placed before any custom
                // header, e.g. contenttype "application/json" and header "X-A: 1" give
                // "Content-Type: application/json\r\nX-A: 1".
                if(cfgData.action_cmd.setting.contenttype.Length > 0 && cfgData.action_cmd.command.header.Length > 0)
                {
                    fields.Add("header", TransformZhuanYi("Content-Type: " + cfgData.action_cmd.setting.contenttype + "\r\n" + cfgData.action_cmd.command.header));
                }
                else if(cfgData.action_cmd.setting.contenttype.Length > 0 && cfgData.action_cmd.command.header.Length == 0)
                {
                    fields.Add("header", TransformZhuanYi("Content-Type: " + cfgData.action_cmd.setting.contenttype));
                }
                else
                {
                    // Reached when no content type is set, so the custom header is sent alone, and
                    // it may be empty.
                    fields.Add("header", TransformZhuanYi(cfgData.action_cmd.command.header));
                }
                fields.Add("cmdPacket", TransformZhuanYi(cfgData.action_cmd.command.body));
                fields.Add("ack", "1");
                fields.Add("respWaitTime", GlobalHelper.receiveTimeT);
                // HTTP(S) always asks for string output, whatever the HEX mode says, because the
                // status code is parsed from the text.
                fields.Add("outputFormat", "string");

                response = GlobalHelper.SendCmd(url, fields, 16);

                this.Invoke(new MethodInvoker(() =>
                {
                    // A gateway success only means the request was made; the HTTP status is
                    // checked next.
                    if (response.Contains(IRLearningHelper.httpResponseSuccess))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        String statusCode = GetHTTPStatusCode(response);
                        int statusValue;
                        // A status of 400 or above, e.g. "404", shows an error but does not set
                        // isPause, so a run of many commands keeps going; a missing or non-numeric
                        // code shows nothing.
                        if(int.TryParse(statusCode, out statusValue) && statusValue >= 400)
                        {
                            ShowErrorMessage("HTTP error: " + statusCode, false, showMode);
                        }
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse01))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        // The HTTP branch builds the code suffix inline instead of using the
                        // localized CODE_ strings.
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.FW_UNKNOWN_ERROR) + "\r\n(code: 01)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse02))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.IP_ADDRESS_ERROR) + "\r\n(code: 02)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse03))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n(code: 03)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse04))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_USERNAME) + "\r\n(code: 04)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse05))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PASSWORD) + "\r\n(code: 05)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse06))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_AUTH) + "\r\n(code: 06)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse07))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_TYPE) + "\r\n(code: 07)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse08))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PROTOCOL) + "\r\n(code: 08)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse09))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_URI) + "\r\n(code: 09)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse10))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_PARAM) + "\r\n(code: 10)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse11))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_HEADER) + "\r\n(code: 11)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse12))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_BODY) + "\r\n(code: 12)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse13))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_TIMEOUT) + "\r\n(code: 13)", false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.httpResponse14))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.UNABLE_CONNECT_DEVICE_NETWORK) + "\r\n(code: 14)", false, showMode);
                        isPause = true;
                    }
                    else
                    {
                        ShowReturnMessage("No Return Message", false, showMode);
                    }
                }));
            }
            else
            {
                int commandDelay = 0;
                // The TCP branch mirrors Telnet: it sends a login command, a connection wait and
                // the same delay-extended timeout.
                url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.ETHERNET_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalTcp;
                fields.Add("ip", GlobalHelper.ipAddressT);
                fields.Add("port", EditControl.Port);
                fields.Add("cmdPacket", TransformZhuanYi(data));
                fields.Add("loginCmd", TransformCmdzhuanyi());
                fields.Add("ack", "1");
                fields.Add("respWaitTime", GlobalHelper.receiveTimeT);
                fields.Add("outputFormat", GetMode() == "HEX" ? "hex" : "string");
                // The raw cmdDelay string is sent to the gateway as the connection wait, while the
                // converted value below only lengthens the local timeout.
                fields.Add("connWaitTime", (m_cfgModel as EthernetCfgModel).cmdDelay);


                if ((m_cfgModel as EthernetCfgModel).cmdDelay == "0.0")
                {
                    commandDelay = 0;
                }
                else
                {
                    commandDelay = Convert.ToInt32((m_cfgModel as EthernetCfgModel).cmdDelay) / 1000;
                }

                // With cmdDelay "3000" the wait becomes 19; with "0.0" it stays at 16.
                response = GlobalHelper.SendCmd(url, fields, 16 + commandDelay);

                this.Invoke(new MethodInvoker(() =>
                {
                    // TCP reads the res field like the other non-Telnet branches and knows five
                    // error codes.
                    if (response.Contains(IRLearningHelper.tcpResponseSuccess))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    }
                    else if (response.Contains(IRLearningHelper.tcpResponse01))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.VK2100_FW_UNKNOWN_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.tcpResponse02))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.IP_FORMAT_INCORRECT_RETYPE) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.tcpResponse03))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.PORT_NUMBER_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.tcpResponse04))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_INCORRECT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_04), false, showMode);
                        isPause = true;
                    }
                    else if (response.Contains(IRLearningHelper.tcpResponse05))
                    {
                        ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                        ShowErrorMessage(lang.GetString(English_Mapping_Table.TCP_DEVICE_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_05), false, showMode);
                        isPause = true;
                    }
                    else
                    {
                        ShowReturnMessage("No Return Message", false, showMode);
                    }
                }));
            }

            // When isOne is true the run is marked finished on the form right after this single
            // send; StartAllTest passes false and shows the finish state once, after its loop.
            if (isOne)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowErrorMessage("", true, showMode);
                    if (showMode == GlobalHelper.showControl.sendRange)
                    {
                        srF.ShowFinshControl();
                    }
                    else if (showMode == GlobalHelper.showControl.getFeedback)
                    {
                        feedback.ShowFinshControl();
                    }
                }));
            }

        }

        /// <summary>
        /// to start One Test
        /// </summary>
        /// <param name="data">the data of the command that wants to send.</param>
        /// <param name="isOne">identify whether we should change the status of the pause and start button after the test finished or not</param>
        public void StartOneTest(string data, bool isOne, GlobalHelper.showControl showMode)
        {
            //serial test
            if (controlID == "Serial")
            {
                // The send runs on a background thread because SendCmd blocks; the serial path
                // passes true for isOne so the form shows the finish state after this one command.
                Thread th = new Thread(new ThreadStart(() =>
                {
                StartSerialTest(data, true, showMode);
                }));
                // As a background thread it will not keep the process alive if the app closes
                // mid-request.
                th.IsBackground = true;
                th.Start();
            }
            else
            {
                bool isPJLINK = false;
                // isPJLINK is true for every Ethernet protocol except TELNET, not only for PJLINK.
                if (!EditControl.Protocol.Equals("TELNET"))
                {
                    isPJLINK = true;
                }

                // Like the serial path, this always passes true for isOne so the finish controls
                // appear after the single send.
                Thread th = new Thread(new ThreadStart(() =>
                {
                    StartEthernetTest(data, isPJLINK, true, showMode);
                }));
                th.IsBackground = true;
                th.Start();
            }
        }

        /// <summary>
        /// get the message on MCU
        /// </summary>
        /// <param name="response"> the response from Http </param>
        public String GetReturnMessage(String response, bool isTelnet)
        {
            String returnMsg = string.Empty;
            // The gateway reply is a list of key='value' items joined by semicolons, so each field
            // is taken by its position after the split.
            string[] resList = response.Split(new Char[] { ';' });
            try
            {
                // Replies with fewer than three parts give no message and fall back to "No Return
                // Message".
                if (resList.Length >= 3)
                {
                    if (isTelnet)
                    {
                        if (!resList[1].Equals("textout=''"))
                        {
                            // Removes the 9-character "textout='" prefix and the closing quote,
                            // e.g. "textout='OK'" (12 characters) gives Substring(9, 2) = "OK".
                            returnMsg = resList[1].Substring(9, resList[1].Length - 10);
                        }
                    }
                    else
                    {
                        // When the third part carries a status code, the device text is in the
                        // fourth part instead.
                        if (resList[2].Contains("code=")){
                            // Removes the 5-character "res='" prefix and the closing quote, e.g.
                            // "res='ACK'" gives "ACK"; if only three parts exist, the index error
                            // is caught below and the fallback text is used.
                            returnMsg = resList[3].Substring(5, resList[3].Length - 6);
                        }
                        else if (!resList[2].Equals("res=''"))
                        {
                            // An empty res='' is skipped so the fallback message is shown instead
                            // of an empty string.
                            returnMsg = resList[2].Substring(5, resList[2].Length - 6);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from a part that is too short or missing are only written to the console;
                // parsing keeps going and ends in the fallback.
                Console.WriteLine(e.Message);
            }

            // Every path that yields nothing, whether an empty field, an error or a short reply,
            // ends in the same fallback text that callers also use for unknown replies.
            if (string.IsNullOrEmpty(returnMsg))
            {
                returnMsg = "No Return Message";
            }

            return returnMsg;

        }

        /// <summary>
        /// get output status code of HTTP
        /// </summary>
        /// <param name="response"> the response from Http </param>
        public String GetHTTPStatusCode(String response)
        {
            // Takes the value after the first "code=" up to the next semicolon, e.g.
            // "...;code=404;res='x'" gives "404".
            int index = response.IndexOf("code=");
            if(index == -1)
            {
                return "";
            }
            // The search for the semicolon starts at "code=", so a semicolon earlier in the reply
            // is not used.
            int lastIndex = response.IndexOf(";", index);
            if(lastIndex == -1)
            {
                return "";
            }
            // The 5 skips the length of "code="; with no closing semicolon an empty string is
            // returned above instead.
            return response.Substring(index + 5, lastIndex - index - 5);
        }

        /// <summary>
        /// Sends an error line, or with isFinish true the finish marker, to whichever form matches
        /// showMode; any other mode shows nothing.
        /// </summary>
        public void ShowErrorMessage(string msg, bool isFinish, GlobalHelper.showControl showMode)
        {
            if (showMode == GlobalHelper.showControl.sendRange)
            {
                srF.AddErrorMessage(msg, isFinish);
            }
            else if (showMode == GlobalHelper.showControl.getFeedback)
            {
                feedback.AddErrorMessage(msg, isFinish);
            }
        }

        /// <summary>
        /// Start SerialTest
        /// </summary>
        /// <param name="data"> data - the command that wants to send </param>
        /// <param name="isOne"> identify whether we should change the status of the pause and start button after the test finished or not </param>
        public void StartSerialTest(String data, bool isOne, GlobalHelper.showControl showMode)
        {
            ShowReturnMessage("Waiting", true, showMode);
            // Serial tests go to the serial gateway address rather than the Ethernet one and use
            // the serial-test path.
            String url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.SERIAL_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalSerial;
            IDictionary<string, string> fields = new Dictionary<string, string>();
            SerialCfgModel m_serialCfg = EditControl.m_serialCfg;
            fields.Add("port", GlobalHelper.serialTestPort);
            // Strips "rs" from the duplex mode, e.g. "rs232" becomes "232"; a value in capitals
            // such as "RS485" is passed through unchanged because Replace is case-sensitive.
            String type = m_serialCfg.duplexMode.Replace("rs", "");
            fields.Add("type", type);
            fields.Add("baudrate", m_serialCfg.defaultBaudRate);
            fields.Add("databit", m_serialCfg.dataBit);
            fields.Add("parity", m_serialCfg.parityBit);
            fields.Add("stop", m_serialCfg.stopBit);
            fields.Add("flowctrl", m_serialCfg.flowControl);
            fields.Add("data", TransformZhuanYi(data));
            fields.Add("ack", "1");
            fields.Add("respWaitTime", GlobalHelper.receiveTimeT);
            fields.Add("outputFormat", GetMode() == "HEX" ? "hex" : "string");

            // Serial sends use the fixed wait of 16 with no added delay.
            String response = GlobalHelper.SendCmd(url, fields, 16);

            // Unlike the Ethernet test, the flag is set only after the request has returned.
            isSendCommand = true;//if sendCommand is sent, set is true

            // Reply handling and the finish step share one UI-thread block here, so the finish
            // state is shown only after the result has been written.
            this.Invoke(new MethodInvoker(() =>
            {
                if (response.Contains(IRLearningHelper.serialResponseSuccess))
                {//return message successfully;
                    ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                }
                else if (response.Contains(IRLearningHelper.serialResponse01))
                {
                    //Command format error，cann't be sent to serial port.
                    ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_FORMAT_ERROR) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01), false, showMode);
                    isPause = true;
                }
                else if (response.Contains(IRLearningHelper.serialResponse02))
                {
                    //Serial command could be sent to device successfully, but not receive return message from device.
                    ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    ShowErrorMessage(lang.GetString(English_Mapping_Table.COMMAND_SUCCESS_NO_RETURN) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02), false, showMode);
                    isPause = true;
                }
                else if (response.Contains(IRLearningHelper.serialResponse03))
                {
                    ShowReturnMessage(GetReturnMessage(response, false), false, showMode);
                    ShowErrorMessage(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_1) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03), false, showMode);
                    isPause = true;
                }
                else
                {
                    ShowReturnMessage("No Return Message", false, showMode);
                }
                // For a single test the finish marker and finish controls follow the result;
                // within StartAllTest this is skipped.
                if (isOne)
                {
                    ShowErrorMessage("", true, showMode);
                    if (showMode == GlobalHelper.showControl.sendRange)
                    {
                        srF.ShowFinshControl();
                    }
                    else if (showMode == GlobalHelper.showControl.getFeedback)
                    {
                        feedback.ShowFinshControl();
                    }
                }
            }));
        }

        /// <summary>
        /// sent all tests
        /// </summary>
        /// <param name="showMode"> the form that shows the progress and the results </param>
        public void StartAllTest(GlobalHelper.showControl showMode)
        {
            // True only for Ethernet protocols other than TELNET; it goes to StartEthernetTest's
            // second argument, while false is passed for its isOne so no per-command finish is
            // shown.
            bool isOne = false;
            if (controlID == "Ethernet" && !EditControl.Protocol.Equals("TELNET"))
            {
                isOne = true;
            }

            // Starts at the saved index, so a run that was paused resumes where it stopped instead
            // of at the first command.
            int sendIndex = currSendIndex;
            List<String> commands = new List<string>();
            if (showMode == GlobalHelper.showControl.sendRange)
            {
                // The list is read from the form's static command list; if showMode matches
                // neither form, the list stays empty and the loop does nothing.
                commands = SendRangeForm.commandList;
            }
            else if (showMode == GlobalHelper.showControl.getFeedback)
            {
                commands = FeedBackForm.commandList;
            }
            // Each send blocks until its UI update is done, so an isPause set while handling one
            // reply is seen before the next command is sent.
            while (sendIndex < commands.Count && !isPause) //to see if the send progress is paused
            {
                if (controlID == "Serial")
                {
                    StartSerialTest(commands[sendIndex], false, showMode);
                }
                else
                {
                    StartEthernetTest(commands[sendIndex], isOne, false, showMode);
                }

                // Records the index of the command just sent, so the position is kept while the
                // loop runs.
                currSendIndex = sendIndex;
                sendIndex++;
            }
            // Leaves the index one past the last sent command; e.g. with 5 commands, starting at 2
            // and failing on index 3, the loop stops with sendIndex 4, so a resume starts at index
            // 4 and index 3 is not resent.
            currSendIndex = sendIndex;
            // Switches the form into pause mode so the user can resume; isPause itself is not
            // cleared here.
            if (isPause)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (showMode == GlobalHelper.showControl.sendRange)
                    {
                        srF.ShowPauseMode(true);
                    }
                    else if (showMode == GlobalHelper.showControl.getFeedback)
                    {
                        feedback.ShowPauseMode(true);
                    }
                }));
            }
            // Reached when every command has been sent; if the last command also set a pause, both
            // the pause mode and the finish state are shown.
            if (sendIndex == commands.Count)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowErrorMessage("", true, showMode);
                    if (showMode == GlobalHelper.showControl.sendRange)
                    {
                        srF.ShowFinshControl();
                    }
                    else if (showMode == GlobalHelper.showControl.getFeedback)
                    {
                        feedback.ShowFinshControl();
                    }
                }));
            }
        }

        /// <summary>
        /// Builds a copy of a hex command string with a new repeat count and a fresh check byte,
        /// e.g. "AABBCCDD05112233" with repeatTime 3 becomes "AABBCCDD031122" followed by the new
        /// byte; cmd needs at least 12 characters or Substring throws.
        /// </summary>
        public string GetShootingDataByRepeateTime(string cmd)
        {
            // The first 8 hex characters (4 bytes) are kept as they are.
            String cmdHead = cmd.Substring(0, 8);
            // The repeat count is written as two upper-case hex digits, e.g. 10 becomes "0A".
            String times = EditControl.repeatTime.ToString("X2");
            // Skips the old 2-character count at positions 8 and 9 and also drops the last 2
            // characters, so the new check byte can be appended in their place.
            String newCmd = cmdHead + times + cmd.Substring(8 + 2, cmd.Length - 8 - 4);
            // The check byte is computed over the rebuilt string, so it reflects the new repeat
            // count.
            byte crc = GlobalHelper.GetCrcByte(newCmd);
            return newCmd + crc.ToString("X2");
        }
        #endregion Public Functions

    }
}
