/*
 * Handles the editing side of the function grid in SerialControl: opening the HTTP, WebSocket and
 * return-message editors for the current row, type-ahead search, key filtering during cell edits,
 * inserting control characters as ASCII or HEX, localized captions, custom header painting and
 * column resizing. Letters and digits typed outside edit mode collect in filterPress. timer1's
 * tick passes that buffer to DataGridViewFilter, which builds a name table, selects prefix matches
 * and moves the current cell with TurnToFilterRow. The shared mode field decides whether commands
 * are shown and converted as ASCII or HEX, and ChangeStringFormat flips it. Most handlers read
 * dataGridView.CurrentCell and look columns up by name, so they expect a current cell and the
 * named columns for the active controlID.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using Database_Generator.EditMessages;
using Database_Generator.DataModel;
using System.Threading;
using static Database_Generator.GlobalHelper;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        #region HttpCommand
        /// <summary>
        /// Opens the HTTP command dialog for the current row. A row whose action_cmd Tag is null
        /// gets a dialog with no data. Otherwise a new HTTPConfigData is built from the Tag and
        /// passed in, so the dialog never receives the Tag object itself.
        /// </summary>
        private void editHTTPCmd_Click()
        {
            if(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag == null)
            {
                HTTPConfig httpConfg = new HTTPConfig(this, null);
                httpConfg.ShowDialog();
            }
            else
            {
                HTTPConfigData temp = new HTTPConfigData((HTTPConfigData)dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag);
                HTTPConfig httpConfg = new HTTPConfig(this, temp);
                httpConfg.ShowDialog();
            }
        }
        #endregion HttpCommand

        #region SocketCommand

        /// <summary>
        /// Opens the WebSocket command editor the same way as the HTTP one, then reads the current
        /// row's action_cmd Tag again after the modal dialog closes. That Tag is read after the
        /// dialog, so a value set by the editor reaches DoDropMenuMapping.
        /// </summary>
        private void editWebSocketCmd_Click()
        {
            WebSocketCmdEditForm websocketCmdForm;
            if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag == null)
            {
                websocketCmdForm = new WebSocketCmdEditForm(this, null);
                websocketCmdForm.ShowDialog();
            }
            else
            {
                WebSocketCmdModel temp = new WebSocketCmdModel((WebSocketCmdModel)dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag);
                websocketCmdForm = new WebSocketCmdEditForm(this, temp);
                websocketCmdForm.ShowDialog();
            }

            // 更新下拉菜单列表
            if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag != null)
            {
                WebSocketCmdModel cmdModel = new WebSocketCmdModel((WebSocketCmdModel)dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Tag);
                // DoDropMenuMapping gets the trimmed function name, the command text from the
                // model and the row index. This needs a non-null action_name value on the current
                // row.
                DoDropMenuMapping(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_name"].Value.ToString().Trim(),
                    cmdModel.cmd,
                    dataGridView.CurrentCell.RowIndex);
            }
        }
        #endregion SocketCommand

        /// <summary>
        /// Builds a two-column table of grid rows: the action_name text and the row's grid index
        /// stored as a string. DataGridViewFilter queries it by name and reads column 1 to find its
        /// way back to the grid row. Every row's action_name cell needs a value, since ToString is
        /// called on it.
        /// </summary>
        public DataTable GetNameTableFromDataGridView()
        {
            DataTable mytable = new DataTable();
            DataColumn column = new DataColumn(dataGridView.Columns["action_name"].Name.ToString());
            DataColumn column1 = new DataColumn("RowIndex");
            mytable.Columns.Add(column);
            mytable.Columns.Add(column1);
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataRow dr = mytable.NewRow();
                dr[0] = dataGridView.Rows[i].Cells["action_name"].Value.ToString();
                dr[1] = i.ToString();
                mytable.Rows.Add(dr);
            }
            return mytable;
        }

        /// <summary>
        /// Finds the rows whose name starts with str, using DataTable LIKE syntax, which is
        /// case-insensitive by default. For example, "PO" matches both "Power On" and "power off".
        /// GlobalHelper.SearchFilterRow picks one match relative to the current row, and its stored
        /// RowIndex is converted back to an int. With no match the selection stays where it is. str
        /// comes from filterPress, which only holds digits and capital letters, so it cannot
        /// contain a quote.
        /// </summary>
        public void DataGridViewFilter(string str)
        {
            DataTable mytable = GetNameTableFromDataGridView();
            filterRow = null;
            string filter = string.Format("action_name like '{0}%'", str);
            filterRow = mytable.Select(filter);
            if (filterRow.Length != 0)
            {
                int index = GlobalHelper.SearchFilterRow(dataGridView.CurrentCell.RowIndex, filterRow);
                TurnToFilterRow(Convert.ToInt32(filterRow[index][1].ToString()));
            }

        }

        /// <summary>
        /// Scrolls only when CheckRowIsVisible reports the row off screen, making it the first
        /// displayed row. Setting CurrentCell to the action_name cell then selects the row.
        /// </summary>
        public void TurnToFilterRow(int rowIndex)
        {
            if (!CheckRowIsVisible(rowIndex))
            {
                dataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
            }
            dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells["action_name"];
        }

        /// <summary>
        /// Returning true consumes the key, false hands it to the editing TextBox, and base gives
        /// normal grid handling. keyData includes modifier flags, so the single-key cases below
        /// match only unmodified presses. For example, Shift+Up is not Keys.Up.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            int rowCount = dataGridView.RowCount;
            if (rowCount == 0)
                return base.ProcessCmdKey(ref msg, keyData);

            int col = dataGridView.CurrentCell.ColumnIndex;
            int row = dataGridView.CurrentCell.RowIndex;
            // 过滤当前编辑栏的上下键，编辑栏中的光标键无效
            if (dataGridView.RowCount > 0 && dataGridView.CurrentCell.IsInEditMode)
            {
                if (dataGridView.Columns[col].Name.Equals("action_name") || dataGridView.Columns[col].Name.Equals("action_cmd") || dataGridView.Columns[col].Name.Equals("action_type"))
                {
                    // Up, Down, Caps Lock, PageUp, PageDown and Tab are swallowed while a name,
                    // command or type cell is in edit mode, so none of them can move the grid off
                    // the cell being edited.
                    switch (keyData)
                    {
                        case Keys.Up:
                        case Keys.Down:
                        case Keys.Capital:
                        case Keys.PageUp:
                        case Keys.PageDown:
                        case Keys.Tab:
                            return true;
                    }

                    if (keyData == Keys.Enter)
                    {
                        // EndEdit commits the typed text before validation. If IsSameName or
                        // TurnToInvalidCmd returns true, Enter is consumed and focus stays on the
                        // row. Otherwise the grid handles Enter normally.
                        dataGridView.EndEdit();
                        if (dataGridView.Columns[col].Name.Equals("action_name"))
                        {
                            if (IsSameName(false))
                                return true;
                        }
                        else if (dataGridView.Columns[col].Name.Equals("action_cmd") || dataGridView.Columns[col].Name.Equals("action_type"))
                        {
                            if (TurnToInvalidCmd(false))
                                return true;
                        }
                    }
                    else if (keyData == Keys.Escape)
                    {
                        if (dataGridView.Columns[col].Name.Equals("action_name"))
                        {
                            // Escape puts back the value saved before editing: lastName for the
                            // name column, and lastCommand for both the command and the type
                            // columns, before the grid cancels the edit.
                            dataGridView.Rows[row].Cells["action_name"].Value = lastName;
                        }
                        else if (dataGridView.Columns[col].Name.Equals("action_cmd"))
                        {
                            dataGridView.Rows[row].Cells["action_cmd"].Value = lastCommand;
                        }
                        else if (dataGridView.Columns[col].Name.Equals("action_type"))
                        {
                            dataGridView.Rows[row].Cells["action_type"].Value = lastCommand;
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    #region Left and Right
                    else if (keyData == Keys.Right)
                    {
                        // Right is swallowed only when the caret is already at the end of the
                        // edited text, and Left only when it is at position 0. This keeps the
                        // arrow keys moving the caret inside the cell instead of moving to a
                        // neighbouring cell.
                        int curPos = ((TextBox)dataGridView.EditingControl).SelectionStart;
                        int length = dataGridView.CurrentCell.EditedFormattedValue.ToString().Length;
                        if (curPos == length)
                            return true;
                        return false;
                    }
                    else if (keyData == Keys.Left)
                    {
                        int curPos = ((TextBox)dataGridView.EditingControl).SelectionStart;
                        int length = dataGridView.CurrentCell.EditedFormattedValue.ToString().Length;
                        if (curPos == 0)
                            return true;
                        return false;
                    }
                    #endregion Left and Right
                }
            }
            else if (dataGridView.RowCount > 0 && !dataGridView.CurrentCell.IsInEditMode)
            {
                // Outside edit mode, GlobalHelper.SearchKeyChar turns the key into a character.
                // Only digits and capital letters pass the pattern. Each accepted key is added to
                // filterPress and timer1 is started. Keys pressed before the tick build one search
                // string, for example P then O gives "PO".
                char key = GlobalHelper.SearchKeyChar(keyData);
                string pattern = @"^[0-9A-Z]*$";
                Match m = Regex.Match(key.ToString(), pattern);
                if (m.Success)
                {
                    filterPress += key.ToString();
                    if (!timer1.Enabled)
                        timer1.Enabled = true;
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Refreshes the title through setTitleEvent. When a command cell is being edited, it
        /// stores the caret position in lastPos.
        /// </summary>
        private void LabelCombo_Click(object sender, EventArgs e)
        {
            if (dataGridView.Rows.Count > 0)
            {
                int col = dataGridView.CurrentCell.ColumnIndex;
                setTitleEvent();
                if (dataGridView.RowCount > 0 && dataGridView.Columns[col].Name.Equals("action_cmd")
                    && dataGridView.CurrentCell.IsInEditMode)
                {
                    lastPos = ((TextBox)dataGridView.EditingControl).SelectionStart;
                }
            }
        }

        /// <summary>
        /// Sends one of two texts to ChangeTextBox, depending on mode: the escape text in ASCII
        /// mode or the two-digit hex byte in HEX mode. If the mode contains neither word, nothing
        /// is inserted.
        /// </summary>
        public void SelectString(string inAscii, string inHex)
        {

            if (GetMode().Contains("ASCII"))
            {
                ChangeTextBox(inAscii, false, 0, true);
            }
            else if (GetMode().Contains("HEX"))
            {
                ChangeTextBox(inHex, false, 0, true);
            }
        }

        /// <summary>
        /// Each menu item below pairs the ASCII escape text with the hex code of the same
        /// character, for example \n with 0A and \r with 0D.
        /// </summary>
        private void MenuNull_Click(object sender, EventArgs e)
        {
            SelectString(@"\0", @"00");
        }

        private void MenuBell_Click(object sender, EventArgs e)
        {
            SelectString(@"\a", @"07");
        }

        private void MenuBackspace_Click(object sender, EventArgs e)
        {
            SelectString(@"\b", @"08");
        }

        private void MenuHorizontal_Click(object sender, EventArgs e)
        {
            SelectString(@"\t", @"09");
        }

        private void MenuLineFeed_Click(object sender, EventArgs e)
        {
            SelectString(@"\n", @"0A");
        }

        private void MenuVertical_Click(object sender, EventArgs e)
        {
            // "\\v" in a regular string is the same two characters as @"\v", a backslash followed
            // by v.
            SelectString("\\v", @"0B");
        }

        private void MenuReturn_Click(object sender, EventArgs e)
        {
            SelectString("\\r", @"0D");
        }

        private void MenuEscapel_Click(object sender, EventArgs e)
        {
            SelectString(@"\e", @"1B");
        }

        private void MenuBackslash_Click(object sender, EventArgs e)
        {
            // The backslash item inserts a single backslash in ASCII mode, or 5C in HEX mode.
            SelectString(@"\", @"5C");
        }

        /// <summary>
        /// The guards run in a fixed order, and any one returning true cancels: command validity
        /// first, then focus moves to the label, then categoryEvent, then duplicate names. Only
        /// when all pass are the title set and the quick-learn view shown.
        /// </summary>
        private void QuickMode_Click(object sender, EventArgs e)
        {
            if (TurnToInvalidCmd(false))
                return;

            labelQuickMode.Focus();
            if (categoryEvent())
                return;
            if (IsSameName(false))
                return;

            setTitleEvent();
            showQuickLearnEvent();
        }

        /// <summary>
        /// Snapshots every grid row into a four-column string table. action_type is taken from the
        /// cell's Tag rather than its Value, and an empty string is used when the Tag is null.
        /// </summary>
        public DataTable GetIRFunctionList()
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("action_name", typeof(string)),
                new DataColumn("status", typeof(string)),
                new DataColumn("action_cmd", typeof(string)),
                new DataColumn("action_type", typeof(string))
            });
            DataRow row = null;
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                row = dt.NewRow();
                row["action_name"] = dataGridView.Rows[i].Cells["action_name"].Value;
                row["status"] = dataGridView.Rows[i].Cells["status"].Value;
                row["action_cmd"] = dataGridView.Rows[i].Cells["action_cmd"].Value;
                row["action_type"] = dataGridView.Rows[i].Cells["action_type"].Tag != null ? dataGridView.Rows[i].Cells["action_type"].Tag.ToString() : "";
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Walks grid rows and table rows together. Grid rows whose action_type Tag is the manual
        /// learn mode are skipped without using a table row, so table rows map one-to-one onto the
        /// remaining rows in order. For example, grid [manual, A, B] with table [success, fail]
        /// gives A the first result and leaves B unchanged. The loop stops when the table runs out.
        /// Every visited row needs a non-null action_type Tag, and the grid needs at least as many
        /// non-manual rows as the table has rows.
        /// </summary>
        public void SetFunctionList(DataTable dt)
        {
            int dtnum = 0;
            for (int rownum = 0; dtnum < dt.Rows.Count; rownum++)
            {
                if (dataGridView.Rows[rownum].Cells["action_type"].Tag.ToString() == SerialControl.IR_LEARN_MODE_MANUAL)
                    continue;

                // A failed result still uses up both the table row and the grid row, since the for
                // loop moves rownum on as well. Only rows marked "success" get new status and
                // command values and an active test button.
                if (!dt.Rows[dtnum]["result"].ToString().Equals("success"))
                {
                    dtnum += 1;
                    continue;
                }
                dataGridView.Rows[rownum].Cells["status"].Value = dt.Rows[dtnum]["status"].ToString();
                dataGridView.Rows[rownum].Cells["action_cmd"].Value = dt.Rows[dtnum]["action_cmd"].ToString();
                SetTestButtonMode(rownum, true);
                dtnum += 1;
            }
        }
        #region MultiLanguage
        public void TranslateUI()
        {
            // Sets the control texts first, then the tooltips.
            TranslateUIMultiLanguage();
            SetToolTip();
        }

        public void TranslateUIMultiLanguage()
        {
            #region 控件文本
            label.Text = lang.GetString(English_Mapping_Table.STRING_FORMAT);
            labelQuickMode.Text = lang.GetString(English_Mapping_Table.QUICK_MODE);
            // Headers are set only after the grid has columns. For button columns,
            // DefaultCellStyle.NullValue is the caption shown in cells whose value is null, which
            // is how the Learn, Test, Edit and Send buttons get their text.
            if (dataGridView.ColumnCount > 0)
            {
                dataGridView.Columns["errorImage"].HeaderText = @"";
                dataGridView.Columns["action_name"].HeaderText = lang.GetString(English_Mapping_Table.FUNCTION);
                // The IR grid gets status, learn and test captions. Every other controlID gets
                // command, message, send and HTTP edit captions. The HTTP edit column shares the
                // COMMAND heading with action_cmd.
                if (controlID == "IR")
                {
                    dataGridView.Columns["action_type"].HeaderText = lang.GetString(English_Mapping_Table.IR_PRONTO_CODE);
                    dataGridView.Columns["status"].HeaderText = lang.GetString(English_Mapping_Table.STATUS);
                    dataGridView.Columns["btnLearn"].HeaderText = "";
                    dataGridView.Columns["btnLearn"].DefaultCellStyle.NullValue = lang.GetString(English_Mapping_Table.LEARN);
                    dataGridView.Columns["testIR"].DefaultCellStyle.NullValue = lang.GetString(English_Mapping_Table.TEST);
                }
                else
                {
                    dataGridView.Columns["action_cmd"].HeaderText = lang.GetString(English_Mapping_Table.COMMAND);
                    dataGridView.Columns["ReturnMsgNameList"].HeaderText = lang.GetString(English_Mapping_Table.MESSAGE);
                    dataGridView.Columns["ReturnMsgNameList"].DefaultCellStyle.NullValue = lang.GetString(English_Mapping_Table.EDIT);
                    dataGridView.Columns["Send"].HeaderText = "";
                    dataGridView.Columns["Send"].DefaultCellStyle.NullValue = lang.GetString(English_Mapping_Table.SEND);
                    dataGridView.Columns["editHTTPCmd"].DefaultCellStyle.NullValue = lang.GetString(English_Mapping_Table.EDIT);

                    dataGridView.Columns["editHTTPCmd"].HeaderText = lang.GetString(English_Mapping_Table.COMMAND);
                }
            }
            copyToEthernetToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.COPY);
            pasteToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.PASTE);
            duplicateMenuItem.Text = lang.GetString(English_Mapping_Table.DUPLICATE);
            deleteMenuItem.Text = lang.GetString(English_Mapping_Table.DELETE);
            #endregion
        }
        #endregion

        /// <summary>
        /// Returns a hex string either way. In ASCII mode the trimmed text is passed through
        /// AnalyizeZhuanYi and then AsciiToHex. In HEX mode the text is only trimmed.
        /// </summary>
        public string TransformZhuanYi(string actionCmd)
        {
            string result = string.Empty;
            if (GetMode().Contains("ASCII"))
            {
                actionCmd = AnalyizeZhuanYi(actionCmd.Trim());
                result = AsciiToHex(actionCmd, false);
            }
            else
            {
                result = actionCmd.Trim();
            }
            return result;
        }

        /// <summary>
        /// Requires m_cfgModel to be an EthernetCfgModel. cmd1 and cmd2 are converted to hex in
        /// ASCII mode and used unchanged in HEX mode. If either is non-empty, each is followed by
        /// the hex bytes 0d0a and the two are joined by ';'. For example, cmd1 "41" and an empty
        /// cmd2 give "410d0a;0d0a". If both are empty, the result is empty.
        /// </summary>
        public string TransformCmdzhuanyi()
        {
            string temp = string.Empty;
            string result = string.Empty;
            string cmd1 = string.Empty;
            string cmd2 = string.Empty;
            if (GetMode().Contains("ASCII"))
            {
                temp = AnalyizeZhuanYi(((Database_Generator.DataModel.EthernetCfgModel)m_cfgModel).cmd1);
                cmd1 = AsciiToHex(temp, false);
                temp = AnalyizeZhuanYi(((Database_Generator.DataModel.EthernetCfgModel)m_cfgModel).cmd2);
                cmd2 = AsciiToHex(temp, false);
            }
            else
            {
                cmd1 = ((Database_Generator.DataModel.EthernetCfgModel)m_cfgModel).cmd1;
                cmd2 = ((Database_Generator.DataModel.EthernetCfgModel)m_cfgModel).cmd2;
            }
            if (cmd1.Length > 0 || cmd2.Length > 0)
            {
                result = cmd1 + "0d0a;" + cmd2 + "0d0a";
            }
            return result;
        }

        /// <summary>
        /// Returns the text between the first character and the first '-', for example "#12-Name"
        /// gives "12". The result is an empty string when menu contains no '-'.
        /// </summary>
        public string GetCfgNum(string menu, bool isLast)
        {
            string result = string.Empty;
            int pos = menu.IndexOf('-');
            string indexStr = string.Empty;
            if (pos != -1)
            {
                indexStr = menu.Substring(1, pos - 1);
            }
            return indexStr;
        }

        /// <summary>
        /// Paints background, border and selection background, then the content, and sets Handled
        /// so the grid skips its default painting.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            // On the header row only, a grey line is drawn 6 pixels above the bottom edge. Some
            // column headers also get a short vertical separator 2 pixels in from their left edge:
            // command, HTTP edit, Send and message for Serial and Ethernet, or status, learn and
            // type for other grids.
            if (e.RowIndex == -1)
            {
                e.PaintContent(e.CellBounds);
                Pen pen = new Pen(Color.FromArgb(255,150,150,150), 1);
                e.Graphics.DrawLine(pen, new Point(e.CellBounds.Left, e.CellBounds.Bottom - 6), new Point(e.CellBounds.Right, e.CellBounds.Bottom - 6));
                if (controlID == "Serial" || controlID == "Ethernet")
                { 
                    if(e.ColumnIndex == dataGridView.Columns["action_cmd"].Index||
                        e.ColumnIndex == dataGridView.Columns["editHTTPCmd"].Index ||
                        e.ColumnIndex == dataGridView.Columns["Send"].Index ||
                        e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index)
                    e.Graphics.DrawLine(pen, new Point(e.CellBounds.Left + 2,e.CellBounds.Top - 2), new Point( e.CellBounds.Left + 2, e.CellBounds.Bottom - 10));
                }
                else
                {
                    if (e.ColumnIndex == dataGridView.Columns["status"].Index ||
                        e.ColumnIndex == dataGridView.Columns["btnLearn"].Index ||
                        e.ColumnIndex == dataGridView.Columns["action_type"].Index)
                    e.Graphics.DrawLine(pen, new Point(e.CellBounds.Left + 2, e.CellBounds.Top - 2), new Point(e.CellBounds.Left + 2, e.CellBounds.Bottom - 10));
                }
                pen.Dispose();
            }
            else
            {
                e.PaintContent(e.CellBounds);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Measures one character range covering the whole string inside a 1000 by 1000 layout box
        /// and returns the right edge of its bounds plus one, truncated to an int. Longer text
        /// wraps inside that box, so the width stays within it. The regions and the format are
        /// disposed before returning.
        /// </summary>
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            StringFormat format = new StringFormat();
            RectangleF rect = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);
            foreach (Region region in regions)
                region.Dispose();
            format.Dispose();

            return (int)(rect.Right + 1.0f);
        }

        /// <summary>
        /// Assumes the editing control is a TextBox. Names are limited to 70 characters. The grid
        /// reuses its editing control between edits, so IsTextChanged makes sure the TextChanged
        /// handler is attached only once and not again on every edit.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = (TextBox)dataGridView.EditingControl;
            tb.BorderStyle = BorderStyle.FixedSingle;
            if (dataGridView.CurrentCell.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                tb.MaxLength = 70;
            }
            else if (dataGridView.CurrentCell.ColumnIndex == dataGridView.Columns["action_cmd"].Index)
            {
                if (IsTextChanged)
                {
                    tb.TextChanged += new EventHandler(textBox_TextChanged);
                    IsTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Filtering runs only in the command column, and only when the new trimmed text is not
        /// part of lastText. For example, with lastText "ABC" a deletion to "AB" is kept as it is,
        /// while typing "ABCD" goes through FilterASCII. lastText then records the result for the
        /// next comparison.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell.ColumnIndex == dataGridView.Columns["action_cmd"].Index)
            {
                if (!lastText.Contains(((TextBox)sender).Text.Trim()))
                {
                    ((TextBox)sender).Text = FilterASCII(((TextBox)sender).Text.Trim());
                }
                lastText = ((TextBox)sender).Text.Trim();
            }
        }

        /// <summary>
        /// The handler unsubscribes itself while it adjusts widths, so the width changes it makes
        /// do not re-enter it, and subscribes again at the end. IR grids are adjusted only after
        /// isInitOK is set.
        /// </summary>
        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            dataGridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(dataGridView_ColumnWidthChanged);
            int index = e.Column.Index;
            if (controlID == "Serial" || controlID == "Ethernet")
            {
                SetDataGridViewColumnWidth(index);
            }
            else if (controlID == "IR" && isInitOK)
            {
                SetDataGridViewIRColumnWidth(index);
            }
            dataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGridView_ColumnWidthChanged);
        }
        /// <summary>
        /// The parameter is compared against column indexes. When the grid minus margin is wider
        /// than all columns, the spare width goes to the column next to the one resized: resizing
        /// status widens action_name, and resizing action_name widens status. Nothing shrinks here.
        /// </summary>
        public void SetDataGridViewIRColumnWidth(int columnWidth)
        {
            int width = dataGridView.Width - margin;
            if (width > CalculageTotalWidth())
            {
                int leftover = width - CalculageTotalWidth();
                if (columnWidth == dataGridView.Columns["status"].Index)
                {
                    dataGridView.Columns["action_name"].Width += leftover;
                }
                else if (columnWidth == dataGridView.Columns["action_name"].Index)
                {
                    dataGridView.Columns["status"].Width += leftover;
                }
            }
        }

        /// <summary>
        /// Each visible column from index 1 to ColumnCount - 3, except the resized one, gets half
        /// the spare width by integer division, for example 101 gives 50 each. Column 0 and the
        /// last two columns are never changed.
        /// </summary>
        public void SetDataGridViewColumnWidth(int index)
        {
            int width = dataGridView.Width - margin;
            if (width > CalculageTotalWidth())
            {
                int leftover = width - CalculageTotalWidth();
                for (int loop = 1; loop < dataGridView.ColumnCount - 2; loop++)
                {
                    if (loop != index && dataGridView.Columns[loop].Visible)
                        dataGridView.Columns[loop].Width += leftover / 2;
                }
            }
        }

        /// <summary>
        /// When saving, the message list is stored twice: as JSON in the return_message Value, and
        /// as the object in its Tag, which CustomFeedback later passes to the editor. The overlay
        /// or the feedback window is hidden according to showMode, and menus are re-enabled whether
        /// or not anything was saved.
        /// </summary>
        public void SaveMessageListObj(bool isSave, MessageListObject data, GlobalHelper.showControl showMode)
        {
            if (isSave)
            {
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].Value = data.toJsonString();
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].Tag = data;
            }

            if (showMode == GlobalHelper.showControl.customFeedback)
            {
                _cmd2.HideOpaqueLayer();
            }
            else if (showMode == GlobalHelper.showControl.getFeedback)
            {
                feedback.Hide();
            }
            menuStatusEvent(true);
        }

        /// <summary>
        /// Writes the name list and the message data as plain values. The return_message Tag is
        /// left unchanged, unlike in SaveMessageListObj.
        /// </summary>
        public void SaveCustomFeedback(bool isSave, string nameList, string data, GlobalHelper.showControl showMode)
        {
            if (isSave)
            {
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["ReturnMsgNameList"].Value = nameList;
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].Value = data;
            }

            if (showMode == GlobalHelper.showControl.customFeedback)
            {
                _cmd2.HideOpaqueLayer();
            }
            else if (showMode == GlobalHelper.showControl.getFeedback)
            {
                feedback.Hide();
            }
            menuStatusEvent(true);
        }

        /// <summary>
        /// Opens the message editor modally, seeded with the current row's return_message Tag. The
        /// editor's copy event is wired to AddCopiedScript on Parent.Parent, which must be an
        /// EditControl. Only OK together with isSave leads to SaveMessageListObj. On any other
        /// outcome nothing here hides the overlay or re-enables the menus. The using block disposes
        /// the form afterwards.
        /// </summary>
        public void CustomFeedback()
        {
            using (EditMessagesForm EditMessages = new EditMessagesForm((MessageListObject)dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["return_message"].Tag))
            {
                EditMessages.scriptTpc.OnCopyToListenEvent += ((EditControl)Parent.Parent).AddCopiedScript;


                DialogResult result = EditMessages.ShowDialog();
                if (result == DialogResult.OK)
                {
                    bool isSave = EditMessages.isSave;
                    MessageListObject data = EditMessages.m_msgListObj;

                    if (isSave)
                    {
                        SaveMessageListObj(isSave, data, GlobalHelper.showControl.customFeedback);
                    }
                }

            }
        }

        public void TurnToStartPage()
        {
            // Blocks the calling thread for two seconds. On the UI thread this freezes the
            // interface for that time. Invoke then runs ShowOpaqueLayer on the thread that owns
            // Parent.Parent and waits for it to finish.
            Thread.Sleep(2000);
            Parent.Parent.Invoke(new MethodInvoker(() => _cmd2.ShowOpaqueLayer(parant, 200, parant.Width, parant.Height, GlobalHelper.showControl.customFeedback)));
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored. Serial, Ethernet and IR grids start editing, with
            // the text selected, on the name, command and type columns, and open the message
            // editor on the message column. Other grids only allow editing the name.
            if (e.RowIndex >= 0)
            {
                if (controlID == "Serial" || controlID == "Ethernet"
                    || controlID == "IR")
                {
                    if (e.ColumnIndex == dataGridView.Columns["action_name"].Index
                        || e.ColumnIndex == dataGridView.Columns["action_cmd"].Index
                        || e.ColumnIndex == dataGridView.Columns["action_type"].Index)
                    {
                        dataGridView.BeginEdit(true);
                    }
                    if (e.ColumnIndex == dataGridView.Columns["ReturnMsgNameList"].Index)
                    {
                        CustomFeedback();
                    }
                }
                else
                {
                    if (e.ColumnIndex == dataGridView.Columns["action_name"].Index)
                        dataGridView.BeginEdit(true);
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
                // Runs one search for everything typed since the timer started, then stops the
                // timer and clears the buffer so the next key press starts a new search.
                DataGridViewFilter(filterPress);
                timer1.Enabled = false;
                filterPress = string.Empty;
        }

        private void SerialControl_Resize(object sender, EventArgs e)
        {
            // The usable width is the grid width minus two scroll-bar arrow widths, and leftover
            // is that minus the current total column width. leftover can be negative, which
            // shrinks columns.
            int DataGridViewWidth = dataGridView.Width - SystemInformation.HorizontalScrollBarArrowWidth * 2;
            int beforeColWidth = CalculageTotalWidth();
            int leftover = DataGridViewWidth - beforeColWidth;

            if (controlID == "Serial" || controlID == "Ethernet")
            {
                int action_name_w = dataGridView.Columns["action_name"].Width;
                int action_cmd_w = EditControl.Protocol.Equals("HTTP(S)") && controlID == "Ethernet" ? dataGridView.Columns["editHTTPCmd"].Width : dataGridView.Columns["action_cmd"].Width;
                int ReturnMsgNameList_w = dataGridView.Columns["ReturnMsgNameList"].Width;

                int left = leftover % 3;

                // For the HTTP(S) Ethernet layout, action_name and the message column each gain a
                // third of leftover, with the remainder going to the message column. The command
                // text column drops to its minimum width, and the HTTP edit button is fixed at 80.
                if (EditControl.Protocol.Equals("HTTP(S)") && controlID == "Ethernet")
                {
                    dataGridView.Columns["action_name"].Width = action_name_w + leftover / 3;
                    dataGridView.Columns["action_cmd"].Width = dataGridView.Columns["action_cmd"].MinimumWidth;
                    dataGridView.Columns["ReturnMsgNameList"].Width = ReturnMsgNameList_w + leftover / 3 + left;
                    dataGridView.Columns["editHTTPCmd"].Width = 80;
                }
                else
                {                
                    // Other Serial and Ethernet layouts use fixed shares. With width 500: name
                    // 100, command 300 - 67 = 233, message 100, Send 67. Integer division can
                    // leave a few pixels unassigned, for example with width 503.
                    dataGridView.Columns["action_name"].Width = DataGridViewWidth / 5;
                    dataGridView.Columns["action_cmd"].Width = DataGridViewWidth / 5 * 3 - 67;
                    dataGridView.Columns["ReturnMsgNameList"].Width = DataGridViewWidth / 5;
                    dataGridView.Columns["Send"].Width = 67;
                }
            }
            else if (controlID == "IR")
            {
                int action_name_w = dataGridView.Columns["action_name"].Width;
                int action_status_w = dataGridView.Columns["status"].Width;
                int action_type_w = dataGridView.Columns["action_type"].Width;
                int left = leftover % 3;

                // IR splits leftover in thirds, with the remainder going to status. For example,
                // 10 gives +3, +3, +4, and -10 gives -3, -3, -4, because C# division and % keep
                // the sign.
                dataGridView.Columns["action_name"].Width = action_name_w + leftover / 3;
                dataGridView.Columns["action_type"].Width = action_type_w + leftover / 3;
                dataGridView.Columns["status"].Width = action_status_w + leftover / 3 + left;
            }
            else
            {
                int action_name_w = dataGridView.Columns["action_name"].Width;
                int action_status_w = dataGridView.Columns["status"].Width;

                // Other grids split leftover between name and status, with any odd pixel going to
                // status.
                int left = leftover % 2;

                dataGridView.Columns["action_name"].Width = action_name_w + leftover / 2;
                dataGridView.Columns["status"].Width = action_status_w + leftover / 2 + left;
            }
        }

        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The input method editor is allowed only in the name column. Everywhere else it is
            // disabled, so command and type text is typed directly.
            if (e.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                dataGridView.ImeMode = ImeMode.NoControl;
            }
            else
                dataGridView.ImeMode = ImeMode.Disable;
        }

        public void ChangeStringFormat()
        {
            // Anything other than exactly "HEX" switches to HEX. labelEnter is enabled only in
            // ASCII mode, and listeners receive the new mode before the focus colour is updated.
            if (GetMode().Equals("HEX"))
            {
                mode = "ASCII";
                labelEnter.Enabled = true;
                NotifyChangeHexAsciiEvent(GetMode());
            }
            else
            {
                mode = "HEX";
                labelEnter.Enabled = false;
                NotifyChangeHexAsciiEvent(GetMode());
            }
            ChangeToFocusColor(GetMode());
        }

        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row of a non-IR grid checks the row's status text with
            // GetTestedValue. Only a value of 1 highlights the row and attaches contextMenuStrip1
            // to it, so the menu appears only for rows with that status.
            if (e.Button == MouseButtons.Right && controlID != "IR" && e.RowIndex >= 0)
            {
                int value = GetTestedValue(dataGridView.Rows[e.RowIndex].Cells["status"].EditedFormattedValue.ToString().Trim());
                if (value == 1)
                {
                    ChangeDataGridHighLightRow(e.RowIndex);
                    dataGridView.Rows[e.RowIndex].ContextMenuStrip = contextMenuStrip1;
                }
            }
        }    

        private void untestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the row's context menu and turns its send mode off, acting on the current
            // cell's row.
            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].ContextMenuStrip = null;
            SetSendMode(dataGridView.CurrentCell.RowIndex, false);
        }

        private void labelHEX_Click(object sender, EventArgs e)
        {
            // Focus moves to the label first. Then category, command validity and duplicate-name
            // checks can each cancel; IsSameName runs only if the command check passes. An empty
            // grid or a grid whose functions are all empty is toggled directly with
            // ChangeStringFormat, and otherwise Changemode handles the switch.
            labelHEX.Focus();
            if (categoryEvent())
                return;
            if (TurnToInvalidCmd(false) || IsSameName(false))
                return;
            setTitleEvent();
            if (dataGridView.RowCount == 0 || isAllFunctionEmpty())
            {
                ChangeStringFormat();
                return;
            }
            Changemode();
        }

        private void dataGridView_Click(object sender, EventArgs e)
        {
            // Command validation runs only when the grid itself has focus, and its result is not
            // used here.
            if(dataGridView.Focused)
            {
                TurnToInvalidCmd(false);
                return;
            }
        }
    }
}
