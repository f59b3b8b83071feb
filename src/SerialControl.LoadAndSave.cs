/*
 * Loads stored action rows into the grid, detects whether the user changed them, and writes them
 * back one row at a time through AddToMyDataDao. controlID selects the behaviour: "Serial" and
 * "IR" have their own branches, and any other value is handled as the LAN/Ethernet grid. For
 * Ethernet, EditControl.Protocol can switch to HTTP(S) or WebSocket handling, which keeps a
 * structured command object in the action_cmd cell's Tag. DataGridLoadData sets the shared state:
 * the preSerial/preIR/preLAN snapshot used by IsDataGridEdit, and currentMaxSerialNumber, which
 * the two save methods then increase. On save, ParseActionCmd pulls each "(...)" and "[...]"
 * placeholder out of a command into the actionCfg and actionPar lists via GetCmdData.
 */
using DataBase_Generator;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using Database_Generator.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        /// <summary>
        /// Rows are appended, not cleared. The per-row cell writes in the IR branch and the
        /// SetTestButtonMode/SetSendMode/DoDropMenuMapping calls use the table index i, so they
        /// match the added row only while the grid starts empty.
        /// </summary>
        public void DataGridLoadData(DataTable table)
        {
            // Any controlID other than "Serial" or "IR" stores its snapshot in preLAN.
            if (controlID == "Serial")
            {
                // The snapshot is the same DataTable object, not a copy. The "<br>" conversion
                // done further down therefore also changes what IsDataGridEdit compares against.
                preSerial = table;
            }
            else if(controlID == "IR")
            {
                preIR = table;
            }
            else
            {
                preLAN = table;
            }

            // 資料庫中舊資料的sn可能是多個，要找出來最大值，並保存起來
            // 這樣，若舊資料要修改時，已知最大值，就不用再去計算

            for (int i = 0; i < table.Rows.Count;i++)
            {
                // misc holds the serialized MessageListObject; the row's serial number is read
                // from it.
                string actionCmd = table.Rows[i]["action_cmd"].ToString();
                string misc = table.Rows[i]["misc"].ToString();
                bool needSerialNumber = false;
                MessageListObject mlObject;
                if (!String.IsNullOrEmpty(misc))
                {
                    // Worked example: stored rows with serial numbers 3, 7 and 5 leave
                    // currentMaxSerialNumber at 7, so the next row numbered on save gets 8.
                    mlObject = MessageListObject.Create(misc);
                    if (mlObject.actionInfo.serialNumber > currentMaxSerialNumber)
                    {
                        currentMaxSerialNumber = mlObject.actionInfo.serialNumber;
                    }
                }
                else
                {
                    // A row without misc gets an empty object. It is flagged NEED_SERIAL_NUMBER so
                    // SaveSerialData/SaveIRData give it a fresh number.
                    mlObject = new MessageListObject();
                    needSerialNumber = true;
                }

                if (controlID == "IR")
                {
                    // The LEARNED label appears only when the row actually has a command.
                    string res = string.IsNullOrEmpty(actionCmd) ? "" : lang.GetString(English_Mapping_Table.LEARNED);
                    // Any action_type other than IR_LEARN_MODE_MANUAL counts as learned, including
                    // an empty value.
                    bool isLearnedIR = table.Rows[i]["action_type"].ToString() != IR_LEARN_MODE_MANUAL;
                    // Values are positional. The third cell shows "IR" for learned codes, or the
                    // spaced hex form for manual ones. The raw command, with CR and LF removed,
                    // goes into the next cell.
                    dataGridView.Rows.Add(null, table.Rows[i]["action_name"].ToString(), isLearnedIR ? "IR" : FormatUtils.CmdSpace(actionCmd.Replace("\r", "").Replace("\n", ""), "HEX"), actionCmd.Replace("\r", "").Replace("\n", ""), res);
                    // SaveIRData reads this Tag back as led_type, so every IR row needs it set.
                    dataGridView.Rows[i].Cells["action_type"].Tag = isLearnedIR ? IR_LEARN_MODE_AUTO : IR_LEARN_MODE_MANUAL;
                    // Learned codes cannot be edited by hand; only manual hex rows are editable.
                    dataGridView.Rows[i].Cells["action_type"].ReadOnly = isLearnedIR;
                    // Both save methods read the MessageListObject from this Tag to build misc.
                    dataGridView.Rows[i].Cells["return_message"].Tag = mlObject;
                    dataGridView.Rows[i].Cells["Modified"].Value = needSerialNumber ? SerialControl.COLUMN_STATE.NEED_SERIAL_NUMBER : SerialControl.COLUMN_STATE.LOADED;
                    DataGridViewDisableButtonCell cell =
                                   dataGridView.Rows[i].Cells["btnLearn"] as
                                   DataGridViewDisableButtonCell;
                    // The learn button is usable only on learned rows.
                    cell.Enabled = isLearnedIR;
                    cell.TextFont = new Font("Microsoft Sans Serif", 9);
                    // A row with no command has nothing to send, so its test button is switched
                    // off.
                    if (String.IsNullOrEmpty(actionCmd)) {
                        SetTestButtonMode(i,false);
                    }
                }
                else
                {
                    // The line breaks are converted in the source table itself, so the snapshot
                    // and the grid both hold "\r\n" text.
                    table.Rows[i]["return_message"] = table.Rows[i]["return_message"].ToString().Replace("<br>", "\r\n");
                    // The protocol name is matched exactly for "HTTP(S)" and ignoring case for
                    // "WEBSOCKET".
                    if (controlID == "Ethernet" && (EditControl.Protocol == "HTTP(S)" || EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase)))
                    {
                        
                        // The action_cmd cell's text is left blank here; the real command lives in
                        // the Tag object set below.
                        int index = dataGridView.Rows.Add(null, table.Rows[i]["action_name"].ToString(), "", "", table.Rows[i]["tested"].ToString(), null, null , "Edit", table.Rows[i]["return_message"].ToString());
                        if (EditControl.Protocol == "HTTP(S)")
                        {
                            // The Tag object is what parseHttpCmd and SaveSerialData read, not the
                            // cell text.
                            HTTPConfigData httpData = HTTPConfigData.create(actionCmd);
                            dataGridView.Rows[index].Cells["action_cmd"].Tag = httpData;
                            // Each HTTP part (uri, param, header, body) is mapped on its own, with
                            // the command part paired to the matching name part.
                            DoDropMenuMapping(httpData.action_name.uri, httpData.action_cmd.command.uri, i);
                            DoDropMenuMapping(httpData.action_name.param, httpData.action_cmd.command.param, i);
                            DoDropMenuMapping(httpData.action_name.header, httpData.action_cmd.command.header, i);
                            // When JSON formatting is applied, the body is not mapped. This
                            // matches ParseActionCmd, which then leaves square brackets in the
                            // body alone.
                            if (!httpData.action_cmd.setting.applyJsonFormat)
                            {
                                DoDropMenuMapping(httpData.action_name.body, httpData.action_cmd.command.body, i);
                            }
                        }
                        else
                        {
                            // For WebSocket, the raw command is wrapped in a model. SaveSerialData
                            // later reads wscModel.cmd instead of the cell.
                            WebSocketCmdModel wscModel = new WebSocketCmdModel();
                            wscModel.cmd = actionCmd;
                            dataGridView.Rows[index].Cells["action_cmd"].Tag = wscModel;
                            DoDropMenuMapping(table.Rows[i]["action_name"].ToString(), actionCmd, i);
                        }
                        dataGridView.Rows[index].Cells["return_message"].Value = table.Rows[i]["return_message"].ToString();
                        dataGridView.Rows[index].Cells["return_message"].Tag = mlObject;
                        // This replaces the literal "Edit" passed to Rows.Add with the localized
                        // text.
                        dataGridView.Rows[index].Cells["ReturnMsgNameList"].Value = lang.GetString(DataBase_Generator.English_Mapping_Table.EDIT);
                        dataGridView.Rows[index].Cells["Modified"].Value = needSerialNumber ? SerialControl.COLUMN_STATE.NEED_SERIAL_NUMBER : SerialControl.COLUMN_STATE.LOADED;
                    }
                    else
                    {
                        // Serial and other LAN protocols fill the cells by column name rather than
                        // by position.
                        int index = dataGridView.Rows.Add();
                        dataGridView.Rows[index].Cells["action_name"].Value = table.Rows[i]["action_name"].ToString();
                        dataGridView.Rows[index].Cells["status"].Value = table.Rows[i]["tested"].ToString();
                        dataGridView.Rows[index].Cells["action_cmd"].Value = actionCmd;
                        dataGridView.Rows[index].Cells["ReturnMsgNameList"].Value = lang.GetString(DataBase_Generator.English_Mapping_Table.EDIT);
                        dataGridView.Rows[index].Cells["return_message"].Value = table.Rows[i]["return_message"].ToString();
                        dataGridView.Rows[index].Cells["return_message"].Tag = mlObject;
                        DoDropMenuMapping(table.Rows[i]["action_name"].ToString(), actionCmd, i);
                        dataGridView.Rows[index].Cells["Modified"].Value = needSerialNumber ? SerialControl.COLUMN_STATE.NEED_SERIAL_NUMBER : SerialControl.COLUMN_STATE.LOADED;
                    }

                    // Only a stored "tested" value of exactly "1" puts the row into send mode.
                    if (table.Rows[i]["tested"].ToString().Equals("1"))
                    {
                        SetSendMode(i,true);
                    }
                }
            }

            // The quick-mode label is only ever enabled here, never disabled.
            if (controlID == "IR")
            {
                if (table.Rows.Count > 0)
                {
                    labelQuickMode.Enabled = true;
                } 
            }

            // DisplayedRowCount(false) counts only fully visible rows, so even a partly cut-off
            // last row sets margin to 17.
            if (dataGridView.DisplayedRowCount(false) == dataGridView.RowCount)
            {
                margin = 0;
            }
            else
            {
                margin = 17;
            }
        }

        /// <summary>
        /// Reports whether the grid differs from the snapshot taken in DataGridLoadData. A count
        /// mismatch means changed. Otherwise rows are compared pairwise by position, with both
        /// sides trimmed, so whitespace at the ends is ignored.
        /// </summary>
        public bool IsDataGridEdit()
        {
            DataTable preData = new DataTable();
            if (controlID == "Serial")
            {
                preData = preSerial;
            }
            else if(controlID == "IR")
            {
                preData = preIR;
            }
            else
            {
                preData = preLAN;
            }
            
            // Two empty sets count as unchanged, even before the per-row loop.
            if (preData.Rows.Count == 0 && dataGridView.RowCount == 0)
            {
                return false;
            }

            if (preData.Rows.Count != dataGridView.RowCount)
            {
                return true;
            }

            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                // EditedFormattedValue includes text still being typed in the active cell, so
                // uncommitted edits are detected too.
                string strActionName = dataGridView.Rows[i].Cells["action_name"].EditedFormattedValue.ToString().Trim();
                string strActionCmd = string.Empty;
                // HTTP 要做例外處理
                if (controlID == "Ethernet" && EditControl.Protocol == "HTTP(S)")
                {
                    string strCfg="";
                    string strPar="";
                    // Only the rebuilt command string is compared; strCfg and strPar are filled
                    // but not used.
                    strActionCmd=parseHttpCmd(i, ref strCfg, ref strPar);
                }
                else
                {
                    strActionCmd = dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString().Trim();
                }
                if (controlID == "IR")
                {
                    // IR rows compare only name and command, since IR has no return message or
                    // tested status of its own.
                    if (!strActionName.Equals(preData.Rows[i]["action_name"].ToString().Trim())
                    || !strActionCmd.Equals(preData.Rows[i]["action_cmd"].ToString().Trim()))
                    {
                        return true;
                    }
                }
                else
                {
                    string strReturnMsg = dataGridView.Rows[i].Cells["return_message"].EditedFormattedValue.ToString().Trim();
                    string strStatus = dataGridView.Rows[i].Cells["status"].EditedFormattedValue.ToString().Trim();

                    // For Serial/LAN, the return message and tested status also count. The
                    // snapshot's return message already has "<br>" turned into "\r\n".
                    if (!strActionName.Equals(preData.Rows[i]["action_name"].ToString().Trim())
                    || !strActionCmd.Equals(preData.Rows[i]["action_cmd"].ToString().Trim())
                    || !strReturnMsg.Equals(preData.Rows[i]["return_message"].ToString().Trim())
                    || !strStatus.Equals(preData.Rows[i]["tested"].ToString().Trim()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /**
         * 由於 datagrid 的 action_cmd 非 action_cmd 本身，與檢查是否為原來有變更的方式不同，必須提取實際 action_cmd 的值才行
         **/
        private string parseHttpCmd(int i,ref string actionCfg,ref string actionPar)
        {
            // Rebuilds the command string the way SaveSerialData stores it, so the comparison in
            // IsDataGridEdit is like for like.
            string cmd;
            // Works on a copy, so the row's own command is left as it is for a later save.
            HTTPConfigData rowData = (HTTPConfigData) dataGridView.Rows[i].Cells["action_cmd"].Tag;
            HTTPConfigData httpData = rowData == null ? new HTTPConfigData() : new HTTPConfigData(rowData);
            // When the content type is "application/json", ParseActionCmd skips square brackets in
            // all four parts, not only the body.
            bool isJsonFormat = false;
            if (httpData.action_cmd.setting.contenttype == "application/json")
            {
                isJsonFormat = true;
            }

            // Empty parts are skipped. Non-empty ones append to the same actionCfg/actionPar in
            // the fixed order uri, param, header, body.
            if (httpData.action_cmd.command.uri.Length > 0)
            {
                httpData.action_cmd.command.uri = ParseActionCmd(i, httpData.action_cmd.command.uri, ref actionCfg, ref actionPar, isJsonFormat);
            }
            if (httpData.action_cmd.command.param.Length > 0)
            {
                httpData.action_cmd.command.param = ParseActionCmd(i, httpData.action_cmd.command.param, ref actionCfg, ref actionPar, isJsonFormat);
            }
            if (httpData.action_cmd.command.header.Length > 0)
            {
                httpData.action_cmd.command.header = ParseActionCmd(i, httpData.action_cmd.command.header, ref actionCfg, ref actionPar, isJsonFormat);
            }
            if (httpData.action_cmd.command.body.Length > 0)
            {
                httpData.action_cmd.command.body = ParseActionCmd(i, httpData.action_cmd.command.body, ref actionCfg, ref actionPar, isJsonFormat);
            }
            // The "$http" argument matches the save path's serialization.
            cmd = httpData.toJsonString("$http");
            return cmd;
        }

        /// <summary>
        /// Replaces the grid with name-only rows from a default table. No snapshot is stored and no
        /// Modified state, Tag or misc is set.
        /// </summary>
        public void LoadDefaultAction(DataTable table)
        {
            dataGridView.Rows.Clear();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                dataGridView.Rows.Add(null, table.Rows[i]["action_name"].ToString(), "", "", "");
                // Default rows have no command yet, so their test buttons start disabled.
                SetTestButtonMode(i, false);
            }

            if (table.Rows.Count > 0)
            {
                labelQuickMode.Enabled = true;
            }
            else
            {
                labelQuickMode.Enabled = false;
            }
        }

        /// <summary>
        /// Turns one placeholder into a pair {actionCfg, actionPar}. "(...)" gives "0,0~0" and the
        /// text itself. "[...]" is split on commas: a numeric range as the first item makes a
        /// compare entry "-[rest]", and one as the last item makes "+[rest]". Any other first
        /// character returns two empty strings. menu must be non-empty, or Substring throws.
        /// </summary>
        public string[] GetCmdData(string menu)
        {
            string actionCfg = string.Empty;
            string actionPar = string.Empty;
            bool isCompare = false;
            if (menu.Substring(0, 1).Equals("["))
            {
                // The slice between the first '[' and the first ']' becomes ss; it stays empty if
                // the bracket is empty or reversed.
                int startIndex = GlobalHelper.FindPos(menu, '[')[0] + 1;
                int endIndex = GlobalHelper.FindPos(menu, ']')[0];

                string ss = "";
                if (startIndex != -1 && endIndex != -1 && endIndex > startIndex)
                {
                    ss = menu.Substring(startIndex, endIndex - startIndex);
                }

                string[] strs = ss.Split(',');

                // Worked example in ASCII mode, taking IsNumType to accept "10-20": "[10-20,a,b]"
                // gives strMin "10" and strMax "20". The config is "2,10~20", and actionPar
                // becomes "-[a,b]". In HEX mode the config is "1,10~20".
                if (IsNumType(strs[0]))
                {
                    isCompare = true;
                    int index = strs[0].IndexOf('-');
                    string strMin = string.Empty;
                    string strMax = string.Empty;
                    // A leading '-' is a sign, not the separator, so the search resumes after it.
                    // For "-5-5" this gives strMin "-5" and strMax "5". A lone "-5" becomes both
                    // the minimum and the maximum.
                    if (index == 0)
                    {
                        index = strs[0].IndexOf('-', index + 1);
                        if (index == -1)
                        {
                            float result = 0;
                            bool isFloat = float.TryParse(strs[0], out result);
                            strMin = strs[0];
                            strMax = strs[0];
                        }
                    }
                    if (index != -1)
                    {
                        strMin = strs[0].Substring(0, index);
                        // The maximum is everything after the separator: Length - 1 - index
                        // characters.
                        strMax = strs[0].Substring(index + 1, strs[0].Length - 1 - index);
                    }
                    if (GetMode() == "HEX")
                    {
                        actionCfg = "1," + strMin + "~" + strMax;
                    }
                    else
                    {
                        // With a decimal minimum, the config begins with integer digits "."
                        // fraction digits. For "1.50-9.99" that gives "1.2," followed by
                        // "1.50~9.99".
                        string[] strsMin = strMin.Split('.');
                        if (strsMin.Length == 2)
                        {
                            int interIndex = strsMin[0].Trim('-').Length;
                            int floatIndex = strsMin[1].Length;
                            actionCfg = interIndex.ToString() + "." + floatIndex.ToString() + ",";
                        }
                        else
                        {
                            // Without a decimal point, the digit count is the shorter length of
                            // the two signless bounds. For "5-100" that gives "1,".
                            int intIndex = Math.Min(strMin.Trim('-').Length, strMax.Trim('-').Length);
                            actionCfg = intIndex.ToString() + ",";
                        }

                        decimal minValue = Convert.ToDecimal(strMin);
                        decimal maxValue = Convert.ToDecimal(strMax);

                        actionCfg = actionCfg + minValue.ToString() + "~" + maxValue.ToString();
                    }

                    // actionPar is the rest of the slice after the range, with its leading comma
                    // dropped.
                    actionPar = ss.Substring(strs[0].Length, ss.Length - (strs[0].Length));
                    if (actionPar.Length != 0 && actionPar.Substring(0, 1).Equals(","))
                    {
                        actionPar = actionPar.Substring(1, actionPar.Length - 1);
                    }
                }
                else if (IsNumType(strs[strs.Length - 1]))
                {
                    isCompare = false;
                    int index = strs[strs.Length - 1].IndexOf('-');
                    // Worked example in ASCII mode: "[a,b,01-99]" gives A "01" and B "99". The
                    // config is "2,1~99", because a two-digit value with a leading zero loses that
                    // zero, and actionPar is "+[a,b]".
                    string A = strs[strs.Length - 1].Substring(0, index);
                    string B = strs[strs.Length - 1].Substring(index + 1, strs[strs.Length - 1].Length - 1 - index);
                    if (GetMode() == "HEX")
                    {
                        actionCfg = "1," + A + "~" + B;
                    }
                    else
                    {
                        actionCfg = A.Length.ToString() + ",";
                        if (A.Length == 2 && A.Substring(0,1)=="0")
                        {
                            A = A.Substring(1, 1);
                        }
                        if (B.Length == 2 && B.Substring(0, 1) == "0")
                        {
                            B = B.Substring(1, 1);
                        }
                        actionCfg = actionCfg + A.ToString() + "~" + B.ToString();
                    }

                    // Here actionPar is everything before the trailing range, with its last comma
                    // removed.
                    actionPar = ss.Substring(0, ss.Length - strs[strs.Length - 1].Length);
                    if (actionPar.Length != 0 && actionPar.Substring(actionPar.Length - 1, 1).Equals(","))
                    {
                        actionPar = actionPar.Substring(0, actionPar.Length - 1);
                    }
                }
                else
                {
                    // A bracket with no numeric range keeps its whole content as the parameter and
                    // uses the neutral "0,0~0" config.
                    actionCfg = "0,0~0";
                    actionPar = ss;
                }

                if (isCompare)
                {
                    // The sign prefix marks the kind of entry: "-" when the range came first, "+"
                    // otherwise.
                    actionPar = "-[" + actionPar + "]";
                }
                else
                {
                    actionPar = "+[" + actionPar + "]";
                }

            }
            else if (menu.Substring(0, 1).Equals("("))
            {
                actionCfg = "0,0~0";
                // Parenthesized text is kept whole, brackets included, as the parameter.
                actionPar = menu;
            }

            string[] str = { actionCfg, actionPar };
            return str;
        }

        /// <summary>
        /// Null or empty becomes 0. Any other text must be an integer, or Convert.ToInt32 throws.
        /// </summary>
        public int GetTestedValue(string str)
        {
            int status = 0;
            if (!string.IsNullOrEmpty(str))
            {
                status = Convert.ToInt32(str); 
            }
            return status;
        }

        /// <summary>
        /// Writes every Serial or LAN grid row to T_UARTAction or T_LANAction under the given
        /// index; LAN rows are tagged "tx". Nothing happens for an empty grid. Serial numbers
        /// continue from currentMaxSerialNumber, so DataGridLoadData should run first.
        /// </summary>
        public void SaveSerialData(string index, bool isLAN)
        {
            string tag = string.Empty;

            if (dataGridView.RowCount > 0)
            {
                string gridName = string.Empty;
                if (isLAN)
                {
                    gridName = "T_LANAction";
                    tag = "tx";
                }
                else
                {
                    gridName = "T_UARTAction";
                }
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // The cast needs a COLUMN_STATE in the Modified cell, which the load methods
                    // set.
                    COLUMN_STATE curState = (COLUMN_STATE)dataGridView.Rows[i].Cells["Modified"].Value;
                    string actionName = dataGridView.Rows[i].Cells["action_name"].EditedFormattedValue.ToString().Trim();
                    string actionCmd = dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString().Trim();
                    // 不論原來或新增的資料，在轉跳到各種不同狀態時，需要更新資料 map 起來
                    if (GetMode().Contains("HEX"))
                    {
                        // In HEX mode, spaces are removed before any placeholder parsing.
                        actionCmd = ClearSpace(actionCmd);
                    }

                    // 在存檔前，再複製到 misc，以免編輯時造成shallow copy
                    // 需要先取得資料
                    MessageListObject mlObject = (MessageListObject)dataGridView.Rows[i].Cells["return_message"].Tag;
                    string misc = "";
                    if (mlObject != null)
                    {
                        if (curState == COLUMN_STATE.NEW || curState == COLUMN_STATE.NEED_SERIAL_NUMBER)
                        {
                            // 新增資料或者 serialnumber = -2 的資料，則新 serialnumber = currentMaxSerialNumber+1
                            // 理由：
                            //      1. 新增的，都要重新編碼
                            //      2. 舊的-2，代表是因連動規則在 dropdown menu 插入 dropmenu 選項時所產生，它也需要一個新編碼。
                            // 編碼原則：先把管理視窗中，各kind中目前有許多序號找最大值(在此取 currentMaxSerialNumber )，依序不重複
                            mlObject.actionInfo.serialNumber = ++currentMaxSerialNumber;
                        }
                        

                        // misc is serialized after numbering, so the stored JSON carries the new
                        // serial number.
                        misc = mlObject.toJsonString();
                    }

                    int status = GetTestedValue(dataGridView.Rows[i].Cells["status"].EditedFormattedValue.ToString().Trim());
                    string actionCfg = string.Empty;
                    string actionPar = string.Empty;
                    string actionMisc = string.Empty;
                    if (isLAN && EditControl.Protocol == "HTTP(S)")
                    {
                        // httpData is the row's Tag object itself, so its parts are overwritten
                        // with the parsed "@" form.
                        HTTPConfigData httpData = (HTTPConfigData)dataGridView.Rows[i].Cells["action_cmd"].Tag;
                        if (httpData == null)
                        {
                            httpData = new HTTPConfigData();
                        }
                        // Only the body honours applyJsonFormat; uri, param and header always
                        // parse square brackets.
                        bool isJsonFormat = httpData.action_cmd.setting.applyJsonFormat;
                        if (httpData.action_cmd.command.uri.Length > 0)
                        {
                            httpData.action_cmd.command.uri = ParseActionCmd(i, httpData.action_cmd.command.uri, ref actionCfg, ref actionPar,false);
                        }
                        if (httpData.action_cmd.command.param.Length > 0)
                        {
                            httpData.action_cmd.command.param = ParseActionCmd(i, httpData.action_cmd.command.param, ref actionCfg, ref actionPar,false);
                        }
                        if (httpData.action_cmd.command.header.Length > 0)
                        {
                            httpData.action_cmd.command.header = ParseActionCmd(i, httpData.action_cmd.command.header, ref actionCfg, ref actionPar, false);
                        }
                        if (httpData.action_cmd.command.body.Length > 0)
                        {
                            httpData.action_cmd.command.body = ParseActionCmd(i, httpData.action_cmd.command.body, ref actionCfg, ref actionPar, isJsonFormat);
                        }
                        actionCmd = httpData.toJsonString("$http");
                    }
                    else if (isLAN && EditControl.Protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                    {
                        // A WebSocket row takes its command from the Tag model rather than the
                        // cell text. An empty model is used when no Tag was set.
                        WebSocketCmdModel wscModel = (WebSocketCmdModel)dataGridView.Rows[i].Cells["action_cmd"].Tag ?? new WebSocketCmdModel();
                        actionCmd = ParseActionCmd(i, wscModel.cmd, ref actionCfg, ref actionPar, false);
                    }
                    else
                    {
                        actionCmd = ParseActionCmd(i, actionCmd, ref actionCfg, ref actionPar,false);
                    }
                    // The sequence id is looked up by action name before the row is inserted.
                    int seqid = AddToMyDataDao.SearchActionId(actionName, AccessHelper.connMy);
                    AddToMyDataDao.InsertAction(gridName, index, seqid, actionName, actionCmd, actionCfg, tag, misc, status, actionPar, actionMisc, AccessHelper.connMy,misc);
                }
            }
        }

        /// <summary>
        /// Replaces each placeholder in actionCmd with "@" and appends its config and parameter to
        /// the ref strings. Worked example in HEX mode, taking "1-9" as numeric: "AA(X)BB[1-9]"
        /// returns "AA@BB@", and adds "0,0~0,1,1~9" to actionCfg and "(X),-[]" to actionPar. In
        /// ASCII mode the result is then escape-processed and hex-converted. An empty command is
        /// returned unchanged.
        /// </summary>
        private string ParseActionCmd(int i, string actionCmd, ref string actionCfg, ref string actionPar, bool bApplyJsonFormat)
        {
            if (actionCmd.Length == 0)
            {
                return actionCmd;
            }
            List<int> posStart = GlobalHelper.FindPos(actionCmd, '(');

            // 增加判斷 json 格式時，不判斷 []
            if (!bApplyJsonFormat)
            {
                posStart.AddRange(GlobalHelper.FindPos(actionCmd, '['));
            }
            
            List<int> posEnd = GlobalHelper.FindPos(actionCmd, ')');
            
            // 增加判斷 json 格式時，不判斷 []
            if (!bApplyJsonFormat)
            {
                posEnd.AddRange(GlobalHelper.FindPos(actionCmd, ']'));
            }

            List<int> posTemp = new List<int>();
            List<int> posTemp2 = new List<int>();
            List<int> posTemp1 = new List<int>();

            for (int a = 0; a < posStart.Count; a++)
            {
                // Each opener is paired with the first matching closer at or after it, ")" for "("
                // and "]" for "[". Openers with no closer are dropped.
                int index = actionCmd.IndexOf(actionCmd[posStart[a]] == '(' ? ')' : ']', posStart[a]);
                if (index == -1)
                {
                    continue;
                }
                posTemp1.Add(index);
                posTemp.Add(posStart[a]);

            }
            // The unsorted copy lets each end be found again after sorting by start. Start
            // positions are unique because a character is either "(" or "[".
            List<int> posOrder = new List<int>(posTemp);
            posTemp.Sort();
            foreach (int item in posTemp)
            {
                int indexTemp2 = posOrder.IndexOf(item);
                posTemp2.Add(posTemp1[indexTemp2]);
            }

            if (posTemp.Count != 0)
            {
                // A comma is added first when earlier calls, such as an earlier HTTP part, already
                // filled these strings.
                if (actionCfg.Length > 0)
                {
                    actionCfg = actionCfg + ",";
                }
                if (actionPar.Length > 0)
                {
                    actionPar = actionPar + ",";
                }

                string actionCmdTemp = actionCmd;
                for (int j = 0; j < posTemp.Count; j++)
                {
                    string str1 = actionCmd.Substring(posTemp[j], posTemp2[j] - posTemp[j] + 1);
                    // Replace swaps every occurrence of the placeholder text. Two identical
                    // placeholders both turn into "@" on the first pass, yet each still adds its
                    // own config entry.
                    actionCmdTemp = actionCmdTemp.Replace(str1, "@");
                    string[] tmpStr = GetCmdData(str1);
                    if (j != posTemp.Count - 1)
                    {
                        actionCfg = actionCfg + tmpStr[0] + ",";
                        actionPar = actionPar + tmpStr[1] + ",";
                    }
                    else
                    {
                        actionCfg = actionCfg + tmpStr[0];
                        actionPar = actionPar + tmpStr[1];
                    }
                }

                // The "true" flag goes to AsciiToHex only when placeholders were replaced, so the
                // "@" markers are handled there.
                if (GetMode().Contains("ASCII"))
                {
                    string StrtTemp = GlobalHelper.AnalyizeZhuanYi(actionCmdTemp.Trim());
                    actionCmd = GlobalHelper.AsciiToHex(StrtTemp,true);
                }
                else
                {
                    actionCmd = actionCmdTemp.Trim();
                }
            }
            else
            {
                if (GetMode().Contains("ASCII"))
                {
                    string strTemp = GlobalHelper.AnalyizeZhuanYi(actionCmd);
                    actionCmd = GlobalHelper.AsciiToHex(strTemp,false);
                }
                else
                {
                    // Non-ASCII commands without placeholders just lose all spaces.
                    actionCmd = actionCmd.Replace(" ", "");
                }
            }
            return actionCmd;
        }

        /// <summary>
        /// Writes each IR row to T_IRAction with the learn mode as the tag, empty config and
        /// parameter, and status 0. Numbering follows the same rule as SaveSerialData and shares
        /// its counter.
        /// </summary>
        public void SaveIRData(string index)
        {
            if (dataGridView.RowCount > 0)
            {
                string tableName = "T_IRAction";
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    COLUMN_STATE curState = (COLUMN_STATE)dataGridView.Rows[i].Cells["Modified"].Value;
                    // 在存檔前，再複製到 misc，以免編輯時造成shallow copy
                    // 需要先取得資料
                    MessageListObject mlObject = (MessageListObject)dataGridView.Rows[i].Cells["return_message"].Tag;
                    string misc = "";
                    if (mlObject != null)
                    {
                        if (curState == COLUMN_STATE.NEW || curState == COLUMN_STATE.NEED_SERIAL_NUMBER)
                        {
                            // 新增資料或者 serialnumber = -2 的資料，則新 serialnumber = currentMaxSerialNumber+1
                            // 理由：
                            //      1. 新增的，都要重新編碼
                            //      2. 舊的-2，代表是因連動規則在 dropdown menu 插入 dropmenu 選項時所產生，它也需要一個新編碼。
                            // 編碼原則：先把管理視窗中，各kind中目前有許多序號找最大值(在此取 currentMaxSerialNumber )，依序不重複
                            mlObject.actionInfo.serialNumber = ++currentMaxSerialNumber;
                        }


                        misc = mlObject.toJsonString();
                    }

                    string actionName = dataGridView.Rows[i].Cells["action_name"].EditedFormattedValue.ToString().Trim();
                    string actionCmd = string.Empty;
                    // The Tag must have been set, which DataGridLoadData does for IR rows.
                    string led_type = dataGridView.Rows[i].Cells["action_type"].Tag.ToString();
                    // A row with an empty command is still saved, with an empty command.
                    if (!string.IsNullOrEmpty(dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString().Trim()))
                    {
                        if (led_type == IR_LEARN_MODE_MANUAL)
                        {
                            actionCmd =  dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString().Trim();
                        }
                        else
                        {
                            // Learned codes are transformed before storage; manual hex text is
                            // stored as typed.
                            actionCmd = GetShootingDataByRepeateTime(dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString().Trim());
                        }
                    }

                    int seqid = AddToMyDataDao.SearchActionId(actionName, AccessHelper.connMy);
                    AddToMyDataDao.InsertAction(tableName, index, seqid, actionName, actionCmd, "",led_type, misc, 0, "", "", AccessHelper.connMy, misc);
                }
            }
        }

        /// <summary>
        /// Resets the grid for a fresh edit: rows cleared, quick mode off, ASCII mode selected and
        /// the Enter label enabled for every controlID. Only IR also gets its own column widths.
        /// </summary>
        public void ControlInit()
        {
            dataGridView.Rows.Clear();
            labelQuickMode.Enabled = false;

            if (controlID == "Serial")
            {
                ChangeToFocusColor("ASCII");
                labelEnter.Enabled = true;
            }
            else if (controlID == "Ethernet")
            {
                ChangeToFocusColor("ASCII");
                labelEnter.Enabled = true;
            }
            else
            {
                ChangeToFocusColor("ASCII");
                labelEnter.Enabled = true;
                // 原預設只有 serial, lan 控制範圍，新增一個 IR 表格，所以調整欄寬
                // IR 中， action_name 調整欄寬為 180, cmd 欄寬 120, test 欄寬 100
                SetIRColumnWidth();
            }
            // upOrDown is passed by reference, so ChangeOrderImage may change it after it is set
            // to 1.
            upOrDown = 1;
            GlobalHelper.ChangeOrderImage(dataGridView, ref upOrDown);
        }

        /// <summary>
        /// Fixed pixel widths for the Serial/LAN layout; SetIRColumnWidth is the IR counterpart.
        /// </summary>
        public void SetSerialColumnWidth()
        {
            dataGridView.Columns["action_name"].Width = 232;
            dataGridView.Columns["action_cmd"].Width = 232;
            dataGridView.Columns["ReturnMsgNameList"].Width = 162;
        }
        public void SetIRColumnWidth()
        {
            dataGridView.Columns["action_name"].Width = 180;
            dataGridView.Columns["action_type"].Width = 120;
            dataGridView.Columns["status"].Width = 100;
        }

        /// <summary>
        /// The two labels swap both image and position. The hex image therefore always sits at x=30
        /// and the ASCII image at x=125; only which one shows as active changes. Unknown modes
        /// leave both untouched.
        /// </summary>
        public void ChangeToFocusColor(string mode)
        {
            switch (mode)
            {
                case "HEX":
                    labelHEX.Image = Resources.btnASCIIDefault;
                    labelASCII.Image = Resources.btnHexActive;
                    labelHEX.Location = new Point(125, 40);
                    labelASCII.Location = new Point(30, 40);
                    break;
                case "ASCII":
                    labelHEX.Image = Resources.btnHexDefault;
                    labelASCII.Image = Resources.btnASCIIActive;
                    labelHEX.Location = new Point(30, 40);
                    labelASCII.Location = new Point(125, 40);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 結合檢查，以避免之前 check 函式未呼叫到的機會
        /// </summary>
        public bool IsDataGridEmpty()
        {
            if (dataGridView.RowCount > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// While editing is allowed, inserts a line ending at the caret of the command cell. PJLINK
        /// (exact-case match) gets CR only; other protocols get CR LF. In ASCII mode it is written
        /// as escape text, in HEX as hex digits.
        /// </summary>
        private void Enter_Click(object sender, EventArgs e)
        {
            if (!isEndEdit)
            {
                setTitleEvent();
                if (controlID == "Ethernet" && EditControl.Protocol.Equals("PJLINK"))
                {
                    if (GetMode() == "ASCII")
                    {
                        ChangeTextBox("\\x0D", false, 0, false);
                    }
                    else
                    {
                        ChangeTextBox("0D", false, 0, false);
                    }
                }
                else
                {
                    if (GetMode() == "ASCII")
                    {
                        ChangeTextBox("\\x0D\\x0A", false, 0, false);
                    }
                    else
                    {
                        ChangeTextBox("0D0A", false, 0, false);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts str at the caret of the action_cmd editor. A cell must be in edit mode with a
        /// TextBox editor, or the cast fails. Any selected text is kept, with str placed before it.
        /// Worked example: "ABCD" with caret 2 and "0D0A" gives "AB0D0ACD" with caret 6. With
        /// isMenu, the caret moves count characters past the old caret instead.
        /// </summary>
        public void ChangeTextBox(string str, bool isMenu, int count, bool isSelectCombo)
        {
            TextBox textBox = (TextBox)dataGridView.EditingControl;

            if (dataGridView.RowCount > 0)
            {
                if (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name.Equals("action_cmd"))
                {
                    if (isSelectCombo)
                    {
                        // For combo selections, the caret is first restored to lastPos, since
                        // focus left the text box.
                        textBox.Select(lastPos, 0);
                    }

                    textBox.Focus();
                    string textTemp;
                    int selectionStart = textBox.SelectionStart;
                    // With the caret at 0, this branch gives the same result as the general one
                    // below.
                    if (selectionStart == 0)
                    {
                        textTemp = str + textBox.Text;
                        textBox.Text = textTemp;
                        if (isMenu)
                        {
                            textBox.Select(count, 0);
                        }
                        else
                        {
                            textBox.Select(selectionStart + str.Length, 0);
                        }
                    }//如果光標的位置等于0   
                    else
                    {
                        textTemp = textBox.Text.Substring(0, selectionStart) + str + textBox.Text.Substring(selectionStart, textBox.Text.Length - selectionStart);
                        textBox.Text = textTemp;
                        if (isMenu)
                        {
                            textBox.Select(selectionStart + count, 0);
                        }
                        else
                        {
                            textBox.Select(selectionStart + str.Length, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only raises isEdit; the flag is read elsewhere in the class.
        /// </summary>
        public void VerifyBtn_Click(object sender, EventArgs e)
        {
            isEdit = true;
        }
    }
}
