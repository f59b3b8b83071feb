/*
 * Checks the command text users type into the action grid and lays out that grid and its toolbar
 * for the control's kind and protocol. On load, fonts are scaled for DPI and tooltips are set.
 * FunctionControlInit then runs before DataGridInit, so the toolbar is placed before the IR grid
 * columns are added. Every checker reads GetMode() to choose HEX or ASCII rules and reports
 * failure by returning false with a localized message written to the ref error argument.
 * ChangeDataGridUI only acts when controlID is "Ethernet"; it may clear commands after a
 * confirmation, then reshapes columns and toolbar rows per protocol.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Database_Generator.Helper;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        #region Private Methods

        #region Event

        /// <summary>
        /// Load handler: scales controls, replaces fonts and colors, sets tooltips, then builds the
        /// toolbar, grid columns and translated texts in that order.
        /// </summary>
        private void SerialControl_Load(object sender, EventArgs e)
        {
            // Runs before the font assignments below, so those explicit fonts are the last ones
            // set on these columns and menu items.
            DpiScaleUtils.AdjustChildCompDpi(this);
            //DataGridView 的字会随着DPI的增大而变小，避免这种情况
            this.action_name.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            // Each base size is divided by Program.DPI; with a factor of 1.25, 9.75 becomes 7.8
            // points, so the cell text keeps the same on-screen size.
            this.action_type.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            this.status.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            this.action_cmd.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            this.editHTTPCmd.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            this.ReturnMsgNameList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            this.return_message.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75 / Program.DPI));
            // The two button columns use a smaller 9-point base, so at a factor of 1.5 they get 6
            // points against 6.5 for the text columns.
            this.btnLearn.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9 / Program.DPI));
            this.Send.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9 / Program.DPI));
            //桌面上下文菜单字体设置太大，超出宽度范围，需要就行调整
            this.NullToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            // Menu items use a 9.5-point base divided by the same factor.
            this.aBellToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.bBackspaceToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.tHorizontalTabToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.nLineFeedToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.vVerticalTabToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.rCarriageReturnToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.eEscapeToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.backslashToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            this.untestToolStripMenuItem.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), FontStyle.Regular);
            // Fixed selection background and text colors, applied to every cell through the grid's
            // default style.
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 133, 193, 47);
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(255, 51, 51, 51);
            SetToolTip();
            
            // Toolbar placement must come first; DataGridInit then adds the IR test column and
            // sets column visibility, and translation runs last over the final set of controls.
            FunctionControlInit();
            DataGridInit();
            TranslateUIMultiLanguage();
        }

        #endregion

        #endregion

        #region Public Methods

        #region Format Check

        /// <summary>
        /// Checks a parameter text and returns true only if every part passes. First it rejects
        /// parentheses, an odd number of double quotes, and texts of exactly two characters. Each
        /// quoted section is then checked as a key or as a value. Quoted contents are emptied and
        /// the outer wrapper is dropped. The rest is split on commas and each piece goes to
        /// TypeKey, TypeASCLim/TypeHexLim, TypeOnlyValue or TypeStr. At most one range piece is
        /// allowed, and only as the first or last piece.
        /// </summary>
        public bool Valid(string text, ref string error)
        {
            //匹配字符串以双引号引起来的部分

            //1." "内部不能为空
            //2." "双引号个数必须成对出现
            string temp = string.Empty;
            // Holds the text between each quote pair, stored with a placeholder so it lines up
            // with the indexes in pos.
            List<string> str = new List<string>();
            string ch1 = string.Empty;
            string ch2 = string.Empty;
            int count = 0;
            // Character positions of parentheses and quotes, taken from the text before any later
            // changes.
            List<int> left = GlobalHelper.FindPos(text, '(');
            List<int> right = GlobalHelper.FindPos(text, ')');
            List<int> pos = GlobalHelper.FindPos(text, '"');
            List<string> list;
            // A two-character text would be nothing but the wrapper characters removed further
            // down, so it is refused here as well.
            if (left.Count != 0 || right.Count != 0 || text.Length == 2)
            {
                error = lang.GetString(English_Mapping_Table.FORMAT_ERROR_1);
                return false;
            }
            //双引号必须成对出现
            if (pos.Count % 2 != 0)
            {
                error = lang.GetString(English_Mapping_Table.PAIR_QUOTE_WARNING);
                return false;
            }
            //双引号之间内容
            for (int i = 0; i < pos.Count; i += 2)
            {
                temp = text.Substring(pos[i] + 1, pos[i + 1] - pos[i] - 1);
                str.Add(temp);
                // The empty placeholder keeps two entries per quote pair, so str[i] in the next
                // loop matches pos[i]: pair k's content sits at index 2k.
                str.Add("");
            }
            for (int i = 0; i < pos.Count; i += 2)
            {
                ch1 = text.Substring(pos[i] - 1, 1);
                // The character right after the closing quote decides the role: '=' makes the
                // quoted text a key (it must be non-empty), anything else makes it a value checked
                // by IsCmdValue.
                ch2 = text.Substring(pos[i + 1] + 1, 1);
                if (ch2.Equals("="))
                {
                    if (!IsCmdKey(str[i], ref error))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!IsCmdValue(str[i], ref error))
                    {
                        return false;
                    }
                }
            }
            //只保留双引号
            for (int i = pos.Count - 1; i > 0; i -= 2)
            {
                // Walks the pairs from the end so earlier positions stay valid while the string
                // shrinks. Example: <"ab"=1> has quotes at 1 and 4, so it becomes <""=1>, keeping
                // the quotes and dropping their contents.
                text = text.Substring(0, pos[i - 1] + 1) + text.Substring(pos[i], text.Length - pos[i]);
            }
            //删除头尾的括号
            text = text.Substring(1, text.Length - 2);
            // With quoted contents already emptied, commas inside quotes can no longer affect the
            // split. Example: <""=1,2-5> is cut to ""=1,2-5 and split into ""=1 and 2-5.
            list = GlobalHelper.SplitByCommaIgnoringQuotes(text);
            for (int i = 0; i < list.Count; i++)
            {
                List<int> eq = GlobalHelper.FindPos(list[i], '=');
                List<int> line = GlobalHelper.FindPos(list[i], '-');
                List<int> double_pos = GlobalHelper.FindPos(list[i], '"');
                // The order of the tests matters: any '=' makes the piece a key/value pair even if
                // it also contains '-' or quotes.
                if (eq.Count != 0)
                {
                    if (!TypeKey(list[i], ref error))
                    {
                        return false;
                    }
                }
                else if (line.Count != 0)
                {
                    // '-' marks a range such as 2-5; ASCII and HEX ranges are parsed by different
                    // helpers.
                    if (GetMode() == "ASCII")
                    {
                        int value = TypeASCLim(list[i], ref error);
                        // TypeASCLim returns an int: 1 counts as a valid range, 3 is a format
                        // error, and any other value lets the piece pass without counting it.
                        if (value == 1)
                        {
                            count++;
                            // A range may only be the first or last piece. Example: in a=1,2-5,b
                            // the range is at index 1 of 3 and is rejected.
                            if (i != 0 && i != list.Count - 1)
                            {
                                error = lang.GetString(English_Mapping_Table.NUMBER_RANGE_WARNING_2);
                                return false;
                            }
                            // count is shared by all pieces, so a second range in the list fails
                            // even when both are at the ends.
                            if (count > 1)
                            {
                                error = lang.GetString(English_Mapping_Table.NUMBER_RANGE_WARNING_1);
                                return false;
                            }
                        }
                        else if (value == 3)
                        {
                            error = lang.GetString(English_Mapping_Table.ASCII_FORMAT_ERROR);
                            return false;
                        }
                    }
                    else
                    {
                        // In HEX mode a true result counts as a range under the same first-or-last
                        // and single-range rules.
                        if (TypeHexLim(list[i], ref error))
                        {
                            count++;
                            if (i != 0 && i != list.Count - 1)
                            {
                                error = lang.GetString(English_Mapping_Table.INVALID_STRING_8);
                                return false;
                            }
                            if (count > 1)
                            {
                                error = lang.GetString(English_Mapping_Table.INVALID_STRING_8);
                                return false;
                            }
                        }
                        else
                        {
                            // A false result from TypeHexLim ends validation with whatever message
                            // that helper wrote into error.
                            return false;
                        }
                    }
                }
                else if (eq.Count == 0 && double_pos.Count != 0)
                {
                    // A piece with quotes but no '=' is a bare quoted value.
                    if (!TypeOnlyValue(list[i], ref error))
                    {
                        return false;
                    }
                }
                else
                {
                    // Pieces with no '=', '-' or quote are plain strings.
                    if (!TypeStr(list[i], ref error))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a quoted key: only an empty key fails, and the message depends on whether the
        /// mode is HEX.
        /// </summary>
        public bool IsCmdKey(string text, ref string error)
        {
            if (text.Length == 0)
            {
                if (GetMode() == "HEX")
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_8);
                }
                else
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a quoted value. In HEX mode it must satisfy IsHexValue; in any other mode it only
        /// has to be non-empty.
        /// </summary>
        public bool IsCmdValue(string text, ref string error)
        {
            if (GetMode() == "HEX")
            {
                if (!IsHexValue(text))
                {
                    error = lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
                    return false;
                }
            }
            else
            {
                if (text.Length == 0)
                {
                    error = lang.GetString(English_Mapping_Table.EMPTY_VALUE_WARNING_1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a HEX range given as two bounds. Each bound must be exactly two hex digits and
        /// the first must be strictly smaller. Example: 0A and 1F give 10 &lt; 31 and pass; FF and
        /// 10 fail; 0A and 0A fail because the bounds are equal.
        /// </summary>
        public bool ValidHexNum(string num1, string num2, ref string error)
        {
            string patten = "^[0-9A-Fa-f]*$";
            int add1;
            int add2;
            // The length check comes first, so a one-digit bound like A reports the length
            // message, not the digit message.
            if (num1.Length != 2 || num2.Length != 2)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_6);
                return false;
            }

            foreach (char item in num1)
            {
                // Each character is matched alone against a pattern that allows only hex digits.
                Match match = Regex.Match(item.ToString(), patten);
                if (!match.Success)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_8);
                    return false;
                }
            }
            foreach (char item in num2)
            {
                Match match = Regex.Match(item.ToString(), patten);
                if (!match.Success)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_8);
                    return false;
                }
            }
            add1 = Convert.ToInt32(num1, 16);
            add2 = Convert.ToInt32(num2, 16);
            // After the checks above, both bounds are two hex digits, so Convert cannot fail here
            // and the values lie between 0 and 255.
            if (add1 >= add2)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_CMD_VALUE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks an ASCII decimal range given as two bounds. Both must be non-empty, at most four
        /// characters and all digits, and the lower bound must be strictly below the upper one. The
        /// last checks compare the GlobalHelper.CountZero results with the lengths to reject some
        /// pairs of bound widths.
        /// </summary>
        public bool ValidAscNum(string num1, string num2, ref string error)
        {
            if (string.IsNullOrEmpty(num1) || string.IsNullOrEmpty(num2))
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                return false;
            }
            // Four characters at most keeps the bounds no larger than 9999 when converted below.
            if (num1.Length > 4 || num2.Length > 4)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_7);
                return false;
            }
            // The first bound may not be longer than the second, so 100 and 20 fail here before
            // any number is compared.
            if (num1.Length > num2.Length)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                return false;
            }
            for (int i = 0; i < num1.Length; i++)
            {
                if (!Char.IsDigit(num1, i))
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                    return false;
                }
            }
            for (int i = 0; i < num2.Length; i++)
            {
                if (!Char.IsDigit(num2, i))
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                    return false;
                }
            }
            // Numeric order is checked after the digit checks: 12 and 12 fail because the bounds
            // are equal, and 5 and 12 go on to the width rules.
            if (Convert.ToInt32(num1) >= Convert.ToInt32(num2))
            {
                error = lang.GetString(English_Mapping_Table.INVALID_CMD_VALUE);
                return false;
            }
            int countA = GlobalHelper.CountZero(num1);
            int countZ = GlobalHelper.CountZero(num2);
            // Fails if the second bound has a higher CountZero result than the first.
            if (countZ > countA)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                return false;
            }
            // A higher CountZero result on the first bound is only allowed when both bounds have
            // the same length.
            if (countA > countZ && num1.Length < num2.Length)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                return false;
            }
            // When both results are 1, the bounds must also have the same length.
            if (countA == 1 && countZ == 1 && num1.Length < num2.Length)
            {
                error = lang.GetString(English_Mapping_Table.INVALID_STRING_9);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a command string. Everything between each [ and ] pair is removed first, keeping
        /// the brackets. HEX mode then needs an even length, each [ at an even index, and only
        /// allowed characters. ASCII mode only rejects '@'. Other modes pass.
        /// </summary>
        public bool ValidCmd(string text, ref string error)
        {
            string temp = string.Empty;
            temp = text;
            List<int> pos = GlobalHelper.FindPos(temp, '[');
            List<int> pos1 = GlobalHelper.FindPos(temp, ']');
            // Pairs the i-th '[' with the i-th ']' and works from the end so earlier indexes stay
            // valid. Example: 01[ab]02 becomes 01[]02.
            for (int i = pos.Count - 1; i >= 0; i--)
            {
                temp = temp.Substring(0, pos[i] + 1) + temp.Substring(pos1[i], temp.Length - pos1[i]);
            }
            if (GetMode() == "HEX")
            {
                // Emptied brackets count as two characters, so 01[]02 has length 6 and passes,
                // while 0[]12 has length 5 and fails.
                if (temp.Length % 2 != 0)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_STRING_6);
                    return false;
                }
                List<int> left = GlobalHelper.FindPos(temp, '[');
                for (int i=0;i<left.Count;i++)
                {
                    // A '[' at an even index starts on a byte boundary: in 01[]02 it sits at index
                    // 2, while in 0[]12 it would sit at index 1.
                    if (left[i] % 2 != 0)
                    {
                        error = lang.GetString(English_Mapping_Table.HEX_FORMAT_WARNING_4);
                        return false;
                    }
                }

                // Inside a character class, \b is a backspace, so the allowed set is hex digits,
                // square brackets, parentheses, backspace and carriage return.
                string patten = "^[0-9A-Fa-f\\[\\]\\b\\r\\(\\)]*$";
                foreach (char item in temp)
                {
                    Match match = Regex.Match(item.ToString(), patten);
                    if (!match.Success)
                    {
                        error = lang.GetString(English_Mapping_Table.HEX_FORMAT_WARNING_2);
                        return false;
                    }
                }
            }
            else if (GetMode() == "ASCII")
            {
                // '@' is refused anywhere in ASCII mode, including text that sat between brackets,
                // since that text was removed above.
                List<int> pos2 = GlobalHelper.FindPos(temp, '@');
                if (pos2.Count != 0)
                {
                    error = lang.GetString(English_Mapping_Table.RESERVED_CHAR_ERROR);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a delimited field after dropping its first and last character. The text must be
        /// at least two characters long, or Substring throws ArgumentOutOfRangeException. ASCII
        /// mode forbids '[', ']' and '"' inside. Every other mode needs hex digits of even length,
        /// and an empty inner text passes both.
        /// </summary>
        public bool ValidMar(string text, ref string error)
        {
            //除去前后字符
            string temp = text.Substring(1, text.Length - 2);
            if (GetMode() == "ASCII")
            {
                //保证其把delimiter中的字符当成字符串，仅ascii模式
                List<int> pos1 = GlobalHelper.FindPos(temp, '[');
                List<int> pos2 = GlobalHelper.FindPos(temp, ']');
                List<int> pos3 = GlobalHelper.FindPos(temp, '"');
                if (pos1.Count != 0 || pos2.Count != 0 || pos3.Count != 0)
                {
                    error = lang.GetString(English_Mapping_Table.TEXT_FIELD_ERROR);
                    return false;
                }
            }
            else
            {
                // Example: a six-character field whose middle is 0A0D passes; a middle of 0A0 or
                // 0G fails with the same message.
                string patten = "^[0-9A-Fa-f]*$";
                foreach (char item in temp)
                {
                    Match match = Regex.Match(item.ToString(), patten);
                    if (!match.Success)
                    {
                        error = lang.GetString(English_Mapping_Table.HEX_FORMAT_WARNING_5);
                        return false;
                    }
                }
                // The length test runs after the character test, so both failures report
                // HEX_FORMAT_WARNING_5.
                if (temp.Length % 2 != 0)
                {
                    error = lang.GetString(English_Mapping_Table.HEX_FORMAT_WARNING_5);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region UI

        /// <summary>
        /// Sets up grid columns by control kind. IR gets an extra test button column and a fixed
        /// set of visible columns; every other kind only gets a narrower error image column, and
        /// their layout is later set by ChangeDataGridUI.
        /// </summary>
        public void DataGridInit()
        {
            // Turning off header visual styles lets the grid's own header styles take effect
            // instead of the system theme.
            dataGridView.EnableHeadersVisualStyles = false;
            
            if (controlID == "IR")
            {
                this.action_type.Resizable = DataGridViewTriState.True;
                // This column is named testIR; SetTestButtonMode looks it up by that name, so it
                // exists only when controlID was "IR" here.
                DataGridViewDisableButtonColumn btnColumn = new DataGridViewDisableButtonColumn();
                btnColumn.HeaderText = "";
                btnColumn.Text = lang.GetString(English_Mapping_Table.TEST);
                btnColumn.Width = 60;
                btnColumn.MinimumWidth = 60;
                btnColumn.Name = "testIR";
                btnColumn.Resizable = DataGridViewTriState.False;
                btnColumn.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9 / Program.DPI));
                // With this false, each button shows its cell value instead of the column's Text.
                btnColumn.UseColumnTextForButtonValue = false;
                dataGridView.Columns.Add(btnColumn);
                this.errorImage.Visible = false;
                this.status.Visible = true;
                this.action_cmd.Visible = false;
                this.action_type.Visible = true;
                this.ReturnMsgNameList.Visible = false;
                this.return_message.Visible = false;
                this.btnLearn.Visible = true;
                this.Send.Visible = false;
                // isInitOK is set in the IR branch here and in the ONVIF and default branches of
                // ChangeDataGridUI.
                isInitOK = true;

            }
            else
            {
                this.errorImage.Width = 25;
            }
        }

        /// <summary>
        /// Applies a protocol to an Ethernet control, returning false only when the user declines
        /// the format change. That early return leaves the column and toolbar layout unchanged.
        /// Stale command models are dropped, column visibility is set per protocol, and the toolbar
        /// and grid are resized. Other control kinds return true with no change.
        /// </summary>
        public bool ChangeDataGridUI(bool ChangeFormat, string protocol)
        {
            if (controlID == "Ethernet")
            {
                if (ChangeFormat && GetMode() == "HEX")
                {
                    labelHEX.Focus();
                    // With no rows or only empty functions, the format switches at once without a
                    // prompt.
                    if (dataGridView.RowCount == 0 || isAllFunctionEmpty())
                    {
                        ChangeStringFormat();
                    }
                    else
                    {
                        MessageControl msg = new MessageControl();
                        msg.MessageInfo = lang.GetString(English_Mapping_Table.REMOVE_DEVICE_PROMPT);
                        msg.TitleInfo = lang.GetString(English_Mapping_Table.ATTENTION);
                        msg.ShowMode = MessageControl.DialogButtons.OKCancel;
                        // On OK, ChangeStringFormat runs before ClearCmd, so the existing commands
                        // are cleared after the switch.
                        if (msg.ShowDialog() == DialogResult.OK)
                        {
                            ChangeStringFormat();
                            ClearCmd();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // A command model made under another protocol fits neither this one's editor nor its save.
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    object model = row.Cells["action_cmd"].Tag;
                    if ((model is HTTPConfigData && !protocol.Equals("HTTP(S)"))
                        || (model is DataModel.WebSocketCmdModel && !protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase)))
                    {
                        // Only the cell Tag is cleared; the row and its other cells stay.
                        row.Cells["action_cmd"].Tag = null;
                    }
                }

                // Each branch sets visibility for its protocol; columns a branch does not mention
                // keep whatever state they had before.
                if (protocol.Equals("ONVIF"))
                {
                    this.errorImage.Visible = true;
                    this.status.Visible = false;
                    this.action_cmd.Visible = true;
                    this.ReturnMsgNameList.Visible = false;
                    this.return_message.Visible = false;
                    this.btnLearn.Visible = false;
                    this.Send.Visible = false;
                    this.action_name.Width = 250;
                    // ONVIF widens the name column and lets the command column fill the remaining
                    // space, with at least 200 pixels.
                    dataGridView.Columns["action_cmd"].MinimumWidth = 200;
                    dataGridView.Columns["action_cmd"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    isInitOK = true;
                    editHTTPCmd.Visible = false;
                    labelText.Visible = true;
                    labelMenu.Visible = true;
                    labelEnter.Visible = true;
                }
                else if (protocol.Equals("HTTP(S)"))
                {
                    // HTTP(S) and WebSocket show the same columns: the HTTP edit column in place
                    // of the plain command column, plus the return message name list and Send.
                    this.errorImage.Visible = true;
                    this.action_cmd.Visible = false;
                    this.editHTTPCmd.Visible = true;
                    this.ReturnMsgNameList.Visible = true;
                    this.Send.Visible = true;
                    labelText.Visible = false;
                    labelMenu.Visible = false;
                    labelEnter.Visible = false;
                }
                else if (protocol.Equals("PCCONTROL"))
                {
                    // PCCONTROL only hides Send and the return message names and leaves every
                    // other column as it was.
                    this.Send.Visible = false;
                    this.ReturnMsgNameList.Visible = false;
                }
                else if (protocol.Equals("WEBSOCKET", StringComparison.OrdinalIgnoreCase))
                {
                    this.errorImage.Visible = true;
                    this.action_cmd.Visible = false;
                    this.editHTTPCmd.Visible = true;
                    this.ReturnMsgNameList.Visible = true;
                    this.Send.Visible = true;
                    labelText.Visible = false;
                    labelMenu.Visible = false;
                    labelEnter.Visible = false;
                }
                else
                {
                    // Every other protocol, such as TCP or UDP, gets the plain command column back
                    // with its auto-size mode reset.
                    this.editHTTPCmd.Visible = false;
                    this.errorImage.Visible = true;
                    this.action_cmd.Visible = true;
                    this.ReturnMsgNameList.Visible = true;
                    this.Send.Visible = true;
                    dataGridView.Columns["action_cmd"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    isInitOK = true;
                    labelText.Visible = true;
                    labelMenu.Visible = true;
                    labelEnter.Visible = true;
                }

                // The resize handler runs before panel1's size is read for the grid width and
                // height below.
                SerialControl_Resize(this, null);
                int width = panel1.Width - 15;
                if (protocol.Equals("TCP")||protocol.Equals("UDP"))
                {
                    //只有TCP和UDP才有ASCII HEX、Ethernet active
                    labelHEX.Visible = true;
                    labelASCII.Visible = true;
                    label.Visible = true;
                    panel2.Size = new Size(panel1.Width, 70);
                    // The toolbar is chained right to left from labelEnter's current X with
                    // 6-pixel gaps. The Text-to-Delete gap is 20 pixels here and 6 in the other
                    // branch.
                    labelMenu.Location = new Point(labelEnter.Location.X - 6 - labelMenu.Width, 40);
                    labelText.Location = new Point(labelMenu.Location.X - 6 - labelText.Width, 40);
                    labelDelete.Location = new Point(labelText.Location.X - 20 - labelDelete.Width, 40);
                    labelCopy.Location = new Point(labelDelete.Location.X - 6 - labelCopy.Width, 40);
                    labelAdd.Location = new Point(labelCopy.Location.X - 6 - labelAdd.Width, 40);
                    // labelEnter is moved after labelMenu, so its new X is its old X minus
                    // labelMenu's width plus its own. With both 24 wide and labelEnter at 500,
                    // labelMenu goes to 470 and labelEnter stays at 500 on the new row.
                    labelEnter.Location = new Point(labelMenu.Location.X + 6 + labelEnter.Width, 40);
                    pictureBox1.Location = new Point(12, 121);
                    dataGridView.Location = new Point(10, 75);
                }
                else
                {
                    labelHEX.Visible = false;
                    labelASCII.Visible = false;
                    label.Visible = false;
                    // Without the ASCII/HEX row the toolbar shrinks to 40 pixels and moves to y
                    // 12.
                    panel2.Size = new Size(panel1.Width, 40);
                    labelMenu.Location = new Point(labelEnter.Location.X - 6 - labelMenu.Width, 12);
                    labelText.Location = new Point(labelMenu.Location.X - 6 - labelText.Width, 12);
                    labelDelete.Location = new Point(labelText.Location.X - 6 - labelDelete.Width, 12);
                    labelCopy.Location = new Point(labelDelete.Location.X - 6 - labelCopy.Width, 12);
                    labelAdd.Location = new Point(labelCopy.Location.X - 6 - labelAdd.Width, 12);
                    labelEnter.Location = new Point(labelMenu.Location.X + 6 + labelEnter.Width, 12);
                    pictureBox1.Location = new Point(14, 48);
                    dataGridView.Location = new Point(10, 42);
                }
                // The grid fills panel1 below the toolbar: with panel1 500 high, that is 420
                // pixels for TCP/UDP and 450 otherwise, and the width is panel1's minus 15.
                dataGridView.Size = new Size(width, panel1.Height-panel2.Height-10);
                // The focus color is only reapplied when the current mode is ASCII.
                if (GetMode() == "ASCII")
                {
                    ChangeToFocusColor(GetMode());
                }
            }
            return true;
        }

        /// <summary>
        /// Adds up the widths of the visible columns only, so hidden columns do not count and a
        /// grid with no visible columns gives 0.
        /// </summary>
        public int CalculageTotalWidth()
        {
            int width = 0;
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                if (dataGridView.Columns[i].Visible == true)
                {
                    width = width + dataGridView.Columns[i].Width;
                }
            }
            return width;
        }

        /// <summary>
        /// Places the toolbar labels by control kind. IR hides the text, menu, enter and format
        /// labels, shows the quick-mode label and reads the IR tip setting. Ethernet shows the
        /// format labels on a 70-pixel panel with buttons at y 12. Every other kind places buttons
        /// at y 40.
        /// </summary>
        public void FunctionControlInit()
        {
            int width = panel1.Width;
            labelQuickMode.Visible = controlID == "IR";

            if (controlID == "IR")
            {
                label.Visible = false;
                labelMenu.Visible = false;
                labelEnter.Visible = false;
                labelASCII.Visible = false;
                labelHEX.Visible = false;
                labelText.Visible = false;
                panel2.Size = new Size(panel1.Width, 50);
                // IR buttons are aligned to panel1's right edge with 10-pixel gaps: Delete first,
                // then Copy, then Add to its left.
                labelDelete.Location = new Point(panel1.Width - 10 - labelDelete.Width, 16);
                labelCopy.Location = new Point(labelDelete.Location.X - 10 - labelCopy.Width, 16);
                labelAdd.Location = new Point(labelCopy.Location.X - 10 - labelAdd.Width, 16);
                pictureBox1.Location = new Point(14, 88);
                // The setting is read from cfg.ini in the application folder, and a missing key
                // leaves IsShowIRTipForm true.
                IniFiles ini = new IniFiles(Application.StartupPath + "\\cfg.ini");
                GlobalHelper.IsShowIRTipForm = ini.ReadBool("SHOW", "IsShowIRTipForm", true);
            }
            else if (controlID == "Ethernet")
            {
                label.Visible = false;
                labelASCII.Visible = true;
                labelHEX.Visible = true;
                panel2.Size = new Size(panel1.Width, 70);
                // The chain starts from labelEnter's current position; only the Text-to-Delete gap
                // is 20 pixels, the others are 6.
                labelMenu.Location = new Point(labelEnter.Location.X - 6 - labelMenu.Width, 12);
                labelText.Location = new Point(labelMenu.Location.X - 6 - labelText.Width, 12);
                labelDelete.Location = new Point(labelText.Location.X - 20 - labelDelete.Width, 12);
                labelCopy.Location = new Point(labelDelete.Location.X - 6 - labelCopy.Width, 12);
                labelAdd.Location = new Point(labelCopy.Location.X - 6 - labelAdd.Width, 12);
                pictureBox1.Location = new Point(14, 48);
            }
            else
            {
                labelASCII.Visible = true;
                labelHEX.Visible = true;
                // Same chain as for Ethernet, placed on the lower row at y 40.
                labelMenu.Location = new Point(labelEnter.Location.X - 6 - labelMenu.Width, 40);
                labelText.Location = new Point(labelMenu.Location.X - 6 - labelText.Width, 40);
                labelDelete.Location = new Point(labelText.Location.X - 20 - labelDelete.Width, 40);
                labelCopy.Location = new Point(labelDelete.Location.X - 6 - labelCopy.Width, 40);
                labelAdd.Location = new Point(labelCopy.Location.X - 6 - labelAdd.Width, 40);
            }
            
        }

        /// <summary>
        /// Sets localized tooltips on the six toolbar labels from the current language table.
        /// </summary>
        public void SetToolTip()
        {
            toolTip.SetToolTip(labelMenu, lang.GetString(English_Mapping_Table.DROP_MENU));
            toolTip.SetToolTip(labelEnter, lang.GetString(English_Mapping_Table.ENTER));
            toolTip.SetToolTip(labelAdd, lang.GetString(English_Mapping_Table.ADD_ACTION));
            toolTip.SetToolTip(labelCopy, lang.GetString(English_Mapping_Table.DUPLICATE));
            toolTip.SetToolTip(labelDelete, lang.GetString(English_Mapping_Table.DELETE_ACTION));
            toolTip.SetToolTip(labelText, lang.GetString(English_Mapping_Table.TEXT_BOX));
        }
        #endregion

        #region 红外遥控器

        /// <summary>
        /// Enables or disables the IR test button in one row. rowIndex must be a valid row, and the
        /// grid must have the testIR column that DataGridInit adds only for IR.
        /// </summary>
        public void SetTestButtonMode(int rowIndex, bool mode)
        {
            // If the cell is not a DataGridViewDisableButtonCell, the as cast gives null and the
            // next line throws.
            DataGridViewDisableButtonCell btn = dataGridView.Rows[rowIndex].Cells["testIR"] as DataGridViewDisableButtonCell;
            // A fixed 9-point font, unlike the column default of 9 divided by Program.DPI.
            btn.TextFont = new Font("Microsoft Sans Serif", 9);
            btn.Enabled = mode;
            // Asks the grid to refresh this cell's display after the Enabled change.
            dataGridView.UpdateCellValue(btn.ColumnIndex, btn.RowIndex);
        }

        #endregion
        #endregion
    }
}
