/*
 * Handles editing and testing of the command grid. It checks each edited cell, sends one command
 * or several from the grid, and runs IR learning and IR transmit tests against a controller found
 * by IP. CellBeginEdit saves the old name and command into shared fields. CellEndEdit then sets
 * flags such as isCmdInvalid, isSame and isNameEmpty instead of showing errors itself.
 * TurnToInvalidCmd and the click handler read those flags later, warn the user and put focus back
 * on the bad cell. IR tests run on background threads and change the UI only through Invoke, and
 * each one hides the waiting overlay when it ends.
 */
using Database_Generator.DataModel;
using Database_Generator.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Database_Generator.Helper;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        
        #region Test IR function

        /// <summary>
        /// Runs on the background thread started by the testIR click. It reads irTestData, which
        /// that click handler sets before starting the thread. The response text is sorted only by
        /// Contains checks, tried in the order written. So a reply that contains responseSuccess is
        /// handled as success even if it also contains other markers. Most branches Sleep for
        /// sleepTime after setting their message, so the message stays on the overlay before the
        /// final Invoke hides it.
        /// </summary>
        public void StartShooting()
        {
            // The row index is read once at the start, so every later status write goes to the row
            // that was current when the test began.
            int rowIndex = dataGridView.CurrentCell.RowIndex;
            //Raw data/Manual
            string cmd = irTestData;
            // All spaces are removed before the repeat step, so the data sent has no spaces
            // however the cell stored them.
            cmd = cmd.Replace(" ", "");
            // What is sent is the result of GetShootingDataByRepeateTime on the stripped data, not
            // the stripped data itself.
            string repeatCmd = GetShootingDataByRepeateTime(cmd);

            // The URL is built from the scheme helper, the IR test controller IP, the test port
            // and the protocol path. The click handler only starts this thread after
            // IRTEST_VK2100IP is non-empty.
            string ipUrl = GlobalHelper.GetHttpOrHttps() + GlobalHelper.IRTEST_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalWeb;
            IDictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("cmd", repeatCmd);
            dic.Add("tout", "4");
            dic.Add("min", "5");
            dic.Add("port", GlobalHelper.irTestPort);
            // The reply is only matched by substring below. A reply that fits none of the markers,
            // including an empty one, ends in the final else branch.
            string shootingT = GlobalHelper.SendCmd(ipUrl, dic, 5);

            // Inside the success branch, the status becomes TESTED only when SHOOTING_DATA_SUCCESS
            // is also present. An ACK_FAIL reply reports error code 01, and any other success
            // reply just marks the row failed.
            if (shootingT.Contains(IRLearningHelper.responseSuccess))
            {
                if (shootingT.Contains(IRLearningHelper.SHOOTING_DATA_SUCCESS))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.DATA_TRANSMIT_SUCCESS));
                        dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TESTED);
                    }));
                    // The Sleep runs on the worker thread, so the grid stays responsive while the
                    // message is shown.
                    Thread.Sleep(sleepTime);
                }
                else if (shootingT.Contains(IRLearningHelper.ACK_FAIL))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_2) +
                        "\r\n" + lang.GetString(English_Mapping_Table.CODE_01));
                        dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TEST_FAILED);
                    }));
                    Thread.Sleep(sleepTime);
                }
                else
                {
                    // This branch sets no overlay text and does not sleep, so the overlay closes
                    // straight away with only the failed status shown.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TEST_FAILED);
                    }));
                }
            }
            else if (shootingT.Contains(IRLearningHelper.responseFail))
            {
                // A responseFail reply gets the same message and CODE_01 as the ACK_FAIL case
                // above.
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_LEARNING_ERROR_2) +
                        "\r\n" + lang.GetString(English_Mapping_Table.CODE_01));
                    dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TEST_FAILED);
                }));
                Thread.Sleep(sleepTime);
            }
            else if (shootingT.Contains(IRLearningHelper.responseTimeOut))
            {
                // A timeout asks the user to retry and appends CODE_02.
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECTION_TIMED_OUT_RETRY) +
                    "\r\n" + lang.GetString(English_Mapping_Table.CODE_02));
                    dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TEST_FAILED);
                }));
                Thread.Sleep(sleepTime);
            }
            else if (shootingT.Contains(IRLearningHelper.responseUnrecognized))
            {
                // An unrecognized reply sets the status to UNRECOGNIZED rather than TEST_FAILED,
                // and shows the set-mode message with CODE_03.
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.SET_MODE_TO_IR) +
                    "\r\n" + lang.GetString(English_Mapping_Table.CODE_03));
                    dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.UNRECOGNIZED);
                }));
                Thread.Sleep(sleepTime);
            }
            else if (shootingT.Contains(IRLearningHelper.responseNullRawData))
            {
                // Empty raw data uses the plain FAILED status instead of TEST_FAILED.
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.IR_RAW_DATA_EMPTY) + "\r\n");
                    dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.FAILED);
                }));
                Thread.Sleep(sleepTime);
            }
            else
            {
                // This is the fallback for any other reply, reported as a failure to connect to
                // the controller.
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(English_Mapping_Table.CONNECT_CONTROLLER_FAILED));
                    dataGridView.Rows[rowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.TEST_FAILED);
                }));
                Thread.Sleep(sleepTime);
            }
            // Reached after every branch above, so the overlay is hidden and the menus are enabled
            // again whatever the reply was.
            this.Invoke(new MethodInvoker(() =>
            {
                _cmd.HideOpaqueLayer();
                menuStatusEvent(true);
            }));
        }

        #endregion

        #region Test command function

        /// <summary>
        /// row display 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public bool CheckRowIsVisible(int rowIndex)
        {
            // Works out the visible window from the scroll offset and the grid height, assuming
            // every row has the template height. Example: Height 180, header 24 and row height 22
            // give 156/22 = 7 with remainder 2, so displayCount is 8. With offset 44, firstRow is
            // 2, so rows 2 to 9 count as visible and row 10 does not.
            int displayCount;
            int firstRow;
            int rowHeight = dataGridView.RowTemplate.Height;
            firstRow = dataGridView.VerticalScrollingOffset / rowHeight;
            displayCount = ((dataGridView.Height - dataGridView.ColumnHeadersHeight) / rowHeight);
            // A partly shown row at the bottom counts as visible.
            if ((dataGridView.Height - dataGridView.ColumnHeadersHeight) % rowHeight > 0)
            {
                displayCount++;
            }
            // A row above firstRow, or at or past firstRow + displayCount, is reported as hidden.
            if (rowIndex - firstRow < 0 || rowIndex - firstRow >= displayCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the state before an edit so CellEndEdit can compare against it. Editing
        /// action_type first disables labelMenu and labelEnter, then enables them again in the
        /// third block. So only name and return-list edits leave those labels disabled.
        /// </summary>
        private void DataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == dataGridView.Columns["action_name"].Index
                || e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index
                || e.ColumnIndex == dataGridView.Columns["action_type"].Index)
            {
                labelMenu.Enabled = false;
                labelEnter.Enabled = false;
            }
            if (dataGridView.RowCount > 0 && e.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                // currName is compared at the IR rename check in CellEndEdit. The three flags are
                // reset here, at the start of each name edit.
                currName = dataGridView.CurrentCell.FormattedValue.ToString().Trim();
                isSame = false;
                isNameEmpty = false;
                isEndEdit = false;

                // lastName is only filled when it is null. CellEndEdit sets it back to null, so it
                // holds the value from the first BeginEdit of an edit cycle.
                if (lastName == null)
                {
                    lastName = currName;
                }
            }
            // currCommand is compared in CellEndEdit to decide whether the row's send state must
            // be reset after a command change.
            if (dataGridView.RowCount > 0
                && (e.ColumnIndex == dataGridView.Columns["action_cmd"].Index
                || e.ColumnIndex == dataGridView.Columns["action_type"].Index))
            {
                isCmdInvalid = false;
                isEndEdit = false;

                currCommand = dataGridView.CurrentCell.FormattedValue.ToString().Trim();
                lastText = dataGridView.CurrentCell.FormattedValue.ToString().Trim();
                labelMenu.Enabled = true;
                labelEnter.Enabled = true;
                // lastCommand follows the same fill-once rule as lastName.
                if (lastCommand == null)
                {
                    lastCommand = currCommand;
                }
            }
        }

        /// <summary>
        /// Checks the finished edit and records the outcome in fields rather than warning at once:
        /// isNameEmpty, isSame, isCmdInvalid and errorMsg. Early returns for an empty name or an
        /// invalid command skip the later steps, including the NEW-to-MODIFIED state change at the
        /// end. Most checks are skipped while isInDeleteMode is set.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridView.Columns["action_name"].Index
                || e.ColumnIndex == dataGridView.Columns["action_cmd"].Index
                || e.ColumnIndex == dataGridView.Columns["action_type"].Index)
            {
                // isEndEdit tells TurnToInvalidCmd that the edit has already ended, so it does not
                // call EndEdit a second time.
                isEndEdit = true;
            }
            // currindex is used by CheckSameName to skip the row's own name, and by
            // TurnToInvalidCmd to return focus to this row.
            currindex = dataGridView.CurrentCell.RowIndex;

            if (e.ColumnIndex == dataGridView.Columns["action_name"].Index
                || e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index)
            {
                labelMenu.Enabled = true;
                labelEnter.Enabled = true;
            }

            if (e.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                //delete function no needto check null and same name and action_name error.
                if (!isInDeleteMode && (dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim() == ""))
                {
                    // An empty name is only flagged here. The handler returns before any command
                    // checks or the Modified update.
                    isNameEmpty = true;
                    return;
                }

                // For Ethernet over HTTP(S), every '*' is removed from the stored name. The
                // placeholder check below is not run for that protocol.
                if (EditControl.Protocol.Equals("HTTP(S)") && controlID.Equals("Ethernet"))
                {
                    string enteredText = dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim();
                    int star_count = GlobalHelper.GetAppearTimes(enteredText, "[\\*]");
                    if (star_count > 0)
                    {
                        dataGridView.CurrentCell.Value = enteredText.Replace("*", "");
                    }
                }
                // The duplicate-name scan only runs when there is more than one row.
                if (dataGridView.RowCount > 1 && !isInDeleteMode)
                {
                    CheckSameName();
                }

                if (!isNameEmpty && !isSame && !isInDeleteMode)
                {
                    if (controlID == "Ethernet" && EditControl.Protocol.Equals("WEBSOCKET"))
                    {

                          // For WebSocket, the command is taken from the model in the action_cmd
                          // cell's Tag, and the check is skipped when the Tag is null.
                          WebSocketCmdModel webSocketModel = (WebSocketCmdModel)(dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Tag);
                          if (webSocketModel != null)
                          {
                              DoDropMenuMapping(dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim(),
                                                             webSocketModel.cmd, e.RowIndex);
                          }

                    }
                    else if (controlID == "Serial" || (controlID == "Ethernet" && (!EditControl.Protocol.Equals("HTTP(S)"))))
                    {
                         // This covers Serial and the remaining Ethernet protocols. WebSocket is
                         // already handled above and HTTP(S) is excluded here.
                         DoDropMenuMapping(dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim(),
                                     dataGridView.Rows[e.RowIndex].Cells["action_cmd"].EditedFormattedValue.ToString().Trim(), e.RowIndex);
                    }
                }
            }

            // Renaming an IR row, when more than one row exists, sets isEdit. currName is the
            // value saved at BeginEdit.
            if (!isInDeleteMode && controlID == "IR"
                   && dataGridView.RowCount > 1
                    && e.ColumnIndex == dataGridView.Columns["action_name"].Index
                    && currName != dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim())
            {
                //renew Test state.
                isEdit = true;
            }

            string errorMsg = string.Empty;
            // The text checked is the edited cell's text for whichever column was edited. For
            // WebSocket rows, the Tag model's cmd replaces it.
            string cmdText = dataGridView.CurrentCell.EditedFormattedValue.ToString();

            if (controlID == "Ethernet" && EditControl.Protocol.Equals("WEBSOCKET"))
            {
                WebSocketCmdModel webSocketModel = (WebSocketCmdModel)(dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Tag);
                if (webSocketModel != null)
                    cmdText = webSocketModel.cmd;
            }

            // isCmdValid runs on every end of edit, but its result only matters when the
            // action_cmd column was edited.
            bool isValid = isCmdValid(cmdText, ref errorMsg, false);

            if (!isInDeleteMode && e.ColumnIndex == dataGridView.Columns["action_cmd"].Index
                && !isValid)
            {
                // The message goes into the errorMsg field, and TurnToInvalidCmd shows it on the
                // next check.
                this.errorMsg = errorMsg;
                isCmdInvalid = true;
                return;
            }

            if (!isInDeleteMode && e.ColumnIndex == dataGridView.Columns["action_cmd"].Index
                && isValid)
            {
                // When the command text differs from the value saved at BeginEdit, the row's send
                // mode is reset to false.
                if (!currCommand.Equals(dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim()))
                {
                    SetSendMode(currindex, false);
                }
                // The placeholder check runs again with the row's stored name against the new
                // command.
                DoDropMenuMapping(dataGridView.Rows[e.RowIndex].Cells["action_name"].Value.ToString().Trim(),
                                     dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim(), e.RowIndex);
            }
            if (!isInDeleteMode && controlID == "IR" && e.ColumnIndex == dataGridView.Columns["action_type"].Index)
            {
                // The IR test button is disabled first. It is enabled again only after the hex
                // format check and the Pronto check both pass.
                SetTestButtonMode(e.RowIndex, false);
                if (dataGridView.CurrentCell.EditedFormattedValue.ToString() != "")
                {
                    // The value is respaced by CmdSpace for HEX before it is checked.
                    dataGridView.CurrentCell.Value = FormatUtils.CmdSpace(dataGridView.CurrentCell.EditedFormattedValue.ToString(), "HEX");
                    if (!Helper.FormatUtils.IsCmdValid(dataGridView.CurrentCell.EditedFormattedValue.ToString(), "HEX", ref errorMsg))
                    {
                        this.errorMsg = errorMsg;
                        isCmdInvalid = true;
                        return;
                    }

                    // checkProntoFormat returning anything but 0 is treated as a Pronto format
                    // error.
                    int prontoIndex = checkProntoFormat(dataGridView.CurrentCell.EditedFormattedValue.ToString());
                    if (prontoIndex != 0)
                    {
                        this.errorMsg = lang.GetString(English_Mapping_Table.PRONTO_CODE_FORMAT_ERROR);
                        isCmdInvalid = true;
                        return;
                    }

                    dataGridView.Rows[e.RowIndex].Cells["status"].Value = lang.GetString(English_Mapping_Table.LEARNED);
                    SetTestButtonMode(e.RowIndex, true);
                }
                else
                {
                    // A cleared action_type also clears the status, and the test button stays
                    // disabled.
                    dataGridView.Rows[e.RowIndex].Cells["status"].Value = "";
                }
                // action_cmd receives a copy of the edited text with all spaces removed. It is
                // only reached when the checks above did not return.
                dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Value = dataGridView.CurrentCell.EditedFormattedValue.ToString().Replace(" ", "");
            }
            // The open test-command window is refreshed only when the row has no error tooltip and
            // a form named TestCommandForm is still open.
            if (String.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells["errorImage"].ToolTipText) && m_testCommandForm != null && Application.OpenForms["TestCommandForm"] != null)
            {
                m_testCommandForm.RefreshTestCommandPanel(dataGridView.Rows[e.RowIndex].Cells["action_name"].Value.ToString().Trim(),
                                                       dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Value.ToString().Trim(), GetMode(),
                                                       controlID == "Ethernet" && EditControl.Protocol == "HTTP(S)", m_cfgModel, controlID, dataGridView.Rows[e.RowIndex].Cells["ReturnMsgNameList"].FormattedValue.ToString().Trim(),
                                                       dataGridView.Rows[e.RowIndex].Cells["return_message"].FormattedValue.ToString().Trim());
            }
            // Clearing these lets the next BeginEdit save fresh values.
            lastName = null;
            lastCommand = null;
            COLUMN_STATE state = (COLUMN_STATE)dataGridView.Rows[e.RowIndex].Cells["Modified"].Value;
            // Only a NEW row is moved to MODIFIED; rows in any other state keep it.
            if (state == COLUMN_STATE.NEW)
            {
                dataGridView.Rows[e.RowIndex].Cells["Modified"].Value = COLUMN_STATE.MODIFIED;
            }
        }

        /// <summary>
        /// Compares the '*' count in the name with the number of bracket pairs plus parenthesis
        /// pairs found outside quoted text in the command. Example: a name with 2 stars against a
        /// command with 1 pair gives 2 != 1, so the row is marked. The error tooltip set here is
        /// what the Send click and the test-window refresh treat as "row has an error".
        /// </summary>
        public void DoDropMenuMapping(string name, string cmd, int rowIndex)
        {
            //正则去除引号中的数据
            string cmdStr = GlobalHelper.ExtractTextOutsideQuotes(cmd);
            int intRightCount = GlobalHelper.CountBracketPairs(cmdStr);
            intRightCount += GlobalHelper.CountParenthesesPairs(cmdStr);
            int count = GlobalHelper.GetAppearTimes(name, "[\\*]");
            
            if (count != intRightCount)
            {
                // On a mismatch, the cell shows Resources.no_response with a format tooltip. A
                // match puts back Resources.errorImage and clears the tooltip, and an empty
                // tooltip means no error to the other handlers.
                dataGridView.Rows[rowIndex].Cells["errorImage"].Value = Resources.no_response;
                dataGridView.Rows[rowIndex].Cells["errorImage"].ToolTipText = lang.GetString(English_Mapping_Table.FORMAT_ERROR_2);  
                return;
            }
            dataGridView.Rows[rowIndex].Cells["errorImage"].Value = Resources.errorImage;
            dataGridView.Rows[rowIndex].Cells["errorImage"].ToolTipText = "";
        }

        /// <summary>
        /// check same name
        /// </summary>
        public void CheckSameName()
        {
            // Each other row's stored name is compared to the edited text, trimmed and
            // case-sensitive. isSame is only ever set to true here; CellBeginEdit resets it.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if (i != currindex && dataGridView.Rows[i].Cells["action_name"].Value.ToString().Trim() == dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim())
                {
                    isSame = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Called with mode true from the click handler, which skips EndEdit. Otherwise, if the
        /// edit has not ended yet, EndEdit is forced so CellEndEdit runs and can set isCmdInvalid.
        /// When that flag is set, it is cleared, the row is scrolled into view, the warning is
        /// shown, and editing reopens on action_type for IR or action_cmd otherwise. Returns true
        /// so the caller stops.
        /// </summary>
        public bool TurnToInvalidCmd(bool mode = false)
        {
            if (!mode && !isEndEdit)
            {
                dataGridView.EndEdit();
            }

            if (isCmdInvalid)
            {
                // The flag is cleared before warning, so one invalid edit produces one warning.
                isCmdInvalid = false;

                if (!CheckRowIsVisible(currindex))
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = currindex;
                }
                GlobalHelper.ShowWarning(errorMsg, "Attention");
                if (controlID == "IR")
                {
                    dataGridView.CurrentCell = dataGridView.Rows[currindex].Cells["action_type"];
                }
                else
                {
                    dataGridView.CurrentCell = dataGridView.Rows[currindex].Cells["action_cmd"];
                }

                // The invalid edited text is written back into the cell, so the user keeps editing
                // what they typed.
                dataGridView.CurrentCell.Value = dataGridView.CurrentCell.EditedFormattedValue;
                dataGridView.BeginEdit(false);
                return true;
            }
            return false;
        }

        #region feedback

        /// <summary>
        /// May be called from a worker thread, so the same three steps run through Invoke when
        /// needed. It enables the menu, applies isSendCommand to the send mode of testRowIndex, and
        /// hides srF.
        /// </summary>
        public void ExitSend()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    menuStatusEvent(true);
                    SetSendMode(testRowIndex, isSendCommand);
                    srF.Hide();
                }));
            }
            else
            {
                menuStatusEvent(true);
                SetSendMode(testRowIndex, isSendCommand);
                srF.Hide();
            }
        }

        /// <summary>
        /// Handles feedback.continueEvent, which StartGetFeedback subscribes. When isSend is false,
        /// sending stops through ExitSend. With isOne, a single command is taken from the static
        /// testCmd of SendRangeForm or FeedBackForm according to showMode; any other mode leaves it
        /// empty. Otherwise every command runs through StartAllTest on a worker thread.
        /// </summary>
        public void StartTestOneOrAllCommand(bool isSend, bool isOne, bool isContinue,
                                             GlobalHelper.showControl showMode)
        {
            if (isSend)
            {
                if (isOne)
                {
                    // cmd is read before the thread starts, so the thread sends the value present
                    // at this moment.
                    string cmd = string.Empty;
                    if (showMode == GlobalHelper.showControl.sendRange)
                    {
                        cmd = SendRangeForm.testCmd;
                    }
                    else if (showMode == GlobalHelper.showControl.getFeedback)
                    {
                        cmd = FeedBackForm.testCmd;
                    }
                    Thread thread = new Thread(() =>
                    {
                        StartOneTest(cmd, true, showMode);

                    });
                    // Background threads do not keep the application running when it closes.
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    // A fresh run clears pause and starts from index 0. With isContinue, sending
                    // resumes from the current currSendIndex.
                    if (!isContinue)
                    {
                        isPause = false;
                        currSendIndex = 0;
                    }
                    Thread thread = new Thread(() =>
                    {
                        StartAllTest(showMode);
                    });
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            else
            {
                isSendCommand = false;
                ExitSend();
            }
        }

        /// <summary>
        /// Disables the menu and shows the same feedback instance, filled with the current row's
        /// return message list.
        /// </summary>
        public void StartGetFeedback(FeedBackForm.DialogMode dialogMode)
        {
            menuStatusEvent(false);
            // Handlers are attached only once. Attaching them again on every call would run
            // StartTestOneOrAllCommand several times per event.
            if (!isCreateFeedbackForm)
            {
                feedback.continueEvent += StartTestOneOrAllCommand;
                feedback.showenable += EnableGridEditing;
                isCreateFeedbackForm = true;
            }
            feedback.Hide();
            feedback.Show();
            feedback.ShowFeedBackForm(dialogMode, dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["ReturnMsgNameList"].FormattedValue.ToString().Trim());
            feedback.TranslateUI();
        }

        public void StartSelectRange(SendRangeForm.DialogMode dialogMode,
                                    int showMode, string testCmd, bool isOne)
        {
           // The action name comes from testRowIndex, while the list values come from the current
           // cell's row. The Send click sets testRowIndex to that same row just before calling
           // this.
           string testAction = dataGridView.Rows[testRowIndex].Cells["action_name"].Value.ToString().Trim();
           
           // A new TestCommandForm is created on each call and replaces m_testCommandForm. The
           // refresh in CellEndEdit reaches only the latest one.
           m_testCommandForm = new Database_Generator.TestCommandSendForm.TestCommandForm(testAction, testCmd, GetMode(),
                                                     controlID == "Ethernet" && EditControl.Protocol == "HTTP(S)", m_cfgModel, controlID, dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["ReturnMsgNameList"].FormattedValue.ToString().Trim(),
                                                     dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].FormattedValue.ToString().Trim(), (MessageListObject)dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].Tag);

            m_testCommandForm.saveEvent += SaveMessageListObj;
            m_testCommandForm.Show();
        }
        #endregion

        /// <summary>
        /// Any click does nothing when categoryEvent returns true or the grid is empty. Next, a
        /// pending invalid command or duplicate name is reported and blocks everything else. Only
        /// after that is the click dispatched by column: header sort, HTTP/WebSocket editor, Send,
        /// IR learn, IR test, or custom feedback.
        /// </summary>
        private void DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (categoryEvent())
            {
                return;
            }

            setTitleEvent();

            if (dataGridView.RowCount == 0)
            {
                return;
            }

            // Both checks receive true. For TurnToInvalidCmd, true means EndEdit is not forced
            // from inside the click.
            if (TurnToInvalidCmd(true) || IsSameName(true))
            {
                return;
            }

            //sort book by name
            if (e.RowIndex == -1 && e.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                // upOrDown is passed by reference, so the helper can update the sort direction
                // kept between clicks.
                GlobalHelper.OrderFunctionList(dataGridView, ref upOrDown);
            }

            if (e.RowIndex != -1 && e.ColumnIndex == dataGridView.Columns["editHTTPCmd"].Index)
            {
                if (EditControl.Protocol.Equals("HTTP(S)", StringComparison.OrdinalIgnoreCase))
                {
                    editHTTPCmd_Click();
                }
                
                if (EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                {
                    editWebSocketCmd_Click();
                }
            }

            if (e.RowIndex != -1 && e.ColumnIndex == dataGridView.Columns["Send"].Index)
            {
                // A row whose error tooltip is set cannot be sent; the tooltip text is shown
                // instead.
                if (!String.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells["errorImage"].ToolTipText))
                {
                    GlobalHelper.ShowMessageBox(dataGridView.Rows[e.RowIndex].Cells["errorImage"].ToolTipText);
                    return;
                }
                // testRowIndex is the row that ExitSend and StartSelectRange later use.
                testRowIndex = dataGridView.CurrentCell.RowIndex;

                // HTTP(S) and WebSocket rows keep their command in the cell Tag, while other rows
                // keep it in the cell text. Either one being empty stops the send.
                if ((EditControl.Protocol.Equals("HTTP(S)") || EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                    && controlID == "Ethernet")
                {
                    if (dataGridView.Rows[testRowIndex].Cells["action_cmd"].Tag == null)
                    {
                        GlobalHelper.ShowMessageBox(lang.GetString(English_Mapping_Table.NO_CMD_ENTERED));
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(dataGridView.Rows[testRowIndex].Cells["action_cmd"].FormattedValue.ToString()))
                    {
                        GlobalHelper.ShowMessageBox(lang.GetString(English_Mapping_Table.NO_CMD_ENTERED));
                        return;
                    }
                }
                //serial not connected controller with ip,scan controller first.
                if (controlID == "Serial" && string.IsNullOrEmpty(GlobalHelper.SERIAL_VK2100IP))
                {
                    using (ScanController scan = new ScanController())
                    {
                        scan.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                        if (EditControl.m_serialCfg.duplexMode.Equals("rs232") && EditControl.m_serialCfg.flowControl.Equals("n"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.RS232;
                        } else {
                            scan.PortMode = ScanController.ShowPortMode.RS485;
                        }
                        scan.ShowDialog();
                    }
                }

                // The Ethernet scan port mode follows the protocol, and any protocol not listed
                // falls back to TCP.
                if (controlID == "Ethernet" && string.IsNullOrEmpty(GlobalHelper.ETHERNET_VK2100IP))
                {
                    using (ScanController scan = new ScanController())
                    {
                        scan.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                        if (EditControl.Protocol.Equals("TELNET"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.TELNET;
                        }
                        else if (EditControl.Protocol.Equals("PJLINK"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.PJLINK;
                        }
                        else if (EditControl.Protocol.Equals("ONVIF"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.ONVIF;
                        }
                        else if (EditControl.Protocol.Equals("UDP"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.UDP;
                        }
                        else if (EditControl.Protocol.Equals("HTTP(S)"))
                        {
                            scan.PortMode = ScanController.ShowPortMode.HTTP;
                        }
                        else if (EditControl.Protocol.Equals("WEBSOCKET",StringComparison.OrdinalIgnoreCase))
                        {
                            scan.PortMode = ScanController.ShowPortMode.WEBSOCKET;
                        }
                        else
                        {
                            scan.PortMode = ScanController.ShowPortMode.TCP;
                        }
                        scan.ShowDialog();
                    }
                }

                

                // The send goes on only if either controller IP is now set; a cancelled scan
                // leaves both empty and ends here.
                if (!string.IsNullOrEmpty(GlobalHelper.SERIAL_VK2100IP) || !string.IsNullOrEmpty(GlobalHelper.ETHERNET_VK2100IP))
                {

                    // When DownFW is set, a version warning with a link is shown. Both IPs are
                    // cleared so the next click starts a new scan.
                    if (DownFW)
                    {
                        GlobalHelper.ShowLinkWarning(lang.GetString(English_Mapping_Table.CONTROLLER_IMCOMPATIBLE_WARNING), FormStartPosition.CenterScreen,
                                            IRLearningHelper.FWVersionLink);
                        GlobalHelper.SERIAL_VK2100IP = "";
                        GlobalHelper.ETHERNET_VK2100IP = "";
                        return;
                    }

                    if (controlID == "Ethernet")
                    {
                        // After getLANTestDataEvent runs, an empty EditControl.Port stops the test
                        // with a prompt.
                        getLANTestDataEvent();
                        if (string.IsNullOrEmpty(EditControl.Port))
                        {
                            GlobalHelper.ShowMessageBox(lang.GetString(English_Mapping_Table.ETHERNET_TEST_PORT_PROMPT));
                            return;
                        }
                    }


                    if (EditControl.Protocol.Equals("HTTP(S)") && controlID == "Ethernet")
                    {
                        // The HTTP model is built from the row's Tag and serialised by
                        // toJsonString("$http") into testCmd before the test window opens.
                        HTTPConfigData cmdModel = new HTTPConfigData((HTTPConfigData)dataGridView.Rows[testRowIndex].Cells["action_cmd"].Tag);
                        if (cmdModel == null)
                        {
                            cmdModel = new HTTPConfigData();
                        }
                        // GlobalHelper.arrayList is cleared before each test window opens.
                        GlobalHelper.arrayList.Clear();

                        int showMode = 0;
                        if (e.ColumnIndex == dataGridView.Columns["Send"].Index)
                        {
                            testCmd = cmdModel.toJsonString("$http");
                            StartSelectRange(SendRangeForm.DialogMode.SelectRange, showMode, testCmd, false);
                        }
                    }
                    else if (EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase) && controlID == "Ethernet")
                    {
                        // WebSocket rows pass the model's cmd straight to the test window.
                        WebSocketCmdModel cmdModel = new WebSocketCmdModel((WebSocketCmdModel)dataGridView.Rows[testRowIndex].Cells["action_cmd"].Tag);
                        if (cmdModel == null)
                        {
                            cmdModel = new WebSocketCmdModel();
                        }
                        GlobalHelper.arrayList.Clear();

                        int showMode = 0;
                        if (e.ColumnIndex == dataGridView.Columns["Send"].Index)
                        {
                            StartSelectRange(SendRangeForm.DialogMode.SelectRange, showMode, cmdModel.cmd, false);
                        }

                    }
                    else
                    {
                        // Plain commands are trimmed, and in HEX mode ClearSpace removes spaces
                        // before sending.
                        testCmd = dataGridView.Rows[testRowIndex].Cells["action_cmd"].Value.ToString().Trim();

                        if (GetMode() == "HEX")
                        {
                            testCmd = ClearSpace(testCmd);
                        }

                        if (e.ColumnIndex == dataGridView.Columns["Send"].Index || e.ColumnIndex == dataGridView.Columns["GetBtn"].Index)
                        {
                            StartSelectRange(SendRangeForm.DialogMode.SelectRange, 0, testCmd, false);
                        }
                    }
                }
            }
            else if (e.ColumnIndex == dataGridView.Columns["btnLearn"].Index && e.RowIndex != -1)
            {
                var cell = dataGridView.Rows[e.RowIndex].Cells["btnLearn"] as DataGridViewDisableButtonCell;

                // Only an enabled learn button acts. A missing learn IP triggers an IP-only scan,
                // and learning starts only if an IP was then found.
                if (cell.Enabled)
                {
                    if (string.IsNullOrEmpty(GlobalHelper.IRLEARN_VK2100IP))
                    {
                        using (ScanController scanController = new ScanController())
                        {
                            scanController.ShowMode = ScanController.ScanControllerMode.OnlyShowIP;
                            scanController.ShowDialog();
                        }
                    }

                    if (!string.IsNullOrEmpty(GlobalHelper.IRLEARN_VK2100IP))
                    {
                        isEdit = true;
                        // When IsShowIRTipForm is set, the tip is shown and learning is not
                        // started on this click.
                        if (GlobalHelper.IsShowIRTipForm)
                        {
                            ShowIRLearningTip();
                            return;
                        }
                        ShowIRWaiting(lang.GetString(English_Mapping_Table.IR_LEARNING), lang.GetString(English_Mapping_Table.ENTER_IR_LEARNING));
                        // StartLearn runs on a background thread while the waiting overlay shows.
                        Thread learn = new Thread(StartLearn);
                        learn.IsBackground = true;
                        learn.Start();
                    }
                }
            }
            else if (controlID == "IR" && e.ColumnIndex == dataGridView.Columns["testIR"].Index && e.RowIndex != -1)
            {
                var cell = (DataGridViewDisableButtonCell)dataGridView.Rows[e.RowIndex].Cells["testIR"];
                // IR transmit needs the IR test controller IP, and a scan in IR port mode is
                // offered when it is empty.
                if (cell.Enabled)
                {
                    if (string.IsNullOrEmpty(GlobalHelper.IRTEST_VK2100IP))
                    {
                        using (ScanController scanController = new ScanController())
                        {
                            scanController.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                            scanController.PortMode = ScanController.ShowPortMode.IR;
                            scanController.ShowDialog();
                        }
                    }

                    if (!string.IsNullOrEmpty(GlobalHelper.IRTEST_VK2100IP))
                    {
                        // Manual-mode rows hold Pronto code, which is converted before sending.
                        // Other modes send the cell text unchanged.
                        if (dataGridView.Rows[e.RowIndex].Cells["action_type"].Tag.ToString() == IR_LEARN_MODE_MANUAL)
                        {
                            string learnCmd = dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Value.ToString();
                            int capacity = learnCmd.Length;
                            StringBuilder sb = new StringBuilder(capacity);
                            // The first try uses a buffer as long as the input. When the result is
                            // PRONTO_BUFFER_LEN_INSUFFICIENT, capacity comes back by ref and the
                            // conversion is tried once more with that size. Example: input length
                            // 40 gives capacity 40; if 120 comes back, the retry uses 120.
                            // Anything but success on the retry is a format error.
                            int result = convertToDrarotec(learnCmd, sb, ref capacity);
                            if (result == PRONTO_CONVERT_FAIL)
                            {
                                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.PRONTO_CODE_FORMAT_ERROR), "Attention");
                                return;
                            }
                            else if (result == PRONTO_BUFFER_LEN_INSUFFICIENT)
                            {
                                sb = new StringBuilder(capacity);
                                if (convertToDrarotec(learnCmd, sb, ref capacity) != PRONTO_CONVERT_SUCCESS)
                                {
                                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.PRONTO_CODE_FORMAT_ERROR), "Attention");
                                    return;
                                }
                            }
                            // irTestData must be set before the StartShooting thread starts,
                            // because that thread reads it.
                            irTestData = sb.ToString();
                        }
                        else
                        {
                            irTestData = dataGridView.Rows[e.RowIndex].Cells["action_cmd"].Value.ToString();
                        }
                        ShowIRWaiting(lang.GetString(English_Mapping_Table.IR_TRANSMITTING), lang.GetString(English_Mapping_Table.TESTING_IR_DATA));
                        Thread learn = new Thread(StartShooting);
                        learn.IsBackground = true;
                        learn.Start();
                    }
                }
            }
            else if (e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index)
            {
                // For Serial and Ethernet controls, a click on the return message list column
                // opens the custom feedback editor.
                if (controlID == "Serial" || controlID == "Ethernet")
                {
                    if (e.ColumnIndex == dataGridView.Columns["action_name"].Index
                        || e.ColumnIndex == dataGridView.Columns["action_cmd"].Index)
                    {
                        dataGridView.BeginEdit(true);
                    }
                    if (e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index)
                    {
                        CustomFeedback();
                    }
                }
                else if (e.ColumnIndex == dataGridView.Columns["action_name"].Index)
                {
                    dataGridView.BeginEdit(true);
                }

            }
        }

        /// <summary>
        /// Strips parentheses and adds the number of '[' characters to total. Example:
        /// "A[1-3]B[x,y]" adds 2. When at least one '[' is found, the command is also passed to
        /// GetDropMenuRange in the current mode.
        /// </summary>
        private void updateDropMenuList(string cmd, ref int total)
        {
            cmd = cmd.Replace("(", "");
            cmd = cmd.Replace(")", "");
            int bracket = GlobalHelper.GetAppearTimes(cmd, "[\\[]");
            if (bracket > 0)
            {
                Database_Generator.TestCommandSendForm.SendFormParsingUtils parsingUtils = new Database_Generator.TestCommandSendForm.SendFormParsingUtils();
                List<string> columnWidth = null;
                parsingUtils.GetDropMenuRange(cmd, GetMode(), ref columnWidth, false);
            }
            total += bracket;
        }

        #endregion    

    }
}
