/*
 * Runs the infrared learning workflow for this grid control and formats rows after a send.
 * ShowIRLearningTip shows a modal tip, then opens the waiting overlay through ShowIRWaiting, which
 * also disables the menu, and starts StartLearn on a background thread. StartLearn sends HTTP
 * commands to enter learning mode and then fetch the learned data, and writes each outcome into
 * the selected row and the overlay through Invoke. It then calls ExitLearningMode, which can
 * resend the exit command once before it hides the overlay and re-enables the menu. The fields
 * learnData, exitCount and sleepTime carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Drawing;
using System.Data;
using System.Management;
using System.Media;
using System.Reflection;
using System.Security.Cryptography;
using System.Linq;
using System.Drawing.Printing;
using System.Net.Sockets;
using NLog;
using System.Collections;
using System.Resources;
using DataBase_Generator;



namespace Database_Generator //0.98
{
    public partial class SerialControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 啟動紅外線學習模式
        /// r5
        /// </summary>
        public void StartLearn()
        {
            // The row index is read once, so every later update goes to this row even if the
            // selection changes during the long wait for IR data.
            int learnIndex = dataGridView.CurrentCell.RowIndex;
            // Every command in the session, including the exit commands, goes to this one URL.
            string httpURL = GlobalHelper.GetHttpOrHttps() + GlobalHelper.IRLEARN_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalWeb;
            IDictionary<string, string> dict = new Dictionary<string, string>();
            // Step one asks the device to enter learning mode. The wait passed to SendCmd is the
            // tout value plus 2, the same pattern as the later calls.
            dict.Add("cmd", IRLearningHelper.INTO_LEARNING_CMD);
            dict.Add("tout", "2");
            dict.Add("min", "5");
            string result = GlobalHelper.SendCmd(httpURL, dict, 4);
            // Each check uses Contains, so the order of tests decides the branch. The success
            // marker is tested first, then the failure, timeout, unrecognized and empty-data
            // markers, and any other reply ends in the connection-failed branch.
            if (result.Contains(IRLearningHelper.responseSuccess))
            {
                if (result.Contains(IRLearningHelper.INTO_LEARNING_SUCCESS))
                {
                    //set feedback window UI
                    this.Invoke(new MethodInvoker(() => _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNING_INSTRUCTION_2))));
                    // The dictionary is reused for step two. It must be cleared first because
                    // Dictionary.Add throws on a key that already exists.
                    dict.Clear();
                    dict.Add("cmd", IRLearningHelper.LEARNING_DATA_CMD);
                    dict.Add("tout", GlobalHelper.IR_Timeout.ToString());
                    dict.Add("min", "6");
                    // Step two waits for the learned data. Its wait is IR_Timeout + 2, so it grows
                    // with the configured IR timeout.
                    result = GlobalHelper.SendCmd(httpURL, dict, GlobalHelper.IR_Timeout + 2);
                    if (result.Contains(IRLearningHelper.responseSuccess))
                    {
                        if (result.Contains(IRLearningHelper.LEARNING_DATA_SUCCESS))
                        {
                            // Strips the success marker and the fixed data prefix, and Replace
                            // removes every occurrence of each. For example, a reply made of the
                            // marker followed by "Data=B0 05 00 26 26 AA BB" leaves "AA BB" in the
                            // shared learnData field.
                            learnData = result.Replace(IRLearningHelper.responseSuccess, "")
                                           .Replace("Data=B0 05 00 26 26 ", "");
                            this.Invoke(new MethodInvoker(() =>
                            {
                                //set feedback window UI
                                _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNED_SUCCESS));
                                dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.LEARNED);
                                // The command cell gets learnData passed through GetShootingData,
                                // not the raw reply.
                                dataGridView.Rows[learnIndex].Cells["action_cmd"].Value = GlobalHelper.GetShootingData(learnData);
                                // SetTestButtonMode is called with true only on this success path.
                                SetTestButtonMode(learnIndex, true);
                            }));
                            // The worker thread sleeps for sleepTime so the overlay text stays
                            // readable before the next message replaces it. The UI thread is not
                            // blocked.
                            System.Threading.Thread.Sleep(sleepTime);
                        }
                        else if (result.Contains(IRLearningHelper.ACK_FAIL))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                //set feedback window UI
                                _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.LEARN_IR_FAILED));
                                dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                            }));
                            System.Threading.Thread.Sleep(sleepTime);
                        }
                        else
                        {
                            // A reply with the success marker but no known result code only marks
                            // the row as failed. It leaves the overlay text as it was and skips
                            // the pause.
                            this.Invoke(new MethodInvoker(() => dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED)));
                        }
                    }
                    else if (result.Contains(IRLearningHelper.responseFail))
                    {
                        //set feedback window UI
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // These branches map the data step's failure replies to the same texts
                            // and codes (01 to 03) as the first step uses, so the user sees one
                            // code per failure kind whichever step failed.
                            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_2) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01));
                            dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                        }));
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                    else if (result.Contains(IRLearningHelper.responseTimeOut))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //set feedback window UI
                            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECTION_TIMED_OUT_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02));
                            dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                        }));
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                    else if (result.Contains(IRLearningHelper.responseUnrecognized))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //set feedback window UI
                            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.SET_IR_PORT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03));
                            // Only the unrecognized reply writes UNRECOGNIZED into the status
                            // cell. Every other failure writes FAILED.
                            dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.UNRECOGNIZED);
                        }));
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                    else if (result.Contains(IRLearningHelper.responseNullRawData))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //set feedback window UI
                            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_RAW_DATA_EMPTY) + "\r\n");
                            dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                        }));
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //set feedback window UI
                            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECT_CONTROLLER_FAILED));
                            dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                        }));
                        System.Threading.Thread.Sleep(sleepTime);
                    }
                }
                else if (result.Contains(IRLearningHelper.ACK_FAIL))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //set feedback window UI
                        _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.LEARN_IR_FAILED));
                        dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                    }));
                    System.Threading.Thread.Sleep(sleepTime);
                }
                else
                {
                    // Same as the data step: an unknown reply after success only sets FAILED, with
                    // no message and no pause.
                    this.Invoke(new MethodInvoker(() => dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED)));
                }
            }
            else if (result.Contains(IRLearningHelper.responseFail))
            {
                //set feedback window UI
                this.Invoke(new MethodInvoker(() =>
                {
                    // This chain repeats the data step's error mapping for failures of the
                    // enter-learning command itself.
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_2) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_01));
                    dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                }));
                System.Threading.Thread.Sleep(sleepTime);
            }
            else if (result.Contains(IRLearningHelper.responseTimeOut))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    //set feedback window UI
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECTION_TIMED_OUT_RETRY) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_02));
                    dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                }));
                System.Threading.Thread.Sleep(sleepTime);
            }
            else if (result.Contains(IRLearningHelper.responseUnrecognized))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    //set feedback window UI
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.SET_IR_PORT) + "\r\n" + lang.GetString(English_Mapping_Table.CODE_03));
                    dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.UNRECOGNIZED);
                }));
                System.Threading.Thread.Sleep(sleepTime);
            }
            else if (result.Contains(IRLearningHelper.responseNullRawData))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    //set feedback window UI
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_RAW_DATA_EMPTY) + "\r\n");
                    dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                }));
                System.Threading.Thread.Sleep(sleepTime);
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    //set feedback window UI
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECT_CONTROLLER_FAILED));
                    dataGridView.Rows[learnIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                }));
                System.Threading.Thread.Sleep(sleepTime);
            }

            // Every branch above falls through to this point, so the wait message is always shown
            // and the exit command is always sent, whatever the outcome.
            this.Invoke(new MethodInvoker(() =>
            {
                //set feedback window UI
                _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.LEARNING_MODE_WAIT_MESSAGE));
            }));
            System.Threading.Thread.Sleep(sleepTime);

            // exitCount is set to 1 so that ExitLearningMode may resend its command exactly once.
            exitCount = 1;
            ExitLearningMode(httpURL, 2);
        }

        /// <summary>
        /// 退出紅外線學習模式
        /// r5
        /// </summary>
        /// <param name="httpURL"></param>
        public void ExitLearningMode(string httpURL, int tout)
        {
            //退出學習模式
            string exitResult = string.Empty;
            IDictionary<string, string> dict = new Dictionary<string, string>();
            dict.Clear();
            // The exit command uses the tout value from the caller: 2 on the first attempt and 5
            // on the retry.
            dict.Add("cmd", IRLearningHelper.EXIT_LEARNING_CMD);
            dict.Add("tout", tout.ToString());
            dict.Add("min", "5");
            // The wait is tout + 2, which gives 4 on the first attempt and 7 on the retry.
            exitResult = GlobalHelper.SendCmd(httpURL, dict, tout + 2);
            if (exitResult.Contains(IRLearningHelper.responseSuccess))
            {
                // A retry happens when the success marker arrives without the exit confirmation.
                // For example, with exitCount at 1 it becomes 2 and the method calls itself with
                // tout 5. The nested call sees 2 and does not retry again.
                if (!exitResult.Contains(IRLearningHelper.EXIT_LEARNING_SUCCESS) && exitCount <= 1)
                {
                    exitCount += 1;
                    ExitLearningMode(httpURL, 5);
                }
            }
            else
            {
                // A reply without the success marker gets the same single retry.
                if (exitCount <= 1)
                {
                    exitCount += 1;
                    ExitLearningMode(httpURL, 5);
                }
            }
            // This runs after any nested retry has returned. With a retry, the nested call hides
            // the overlay and re-enables the menu first, and this call then does the same again.
            this.Invoke(new MethodInvoker(() => {
                _cmd.HideOpaqueLayer();
                menuStatusEvent(true);
            }));
        }

        /// <summary>
        /// 顯示文字訊息
        /// r5
        /// </summary>
        /// <param name="titleText"></param>
        /// <param name="waitingText"></param>
        public void ShowIRWaiting(string titleText, string waitingText)
        {
            // The menu stays disabled until ExitLearningMode calls menuStatusEvent(true).
            menuStatusEvent(false);
            // The overlay covers parant at its current width and height and uses the
            // replaceControl display variant.
            _cmd.ShowOpaqueLayer(parant, 0xC8, parant.Width, parant.Height, GlobalHelper.showControl.replaceControl);
            // The waiting mode is set before the title and text, and TranslateUI runs last.
            _cmd.m_OpaqueLayer.replaceCtrl.SetIRWaitingMode();
            _cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(titleText);
            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(waitingText);
            _cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
        }

        /// <summary>
        /// 顯示紅外線學習提示視窗
        /// </summary>
        public void ShowIRLearningTip()
        {
            IRTip tip = new IRTip();
            // ShowDialog blocks until the tip is closed, so the overlay and learning start only
            // after the user dismisses it.
            tip.ShowDialog();
            ShowIRWaiting(lang.GetString(English_Mapping_Table.IR_LEARNING), lang.GetString(English_Mapping_Table.ENTER_IR_LEARNING));
            // StartLearn runs off the UI thread because its HTTP waits and sleeps are long. As a
            // background thread, it does not keep the process alive on exit.
            Thread t = new Thread(StartLearn);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// send range, feedback 顯示資訊
        /// r5.1
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isWait"></param>
        public void ShowReturnMessage(string msg, bool isWait, GlobalHelper.showControl showMode)
        {
            // Invoke marshals onto the UI thread, so worker threads can call this. Any showMode
            // other than sendRange or getFeedback is ignored.
            this.Invoke(new MethodInvoker(() => {
                if (showMode == GlobalHelper.showControl.sendRange)
                      { srF.AddReturnMessage(msg, isWait); }
                else if (showMode == GlobalHelper.showControl.getFeedback)
                      { feedback.AddReturnMessage(msg, isWait); }
            }));
        }

        /// <summary>
        /// 設定send成功或失敗(文字顏色 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isSend"></param>
        public void SetSendMode(int rowIndex,bool isSend)
        {
            // The default is the sent state. For example, isSend false switches to dark grey and
            // status "0", while true keeps green and "1".
            Color dataColor = Color.FromArgb(0xFF, 0x33, 0x99, 0x00);
            string status = "1";
            if (isSend == false)
            {
                dataColor = Color.FromArgb(0xFF, 0x33, 0x33, 0x33);
                status = "0";
            }
            // The same color is applied to the name, command, type and return-message cells, so
            // the whole row reads as one state.
            dataGridView.Rows[rowIndex].Cells["action_name"].Style.ForeColor = dataColor;           //Action Name
            dataGridView.Rows[rowIndex].Cells["action_cmd"].Style.ForeColor = dataColor;            //Action cmd
            dataGridView.Rows[rowIndex].Cells["action_type"].Style.ForeColor = dataColor;           //Studio Cmd
            dataGridView.Rows[rowIndex].Cells["ReturnMsgNameList"].Style.ForeColor = dataColor;     //Return Command
            // Here the status cell holds "1" or "0", while the learning code writes localized text
            // into the same column.
            dataGridView.Rows[rowIndex].Cells["status"].Value = status;                                                         //status(文字顏色
        }
    }
}
