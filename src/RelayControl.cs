/*
 * Keeps a grid of named actions for one device kind, chosen by the id given to the constructor
 * ("DO" or "Relay"). Each row holds a name, a display command, a stored command and a JSON payload
 * kept in the row's Tag. One drop-down, a pulse-seconds box and a "sec" label sit inside the grid,
 * and they are moved over the current row's command cell whenever the selection, scroll position
 * or size changes. When a name edit ends, CellEndEdit sets flags; IsSameName later reports them
 * and rolls the name back, which is why most actions call IsSameName first. DataGridLoadData keeps
 * the loaded table as a baseline for IsDataGridEdit, and SaveData turns each row's command into a
 * device code and writes it out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Database_Generator.Properties;
using Database_Generator.DataModel;
using DataBase_Generator;
using System.Text.RegularExpressions;

namespace Database_Generator
{
    public partial class RelayControl : UserControl
    {
        /// <summary>
        /// The id is compared only with "DO" and "Relay". Any other value leaves SaveData's table
        /// name empty and makes ConvertCmd return an empty code for Open and Close, while load and
        /// compare treat it like "Relay".
        /// </summary>
        public RelayControl(string id)
        {
            InitializeComponent();
            controlID = id;
            // Tooltips are set here so they exist before Load, and TranslateUI sets them again
            // when the language changes.
            this.SetToolTip();
        }

        //PrivateData
        private string controlID;
        private Language lang = new Language();
        /// <summary>
        /// Sort direction flag, passed by reference to the GlobalHelper ordering helpers so they
        /// can flip it. ControlInit resets it to 1.
        /// </summary>
        private int upOrDown = 1;
        /// <summary>
        /// True only while focus moves to the delete label. The CellEndEdit raised by that focus
        /// change then skips the blank and duplicate name checks for a row that is about to be
        /// removed.
        /// </summary>
        private bool isInDeleteMode = false;
        /// <summary>
        /// Last pulse value that passed the 0.1–1800 range check, already normalised through float.
        /// TurnToInvalidCmd puts it back into the box.
        /// </summary>
        private string lastPulse = string.Empty;

        /// <summary>
        /// Letters and digits typed while no cell is being edited build up here until timer1 ticks
        /// (300 ms interval) and runs the prefix search.
        /// </summary>
        private string filterPress = string.Empty;
        private DataRow[] filterRow = null;

        /// <summary>
        /// Name the cell had when editing began. IsSameName writes it back when the new name is
        /// blank or already in use.
        /// </summary>
        private string currName = string.Empty;
        /// <summary>
        /// Set by CheckSameName (duplicate) and by CellEndEdit (blank). IsSameName consumes both
        /// flags, and at most one is reported per call.
        /// </summary>
        private bool isSame = false;
        private bool isNameEmpty = false;
        /// <summary>
        /// Row whose edit ended last. IsSameName returns the user to this row.
        /// </summary>
        private int currindex = 0;
        /// <summary>
        /// False from the start of a name-column edit until that edit ends. While it is false,
        /// IsSameName first forces EndEdit so the flags are up to date.
        /// </summary>
        private bool isEndEdit = true;
        /// <summary>
        /// Baseline tables handed to DataGridLoadData, one per device kind. IsDataGridEdit compares
        /// the grid against the one that matches controlID.
        /// </summary>
        private DataTable preDO = new DataTable();
        private DataTable preRelay = new DataTable();
        /// <summary>
        /// Highest payload serial number seen while loading. SaveData increments it for each row
        /// that needs a serial number, so the value only grows.
        /// </summary>
        private int currentMaxSerialNumber = 0;

        /// <summary>
        /// Set to 17 when some rows are not displayed and 0 when all are. The width code subtracts
        /// it from the grid width before sharing out spare space.
        /// </summary>
        private int margin = 0;

        //Event TriggerPoint

        public delegate void SetTitleText();
        /// <summary>
        /// Invoked with no null check before every add, duplicate and delete, so the host must
        /// subscribe before the user can click those labels.
        /// </summary>
        public event SetTitleText setTitleEvent;

        public delegate bool IsCategoryChange();
        /// <summary>
        /// When the host returns true, add, duplicate and delete stop at once, and entering the
        /// drop-down or pulse box only toggles its visibility. This event is also invoked with no
        /// null check.
        /// </summary>
        public event IsCategoryChange categoryEvent;

        public bool IsDataGridEmpty()
        {
            if (dataGridView.RowCount > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each new current row needs the overlay moved over its command cell and any pending name
        /// problem reported.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView.RowCount > 0 && dataGridView.CurrentCell != null)
            {
                this.AddComboxToDataGrid();
                this.IsSameName();
            }
        }

        /// <summary>
        /// Maps the drop-down index to the stored command text: 1 Open, 2 Close, 3 Toggle, 4 Pulse,
        /// and 0 or any other index gives an empty string. For Pulse the box text goes through
        /// float, so "2.50" becomes "Pulse 2.5". Convert.ToSingle throws on text that is not a
        /// number.
        /// </summary>
        public string GetCommandText()
        {
            string value = string.Empty;
            switch(combox.SelectedIndex)
            {
                case 1:
                    value = "Open";
                    break;
                case 2:
                    value = "Close";
                    break; ;
                case 3:
                    value = "Toggle";
                    break;
                case 4:
                    value = "Pulse " + Convert.ToSingle(textBoxPulse.Text).ToString();
                    break;
            };
            return value;
        }

        /// <summary>
        /// Writes both command cells of the current row. action_cmd gets the display text and cmd
        /// gets the stored text from GetCommandText. Example: picking Pulse on a row whose cmd is "Open"
        /// shows the box, SetComboPulseText finds no pulse value and puts "1" in the box,
        /// action_cmd becomes "Pulse 1 " plus the translated SEC word, and cmd becomes "Pulse 1".
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataGridView.RowCount > 0)
            {
                int index = dataGridView.CurrentCell.RowIndex;
                if (combox.SelectedIndex == 0)
                {
                    dataGridView.Rows[index].Cells["action_cmd"].Value = string.Empty;
                }
                else if (combox.SelectedIndex != 4)
                {
                    dataGridView.Rows[index].Cells["action_cmd"].Value = combox.Text.Trim();
                }                

                if (combox.SelectedIndex == 4)
                {
                    this.AddPulseComboxToDataGrid();
                    // cmd is still the old value at this point, so switching to Pulse keeps an
                    // earlier pulse time only if the row already held a pulse command.
                    this.SetComboPulseText();
                    dataGridView.Rows[index].Cells["action_cmd"].Value = combox.Text + " " +
                                                                         Convert.ToSingle(textBoxPulse.Text).ToString() + " " +
                                                                         lang.GetString(English_Mapping_Table.SEC);
                }
                else if (textBoxPulse != null && textBoxPulse.Visible)
                {
                    textBoxPulse.Visible = false;
                    labelSec.Visible = false;
                }
                // cmd is written last on purpose. The pulse branch above must still read the
                // previous command.
                dataGridView.Rows[index].Cells["cmd"].Value = this.GetCommandText();
            }
        }

        /// <summary>
        /// Places the pulse box 15 px to the right of the drop-down and the "sec" label after the
        /// box with a 20 px gap. The label sits 4 px lower so its text lines up with the box.
        /// </summary>
        public void AddPulseComboxToDataGrid()
        {
            //添加文字。
            int width = combox.Location.X + combox.Width + 15;
            textBoxPulse.Location = new Point(width, combox.Location.Y);
            textBoxPulse.Visible = true;

            int width2 = combox.Location.X + combox.Width + 20 + textBoxPulse.Width;
            labelSec.Location = new Point(width2, combox.Location.Y + 4);
            labelSec.Visible = true;
        }

        /// <summary>
        /// Reverse of GetCommandText: any cmd containing "Pulse" selects index 4, and text that matches
        /// no case leaves the selection unchanged. A change of index raises SelectedIndexChanged,
        /// so Combo_SelectedIndexChanged rewrites the row's command cells as a side effect.
        /// </summary>
        public void SetComboIndex()
        {
            string strIndex = Convert.ToString(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["cmd"].Value);
            if (strIndex.Contains("Pulse"))
            {
                strIndex = "Pulse";
            }
            switch (strIndex)
            {
                case "":
                    combox.SelectedIndex = 0;
                    break;
                case "Open":
                    combox.SelectedIndex = 1;
                    break;
                case "Close":
                    combox.SelectedIndex = 2;
                    break;
                case "Toggle":
                    combox.SelectedIndex = 3;
                    break;
                case "Pulse":
                    combox.SelectedIndex = 4;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Takes the seconds out of the current cmd. "Pulse 2.5" gives "2.5". A bare "Pulse" or any
        /// non-pulse command gives "1". lastPulse gets the float-normalised form, so "2.50" is
        /// stored as "2.5".
        /// </summary>
        public void SetComboPulseText()
        {
            string strIndex = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["cmd"].Value.ToString();
            if (strIndex.Contains("Pulse"))
            {
                textBoxPulse.Text = strIndex.Replace("Pulse", "").Trim();
                if (string.IsNullOrEmpty(textBoxPulse.Text))
                {
                    textBoxPulse.Text = "1";
                }
            }
            else
            {
                textBoxPulse.Text = "1";
            }
            this.lastPulse = Convert.ToSingle(textBoxPulse.Text).ToString();
        }

        //combox Enter時
        private void Combo_Enter(object sender, EventArgs e)
        {
            // When the host signals a category change, the drop-down is only hidden and shown
            // again. Otherwise entering it first reports any pending name problem.
            if (categoryEvent.Invoke())
            {
                combox.Visible = false;

                //目的是為了讓comboBox出現在datagridview中的inpagedrag中,用set Combobox 屬性不夠
                combox.Visible = true;
            }
            else
            {
                this.IsSameName();
            }
        }

        /// <summary>
        /// Places the drop-down over the command column of the current row. The grid's rows are 24
        /// px high (RowTemplate.Height). Example: with a 30 px header, row 5 and the grid scrolled
        /// by 48 px (offset 2), height is 30 + 24 × 3 = 102. When the row is off screen, or the
        /// command column has no display rectangle, the overlay controls are hidden.
        /// </summary>
        public void AddComboxToDataGrid()
        {
            if (dataGridView.RowCount > 0)
            {
                int offset = dataGridView.VerticalScrollingOffset / 24;
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                // Column 2 is action_cmd, the display command column, so the drop-down covers that
                // cell.
                int width = dataGridView.GetColumnDisplayRectangle(2, false).X;
                if (this.CheckRowIsVisible(rowIndex) && width > 0)
                {
                    int height = dataGridView.ColumnHeadersHeight + 24 * (rowIndex - offset);

                    //add combox                
                    combox.Visible = true;
                    // This runs before the location is set. It can raise SelectedIndexChanged,
                    // which rewrites the command cells of the current row.
                    this.SetComboIndex();

                    combox.Location = new Point(width, height);

                    //add textbox
                    if (combox.SelectedIndex == 4)
                    {
                        this.AddPulseComboxToDataGrid();
                        this.SetComboPulseText();
                        // Both cells are rebuilt from the box, which normalises a stored value
                        // such as "Pulse 2.50" to "Pulse 2.5".
                        dataGridView.Rows[rowIndex].Cells["action_cmd"].Value = combox.Text + " " + Convert.ToSingle(textBoxPulse.Text).ToString() + " " +
                                                                                lang.GetString(English_Mapping_Table.SEC);

                        dataGridView.Rows[rowIndex].Cells["cmd"].Value = combox.Text + " " + Convert.ToSingle(textBoxPulse.Text);
                    }
                }
                else
                {
                    combox.Visible = false;

                    if (textBoxPulse != null && textBoxPulse.Visible)
                    {
                        textBoxPulse.Visible = false;
                        labelSec.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Brings the control back to an empty state with the default column widths and sort order
        /// before another data set is loaded. The baseline tables are kept until DataGridLoadData
        /// replaces them.
        /// </summary>
        public void ControlInit()
        {
            dataGridView.Rows.Clear();
            this.HiddenComboBox();
            this.SetDORelayColumnWidth();
            upOrDown = 1;
            GlobalHelper.ChangeOrderImage(dataGridView, ref upOrDown);
        }

        public void SetDORelayColumnWidth()
        {
            // Only the name and display-command columns get fixed widths here. Resize and
            // SetDataGridViewColumnWidth later hand spare width to them.
            dataGridView.Columns[0].Width = 250;
            dataGridView.Columns[2].Width = 230;
        }

        //add
        private void Add_Click(object sender, EventArgs e)
        {
            // Moving focus to the label ends any name edit in progress, so the CellEndEdit checks
            // run before IsSameName looks at their flags.
            labelAdd.Focus();
            if (categoryEvent.Invoke()) { return; };

            if (this.IsSameName())
            {
                return;
            }

            setTitleEvent.Invoke();
            string name = string.Empty;
            int index;

            // With no rows, the new row is named from GlobalHelper.GetCopyName with the suffix 1.
            // The four values fill action_name, temp, action_cmd and cmd, and the row is marked
            // NEW with an empty payload.
            if (dataGridView.RowCount <= 0)
            {
                //add
                name = GlobalHelper.GetCopyName() + "1";
                index = dataGridView.Rows.Add(new object[] { name, "", "", "" });
                dataGridView.Rows[index].Cells["Modified"].Value = SerialControl.COLUMN_STATE.NEW;                
                dataGridView.Rows[index].Cells["return_message"].Tag = new DataModel.MessageListObject();
            }
            else
            {
                // With rows present, the free name is found first. A row is then inserted just
                // below the current one, and each cell it uses is reset to blank with the default
                // text colour.
                name = this.FindAddName();

                int currentCellIndex = dataGridView.CurrentCell.RowIndex;

                dataGridView.Rows.InsertCopy(currentCellIndex, currentCellIndex + 1);

                dataGridView.Rows[currentCellIndex + 1].Cells["action_name"].Value = name;
                dataGridView.Rows[currentCellIndex + 1].Cells["temp"].Value = "";
                dataGridView.Rows[currentCellIndex + 1].Cells["action_cmd"].Value = "";
                dataGridView.Rows[currentCellIndex + 1].Cells["cmd"].Value = "";

                dataGridView.Rows[currentCellIndex + 1].Cells["action_name"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[currentCellIndex + 1].Cells["temp"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[currentCellIndex + 1].Cells["action_cmd"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[currentCellIndex + 1].Cells["cmd"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[currentCellIndex + 1].Cells["Modified"].Value = SerialControl.COLUMN_STATE.NEW;
                dataGridView.Rows[currentCellIndex + 1].Cells["return_message"].Tag = new DataModel.MessageListObject();
                // Selecting the new row also moves the drop-down over it. Its empty cmd selects
                // index 0.
                this.ChangeDataGridHighLightRow(currentCellIndex + 1);
            }
        }

        /// <summary>
        /// A negative index is ignored. Otherwise the row becomes both the only selected row and
        /// the current cell, and the overlay follows it.
        /// </summary>
        public void ChangeDataGridHighLightRow(int RowIndex)
        {
            if (RowIndex >= 0)
            {
                dataGridView.ClearSelection();
                dataGridView.Rows[RowIndex].Selected = true;
                dataGridView.CurrentCell = dataGridView.Rows[RowIndex].Cells["action_name"];
                this.AddComboxToDataGrid();
            }
        }

        /// <summary>
        /// Copies every row name into a temporary table, keeps the names that contain the copy
        /// name, and then counts up from 1 to the first suffix that no kept name matches exactly.
        /// Example: with rows named copy name + "1" and copy name + "3", suffix 1 is taken and 2 is
        /// free, so the result ends in "2". An empty match set returns suffix 1.
        /// </summary>
        public string FindAddName()
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("action_name", typeof(string)), new DataColumn("action_cmd", typeof(string)) });
            DataRow dr = null;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                dr = dt.NewRow();
                dr["action_name"] = row.Cells["action_name"].Value;
                dr["action_cmd"] = "";
                dt.Rows.Add(dr);
            }

            DataRow[] foundRows = null;
            string selString = string.Format("action_name like'%{0}%'", GlobalHelper.GetCopyName());
            foundRows = dt.Select(selString);

            string addName = string.Empty;
            bool check = true;
            int count = 1;
            while (check)
            {
                bool isSame = false;
                addName = GlobalHelper.GetCopyName() + count.ToString();

                for (int i = 0; i < foundRows.Length; i++)
                {
                    // The stored names are trimmed before comparing, so a name with trailing
                    // spaces still counts as taken.
                    if (addName == foundRows[i]["action_name"].ToString().Trim())
                    {
                        isSame = true;
                        break;
                    }
                }

                if (!isSame)
                {
                    check = false;
                    break;
                }
                count++;
            }
            return addName;
        }

        private void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (dataGridView.RowCount > 0)
            {
                this.AddComboxToDataGrid();
            }
        }

        /// <summary>
        /// Counts how many 24 px rows fit below the header, rounding up. Example: a 200 px grid
        /// with a 24 px header gives 176 / 24 = 7 with 8 left over, so 8. The row counts as visible
        /// when its distance from the first scrolled row is at least 0 and less than that
        /// count.
        /// </summary>
        public bool CheckRowIsVisible(int rowIndex)
        {
            int offset = dataGridView.VerticalScrollingOffset / 24;
            int rowCount = (dataGridView.Height - dataGridView.ColumnHeadersHeight) / 24;
            if ((dataGridView.Height - dataGridView.ColumnHeadersHeight) % 24 > 0)
            {
                rowCount++;
            }

            if (rowIndex - offset < 0 ||
                rowIndex - offset >= rowCount)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Stored names are trimmed before the exact, case-sensitive comparison. The name argument
        /// is used exactly as passed.
        /// </summary>
        public bool AlreadHaveName(string name)
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if (dataGridView.Rows[i].Cells["action_name"].Value.ToString().Trim() == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 多選的Dupliacate
        /// </summary>
        public void DuplicateRange()
        {
            // The designer sets MultiSelect to false, so this loop duplicates at most one row.
            int selectCount = dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (selectCount > 0)
            {
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    this.Duplicate(row.Index);
                }
            }
        }

        //Duplicate
        public void Duplicate(int rowIndex)
        {
            // Unlike Add, this method checks names before asking the host about a category change.
            labelCopy.Focus();
            if (this.IsSameName())
            {
                return;
            }

            if (categoryEvent.Invoke()) { return; };

            setTitleEvent.Invoke();

            if (dataGridView.RowCount > 0)
            {
                string name = dataGridView.Rows[rowIndex].Cells["action_name"].Value.ToString() + "-Copy";

                // The limit matches the name column's MaxInputLength of 70. Example: a
                // 65-character name plus "-Copy" reaches 70 and is refused.
                if (name.Length >= 70)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME), "Attention");
                    return;
                }

                if (this.AlreadHaveName(name))
                {
                    string message = lang.GetString(English_Mapping_Table.UNABLE_COPY_FUNCTION_NAME) + " " + name + " " +
                        lang.GetString(English_Mapping_Table.DEVICE_EXIST_LIBRARY);

                    GlobalHelper.ShowWarning(message, "Attention");

                    return;
                }

                // The new row goes right under its source and takes the source's commands and a
                // copy of its payload, and is marked NEW. temp is cleared, and the new name was
                // checked for uniqueness above.
                dataGridView.Rows.InsertCopy(rowIndex, rowIndex + 1);

                dataGridView.Rows[rowIndex + 1].Cells["action_cmd"].Value = dataGridView.Rows[rowIndex].Cells["action_cmd"].Value.ToString();
                dataGridView.Rows[rowIndex + 1].Cells["action_name"].Value = name;
                dataGridView.Rows[rowIndex + 1].Cells["temp"].Value = "";
                dataGridView.Rows[rowIndex + 1].Cells["cmd"].Value = dataGridView.Rows[rowIndex].Cells["cmd"].Value.ToString();
                dataGridView.Rows[rowIndex + 1].Cells["Modified"].Value = SerialControl.COLUMN_STATE.NEW;//Modified
                dataGridView.Rows[rowIndex + 1].Cells["return_message"].Tag = new DataModel.MessageListObject((DataModel.MessageListObject)dataGridView.Rows[rowIndex].Cells["return_message"].Tag);
                this.ChangeDataGridHighLightRow(rowIndex + 1);
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            this.DuplicateRange();
        }

        public void Delete()
        {
            // The flag is set only for the duration of the focus change, which may end a name edit
            // and raise CellEndEdit. The row being deleted therefore raises no blank or duplicate
            // warning.
            isInDeleteMode = true;
            labelDelete.Focus();
            isInDeleteMode = false;

            if (categoryEvent.Invoke()) { return; };
            setTitleEvent.Invoke();

            if (dataGridView.RowCount > 0)
            {
                // Removes only the current row. Once the last row is gone, the overlay is hidden
                // and its selection reset.
                dataGridView.Rows.RemoveAt(dataGridView.CurrentRow.Index);
            }

            if (dataGridView.RowCount == 0)
            {
                this.HiddenComboBox();
            }
        }

        //刪除currentRow
        private void Delete_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        //查看
        public DataTable GetNameTableFromDataGridView()
        {
            // Builds a two-column string table of each row's name and its grid index, so a match
            // found with Select can be traced back to its row.
            DataTable dt = new DataTable();

            //name
            DataColumn name = new DataColumn(dataGridView.Columns[0].Name.ToString());

            //index
            DataColumn dcIndex = new DataColumn("RowIndex");

            dt.Columns.Add(name);
            dt.Columns.Add(dcIndex);
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = dataGridView.Rows[i].Cells["action_name"].Value.ToString();
                dr[1] = i.ToString();
                dt.Rows.Add(dr);
            }
            return dt;
        }

        public void DataGridViewFilter(string str)
        {
            DataTable dt = this.GetNameTableFromDataGridView();
            filterRow = null;
            // Prefix match with LIKE. ProcessCmdKey lets only letters and digits into the typed
            // text, so no quote or wildcard character reaches the pattern, and DataTable
            // comparisons ignore case by default. GlobalHelper.SearchFilterRow picks which match
            // to use based on the current row, and column 1 of that match holds the row index.
            string selString = string.Format("action_name like '{0}%'", str);
            filterRow = dt.Select(selString);

            if (filterRow.Length != 0)
            {
                int index = GlobalHelper.SearchFilterRow(dataGridView.CurrentCell.RowIndex, filterRow);
                this.TurnToFilterRow(Convert.ToInt32(filterRow[index][1].ToString()));
            }
        }

        public void TurnToFilterRow(int rowIndex)
        {
            // Scrolls only when the target row is outside the visible range, and then puts it at
            // the top.
            if (!this.CheckRowIsVisible(rowIndex))
            {
                dataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
            }
            dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells["action_name"];
            this.AddComboxToDataGrid();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key handling has three modes. While a name cell is being edited, navigation keys are
            // swallowed so the edit cannot leave the cell, and Enter, or Right at the end of the
            // text, commits the edit and checks the name. While nothing is being edited and the
            // pulse box has no focus, typed letters and digits feed the type-ahead search. Tab on
            // the command column is swallowed.
            if(dataGridView.RowCount > 0 && dataGridView.CurrentCell.ColumnIndex == 0 && dataGridView.CurrentCell.IsInEditMode)
            {
                switch (keyData)
                {
                    case Keys.Up:
                        return true;
                    case Keys.Down:
                        return true;
                    case Keys.PageUp:
                        return true;
                    case Keys.PageDown:
                        return true;
                    case Keys.Tab:
                        return true;                    
                    default:
                        break;
                }

                if(keyData == Keys.Enter)
                {                    
                    dataGridView.EndEdit();
                    if (this.IsSameName())
                    {
                        return true;
                    }
                    this.AddComboxToDataGrid();
                }
                else if (keyData == Keys.Right)
                {
                    // Right only commits when the caret is after the last character. Otherwise it
                    // moves the caret as usual.
                    int SelectionStart = (dataGridView.EditingControl as TextBox).SelectionStart;
                    int formateValueLength = dataGridView.CurrentCell.EditedFormattedValue.ToString().Length;

                    if (SelectionStart == formateValueLength)
                    {
                        dataGridView.EndEdit();
                        if (this.IsSameName())
                        {
                            return true;
                        }
                    }
                }
            }
            else if (dataGridView.RowCount > 0 && !dataGridView.CurrentCell.IsInEditMode && !textBoxPulse.Focused)
            {
                // The key's character is checked against the pattern.
                char input = GlobalHelper.SearchKeyChar(keyData);

                string regex = @"^[0-9A-Z]*$";
                Match match = Regex.Match(input.ToString(), regex);

                if (match.Success)
                {
                    filterPress = filterPress + input.ToString();

                    // The timer is started only by the first key, so every key typed within 300 ms
                    // of it joins the same search prefix.
                    if (!timer1.Enabled)
                    {
                        timer1.Enabled = true;
                    }

                    return true;
                }
            }
            else if (dataGridView.RowCount > 0 && dataGridView.CurrentCell.ColumnIndex == 2 && keyData == Keys.Tab)
            {
                return true;
            }

            // This check comes after the chain above because none of its branches applies while
            // the pulse box has focus. An empty or unreadable box becomes 0, which fails the range check. A
            // valid value updates both command cells and hides the overlay controls, and the key
            // still goes on to the base handler.
            if (keyData == Keys.Enter && combox.SelectedIndex == 4 && textBoxPulse.Focused)
            {
                int index = dataGridView.CurrentCell.RowIndex;
                float value = 0;
                if (!string.IsNullOrEmpty(textBoxPulse.Text))
                {
                    float.TryParse(textBoxPulse.Text, out value);
                }
                if (value < 0.1 || value > 1800)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.RANGE_01_1800), lang.GetString(English_Mapping_Table.ATTENTION));
                    textBoxPulse.Focus();
                    return true;
                }

                lastPulse = value.ToString();

                dataGridView.Rows[index].Cells["action_cmd"].Value = combox.Text  + " " + value.ToString() + " " +
                    lang.GetString(English_Mapping_Table.SEC);

                dataGridView.Rows[index].Cells["cmd"].Value = combox.Text + " " + value.ToString();

                textBoxPulse.Visible = false;
                combox.Visible = false;
                labelSec.Visible = false;
                
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        //判斷重複
        public bool IsSameName(bool mode = false)
        {
            if (!mode && !isEndEdit)
            {
                dataGridView.EndEdit();
            }
            if (isSame || isNameEmpty)
            {
                if (isSame)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_EXIST), "Attention");
                    isSame = false;
                }
                else if (isNameEmpty)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_BLANK), "Attention");
                    isNameEmpty = false;
                }

                if (!this.CheckRowIsVisible(currindex))
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = currindex;
                }

                // The old name is written back before BeginEdit, so the user starts again from the
                // last accepted name rather than from the rejected text.
                dataGridView.CurrentCell = dataGridView.Rows[currindex].Cells["action_name"];
                dataGridView.CurrentCell.Value = currName;
                dataGridView.BeginEdit(false);
                this.AddComboxToDataGrid();
                return true;
            }
            return false;
        }

        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView.RowCount > 0)
            {
                if (dataGridView.CurrentCell.ColumnIndex == 0)
                {
                    // Remembers the name before the edit and clears both flags, so a warning from
                    // an earlier edit cannot come back.
                    currName = dataGridView.CurrentCell.Value.ToString().Trim();
                    isSame = false;
                    isNameEmpty = false;
                    isEndEdit = false;
                }
            }
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row is recorded before any check so IsSameName knows where to return. A blank
            // name sets the blank flag and returns early, which also leaves Modified unchanged. A
            // duplicate check is skipped when only one row exists.
            currindex = dataGridView.CurrentCell.RowIndex;

            if (dataGridView.CurrentCell.ColumnIndex == 0)
            {
                isEndEdit = true;
                if (!isInDeleteMode && dataGridView.CurrentCell.EditedFormattedValue.ToString().Trim() == "")
                {
                    isNameEmpty = true;
                    return;
                }
                if (dataGridView.RowCount > 1 && dataGridView.CurrentCell.ColumnIndex == 0 && !isInDeleteMode)
                {
                    this.CheckSameName();
                }
            }

            // Only an UNMODIFIED row moves to MODIFIED. NEW and NEED_SERIAL_NUMBER rows keep their
            // state, so SaveData still gives them a serial number.
            SerialControl.COLUMN_STATE isModified = (SerialControl.COLUMN_STATE)dataGridView.Rows[e.RowIndex].Cells["Modified"].Value;

            if (isModified == SerialControl.COLUMN_STATE.UNMODIFIED)
            {
                dataGridView.Rows[e.RowIndex].Cells["Modified"].Value = SerialControl.COLUMN_STATE.MODIFIED;
            }
        }

        /// <summary>
        /// Compares the trimmed current value with every other row's trimmed name,
        /// case-sensitively, and stops at the first hit. It only sets isSame and never clears it.
        /// </summary>
        public void CheckSameName()
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if (i != currindex && dataGridView.Rows[i].Cells["action_name"].Value.ToString().Trim() == dataGridView.CurrentCell.Value.ToString().Trim())
                {
                    isSame = true;
                    return;
                }
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // mode true stops this check from forcing EndEdit a second time during the click.
            if (this.IsSameName(true))
            {
                return;
            }

            if (e.RowIndex == -1 && e.ColumnIndex == dataGridView.Columns["action_name"].Index)
            {
                GlobalHelper.OrderFunctionList(dataGridView, ref upOrDown);
            }

            if (dataGridView.RowCount > 0)
            {
                this.AddComboxToDataGrid();
                this.IsSameName();
            }
        }

        public bool GetComboBox()
        {
            if (combox != null && combox.Visible)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With no rows the overlay is hidden. Otherwise it is moved again, and the pulse box and
        /// label are hidden unless Pulse is selected.
        /// </summary>
        public void ResetComboBox()
        {
            if (dataGridView.RowCount == 0)
            {
                this.HiddenComboBox();
                return;
            }
            this.AddComboxToDataGrid();

            if (combox.SelectedIndex != 4)
            {
                if (textBoxPulse != null && textBoxPulse.Visible)
                {
                    textBoxPulse.Visible = false;
                }
                labelSec.Visible = false;
            }
        }

        /// <summary>
        /// Setting index 0 raises SelectedIndexChanged when the index changes. With rows present,
        /// that would blank the current row's command, and the callers in this file call it only
        /// once the grid is empty.
        /// </summary>
        public void HiddenComboBox()
        {
            combox.Visible = false;
            combox.SelectedIndex = 0;
            textBoxPulse.Visible = false;
            labelSec.Visible = false;
        }

        //save data
        public void SaveData(string index)
        {
            string tableName = string.Empty;
            if (controlID == "DO")
            {
                tableName = "T_IOAction";
            }
            else if (controlID == "Relay")
            {
                tableName = "T_RelayAction";
            }
            if (dataGridView.RowCount > 0)
            {
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    string action_name = dataGridView.Rows[i].Cells["action_name"].EditedFormattedValue.ToString().Trim();
                    string action_cmd = this.ConvertCmd(dataGridView.Rows[i].Cells["cmd"].EditedFormattedValue.ToString().Trim());

                    int action_id = AddToMyDataDao.SearchActionId(action_name, AccessHelper.connMy);

                    DataModel.MessageListObject new_model = (DataModel.MessageListObject)dataGridView.Rows[i].Cells["return_message"].Tag;

                    string new_misc = "";

                    if(new_model != null)
                    {
                        var isModified = (SerialControl.COLUMN_STATE)dataGridView.Rows[i].Cells["Modified"].Value;
                        if (isModified == SerialControl.COLUMN_STATE.NEW || isModified == SerialControl.COLUMN_STATE.NEED_SERIAL_NUMBER)
                        {
                            DataModel.ActionModel newActionModel = new_model.actionInfo;
                            newActionModel.serialNumber = ++currentMaxSerialNumber;
                        }

                        // The payload is serialised after the serial number is set, so the JSON
                        // carries the new number.
                        new_misc = new_model.toJsonString();
                    }
                    
                    AddToMyDataDao.InsertAction(tableName, index, action_id, action_name, action_cmd, "", "", new_misc, 0, "", "", AccessHelper.connMy, new_misc);
                }
            }
        }

        //convert
        public string ConvertCmd(string cmd)
        {
            string returnstr = string.Empty;
            if (cmd.Contains("Open"))
            {
                if (controlID == "DO")
                {
                    returnstr = "h";
                }
                else if (controlID == "Relay")
                {
                    returnstr = "o";
                }
            }
            else if (cmd.Contains("Close"))
            {
                if (controlID == "DO")
                {
                    returnstr = "l";
                }
                else if (controlID == "Relay")
                {
                    returnstr = "c";
                }
            }
            else if (cmd.Contains("Toggle"))
            {
                returnstr = "t";
            }
            else if (cmd.Contains("Pulse"))
            {
                float value = Convert.ToSingle(cmd.Replace("Pulse", "").Trim()) * 1000;
                returnstr = "p -t " + value.ToString();
            }
            else
            {
                returnstr = "";
            }
            return returnstr;
        }

        /// <summary>
        /// Reverse of ConvertCmd. It returns "stored,display", and AnylizeActionCmd splits it on
        /// the comma. "p -t" is tested before the bare "t" because it contains a t. Example: "p -t
        /// 1500" gives 1500 / 1000 = 1.5, so the result is "Pulse 1.5,Pulse 1.5 " plus the
        /// translated SEC word.
        /// </summary>
        public string ConvertCmd2(string cmd)
        {
            string returnstr = string.Empty;
            if (cmd.Contains("h") || cmd.Contains("o"))
            {
                returnstr = "Open,Open";
            }
            else if (cmd.Contains("l") || cmd.Contains("c"))
            {
                returnstr = "Close,Close";
            }
            else if (cmd.Contains("p -t"))
            {
                string value = cmd.Replace("p -t", "").Trim();
                value = (Convert.ToSingle(value) / 1000).ToString();
                returnstr = "Pulse " + value + "," + "Pulse " + value + " " + lang.GetString(English_Mapping_Table.SEC);
            }
            else if (cmd.Contains("t"))
            {
                returnstr = "Toggle,Toggle";
            }
            else
            {
                returnstr = "";
            }
            return returnstr;
        }

        /// <summary>
        /// Expects columns action_name, action_cmd and misc in the input table. A code that
        /// ConvertCmd2 does not recognise gives empty command cells, while the name and misc still
        /// come through.
        /// </summary>
        public DataTable AnylizeActionCmd(DataTable dt)
        {
            DataTable action_table = new DataTable();
            action_table.Columns.Add("action_name");
            action_table.Columns.Add("action_cmd");
            action_table.Columns.Add("action_cmd_ui");
            action_table.Columns.Add("misc");
            
            string str = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                
                str = dt.Rows[i]["action_cmd"].ToString();
                str = this.ConvertCmd2(str);               

                if (string.IsNullOrEmpty(str))
                {
                    action_table.Rows.Add(new object[] { dt.Rows[i]["action_name"].ToString(), "",
                                                         "", dt.Rows[i]["misc"].ToString() });
                }
                else
                {
                    // Part 0 of the split is the stored form and part 1 the display form.
                    // DataGridLoadData later puts them into cmd and action_cmd respectively.
                    action_table.Rows.Add(new object[] { dt.Rows[i]["action_name"].ToString(), str.Split(',')[0],
                                                         str.Split(',')[1], dt.Rows[i]["misc"].ToString() });
                }                
            }
            return action_table;
        }

        //load data
        public void DataGridLoadData(DataTable table)
        {
            if (controlID == "DO")
            {
                preDO = table;
            }
            else
            {
                preRelay = table;
            }
                        
            for (int i = 0; i < table.Rows.Count; i++)
            {
                //  action_name , temp
                int index = dataGridView.Rows.Add(new object[] { table.Rows[i]["action_name"].ToString(), ""
                                                                 , table.Rows[i]["action_cmd_ui"].ToString(),
                                                                 table.Rows[i]["action_cmd"].ToString() });
                string strMisc = table.Rows[i]["misc"].ToString();
                bool isNew = false;
                DataModel.MessageListObject model = null;
                // A row with a payload is parsed from its JSON and raises the running maximum
                // serial number when its own is higher. A row without one gets an empty payload
                // and the NEED_SERIAL_NUMBER state.
                if (!string.IsNullOrEmpty(strMisc))
                {
                    model = MessageListObject.Create(strMisc);
                    if (model.actionInfo.serialNumber > currentMaxSerialNumber)
                    {
                        currentMaxSerialNumber = model.actionInfo.serialNumber;
                    }
                }
                else
                {
                    model = new DataModel.MessageListObject();
                    isNew = true;
                }
                dataGridView.Rows[index].Cells["return_message"].Tag = model;

                dataGridView.Rows[index].Cells["Modified"].Value = isNew? SerialControl.COLUMN_STATE.NEED_SERIAL_NUMBER : SerialControl.COLUMN_STATE.UNMODIFIED;
            }
            // The first row became current while it was added, before Mono filled its cells, so
            // the drop-down is set again from the loaded command.
            if (dataGridView.RowCount > 0)
            {
                this.AddComboxToDataGrid();
            }

            //CaculateMargin,when vscroll Visible equal x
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
        /// Reports a change when the row count differs, when a grid name is missing from the
        /// baseline, or when a name's cmd differs from the baseline's action_cmd. Both hold the
        /// stored form, for example "Pulse 1.5". Renaming a row alone returns true. Order and
        /// payload changes are not compared.
        /// </summary>
        public bool IsDataGridEdit()
        {
            DataTable tempTable = new DataTable();
            if (controlID == "DO")
            {
                tempTable = preDO;
            }
            else
            {
                tempTable = preRelay;
            }

            if (tempTable.Rows.Count == 0 && dataGridView.RowCount == 0)
            {
                return false;
            }

            if (tempTable.Rows.Count != dataGridView.RowCount)
            {
                return true;
            }

            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                string name = dataGridView.Rows[i].Cells["action_name"].EditedFormattedValue.ToString().Trim();
                // Single quotes are doubled so that a name containing a quote stays one string
                // literal inside the Select expression.
                name = name.Replace("'", "''");

                string find = string.Format("action_name='{0}'", name);
                DataRow[] filterRow = null;
                filterRow = tempTable.Select(find);
                if (filterRow.Length != 0)
                {
                    string nowCmd = dataGridView.Rows[i].Cells["cmd"].EditedFormattedValue.ToString().Trim();
                    string preCmd = filterRow[0]["action_cmd"].ToString().Trim();
                    if (nowCmd != preCmd)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        public void TranslateUI()
        {
            //translate
            this.SetToolTip();

            // Columns 1 and 3 always get empty headers. Only the name and display-command headers
            // are translated.
            this.TranslateUIMultiLanguage();
        }

        public void TranslateUIMultiLanguage()
        {
            labelSec.Text = lang.GetString(English_Mapping_Table.SEC);

            if (dataGridView.ColumnCount > 0)
            {
                dataGridView.Columns[0].HeaderText = lang.GetString(English_Mapping_Table.FUNCTION);
                dataGridView.Columns[1].HeaderText = "";
                dataGridView.Columns[2].HeaderText = lang.GetString(English_Mapping_Table.COMMAND);
                dataGridView.Columns[3].HeaderText = "";
            }
        }

        public void SetToolTip()
        {
            toolTip1.SetToolTip(labelAdd, lang.GetString(English_Mapping_Table.ADD_ACTION));
            toolTip1.SetToolTip(labelCopy, lang.GetString(English_Mapping_Table.DUPLICATE));
            toolTip1.SetToolTip(labelDelete, lang.GetString(English_Mapping_Table.DELETE_ACTION));
        }

        private void textBoxPulse_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, backspace and '.', one character at a time. Any other key shows
            // a warning and is discarded. Range and format are checked later, on leave or on
            // Enter.
            string regex = @"^[0-9\b.]$";

            Match match = Regex.Match(e.KeyChar.ToString(), regex);

            if (!match.Success)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NUMBER_WARNING),"Attention");
                e.Handled = true;
                return;
            }

            int SelectionLength = textBoxPulse.SelectionLength;

            int start = textBoxPulse.SelectionStart;

            string strValue = textBoxPulse.Text;

            if (e.KeyChar.ToString().Equals("\b"))
            {
                if (start > 0)
                {
                    if (SelectionLength > 0)
                    {
                        if (SelectionLength == textBoxPulse.Text.Length)
                        {
                            strValue = "";
                        }
                        else
                        {
                            strValue = textBoxPulse.Text.Remove(start, SelectionLength);
                        }
                    }
                    else
                    {
                        strValue = textBoxPulse.Text.Remove(start - 1, 1);
                    }
                }
            }
            else
            {
                if (SelectionLength > 0)
                {
                    if (SelectionLength == textBoxPulse.Text.Length)
                    {
                        strValue = e.KeyChar.ToString();
                    }
                    else
                    {
                        strValue = textBoxPulse.Text.Insert(start, e.KeyChar.ToString());
                        strValue = strValue.Remove(start + 1, SelectionLength);
                    }
                }
                else
                {
                    strValue = textBoxPulse.Text.Insert(start, e.KeyChar.ToString());
                }
            }
        }

        private void textBoxPulse_Enter(object sender, EventArgs e)
        {
            // Same visibility toggle as Combo_Enter, here for the pulse box.
            if (categoryEvent.Invoke())
            {
                textBoxPulse.Visible = false;

                //目的是為了讓comboBox出現在datagridview中的inpagedrag中,用set Combobox 屬性不夠
                textBoxPulse.Visible = true;
            }
            else
            {
                this.IsSameName();
            }
        }

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Draws the default background and content, then adds a grey rule 6 px above the
            // bottom of each header cell. The command column header also gets a short vertical
            // separator at its left edge. Handled stops the grid from painting the cell again.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);//畫背景
            e.PaintContent(e.CellBounds);//畫出content文字 and cell的邊邊框             

            if (e.RowIndex == -1)
            {
                using (Pen p = new Pen(Color.FromArgb(255, 150, 150, 150), 1))
                {
                    e.Graphics.DrawLine(p, new Point(e.CellBounds.Left, e.CellBounds.Bottom - 6), new Point(e.CellBounds.Right, e.CellBounds.Bottom - 6));
                    if (e.ColumnIndex == 2)
                    {
                        e.Graphics.DrawLine(p, new Point(e.CellBounds.Left + 2, e.CellBounds.Top - 2), new Point(e.CellBounds.Left + 2, e.CellBounds.Bottom - 10));
                    }
                }
            }
            e.Handled = true;
        }

        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            (dataGridView.EditingControl as TextBox).BorderStyle = BorderStyle.FixedSingle;
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The handler is detached while it runs, because SetDataGridViewColumnWidth changes a
            // column width and would otherwise call this handler again.
            dataGridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            int index = e.Column.Index;
            this.SetDataGridViewColumnWidth(index);
            this.AddComboxToDataGrid();
            dataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
        }

        public void SetDataGridViewColumnWidth(int index)
        {
            // Any width left over after the margin goes to the command column. Example: a 600 px
            // grid with a 17 px margin and 500 px of visible columns gives column 2 an extra 83
            // px. When nothing is left over, no column changes.
            int totalWidth = dataGridView.Width - margin;

            if (totalWidth > this.CalculageTotalWidth())
            {
                int remainWitdth = totalWidth - this.CalculageTotalWidth();
                dataGridView.Columns[2].Width = dataGridView.Columns[2].Width + remainWitdth;
            }
        }

        private void RelayControl_Load(object sender, EventArgs e)
        {
            // The overlay controls are placed inside the grid first, so the positions
            // AddComboxToDataGrid computes are measured from the grid. The row font is divided by
            // Program.DPI, and the three labels are lined up from the right edge of panel1 with 10
            // px gaps.
            this.DataGridInit();
            dataGridView.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(9.75/Program.DPI));

            labelDelete.Location = new Point(panel1.Width - 10 - labelDelete.Width, 12);
            labelCopy.Location = new Point(labelDelete.Location.X - 10 - labelCopy.Width, 12);
            labelAdd.Location = new Point(labelCopy.Location.X - 10 - labelAdd.Width, 12);
            this.TranslateUIMultiLanguage();
        }

        /// <summary>
        /// Hidden columns are left out, so only the space that columns actually take on screen is
        /// counted.
        /// </summary>
        public int CalculageTotalWidth()
        {
            int total = 0;
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                if (dataGridView.Columns[i].Visible)
                {
                    total = total + dataGridView.Columns[i].Width;
                }
            }
            return total;
        }

        public void DataGridInit()
        {
            dataGridView.EnableHeadersVisualStyles = false;
            // Once inside the grid's Controls, the overlays are clipped to the grid and positioned
            // in its coordinates, which the header-plus-rows arithmetic relies on.
            dataGridView.Controls.Add(textBoxPulse);
            dataGridView.Controls.Add(combox);
            dataGridView.Controls.Add(labelSec);
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // With EditMode set to EditProgrammatically, a double-click on the name column is how
            // the user starts a rename. BeginEdit(true) selects the whole name.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0 && dataGridView.RowCount > 0)
            {
                dataGridView.BeginEdit(true);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs one search with everything typed since the first key, then stops the timer and
            // clears the buffer for the next burst.
            this.DataGridViewFilter(filterPress);

            timer1.Enabled = false;
            filterPress = string.Empty;
        }

        private void RelayControl_Resize(object sender, EventArgs e)
        {
            // Shares spare width between the name and display-command columns, and an odd pixel
            // goes to the command column. Example: 51 px spare gives 25 and 26. A negative spare
            // of -51 gives -25 and -26. The margin used here is the one from before this resize,
            // and it is updated afterwards.
            int totalWidth = dataGridView.Width - margin;
            int remainWitdth = totalWidth - this.CalculageTotalWidth();
            int remainWitdth2 = remainWitdth % 2;
            int width1 = dataGridView.Columns[0].Width;
            int width2 = dataGridView.Columns[2].Width;
            dataGridView.Columns[0].Width = width1 + (remainWitdth) / 2;
            dataGridView.Columns[2].Width = width2 + (remainWitdth) / 2 + remainWitdth2;

            //CaculateMargin,when vscroll Visible equal x
            if (dataGridView.DisplayedRowCount(false) == dataGridView.RowCount)
            {
                margin = 0;
            }
            else
            {
                margin = 17;
            }

            this.AddComboxToDataGrid();            
        }

        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The input method is allowed on the name column and turned off on the other columns.
            if (dataGridView.CurrentCell.ColumnIndex == 0)
            {
                dataGridView.ImeMode = ImeMode.NoControl;
            }
            else
            {
                dataGridView.ImeMode = ImeMode.Disable;
            }
        }

        //add Form_property_search
        public void GetInMainUI()
        {
            // Writes C# source lines through ImportDataLog.WriteCS for a method that fills
            // RelayFormUI. It records the size, location, font size and bold flag of each control
            // directly on this control and of each control in panel1.
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> RelayFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getRelayFormUI()");
            ImportDataLog.WriteCS("{");
            foreach (Control control in this.Controls)
            {
                ImportDataLog.WriteCS("RelayFormUI.Add(\"" + control.Name + "\",new SetFormProperty(new System.Drawing.Size(" + control.Size.Width.ToString() + "," + control.Size.Height.ToString() + "),new System.Drawing.Point(" + control.Location.X.ToString() + "," + control.Location.Y.ToString() + ")," + control.Font.Size.ToString() + "," + control.Font.Bold.ToString() + "));");
            }
            foreach (Control control in panel1.Controls)
            {
                ImportDataLog.WriteCS("RelayFormUI.Add(\"" + control.Name + "\",new SetFormProperty(new System.Drawing.Size(" + control.Size.Width.ToString() + "," + control.Size.Height.ToString() + "),new System.Drawing.Point(" + control.Location.X.ToString() + "," + control.Location.Y.ToString() + ")," + control.Font.Size.ToString() + "," + control.Font.Bold.ToString() + "));");
            }
            ImportDataLog.WriteCS("}");
        }

        /// <summary>
        /// Applies the sizes, locations and fonts recorded in Form_property.RelayFormUI, scaling
        /// the font size by Program.DPI. Every child control's name must be a key in that
        /// dictionary, or the indexer throws KeyNotFoundException.
        /// </summary>
        private void GetOutMainUI()
        {
            string name = string.Empty;
            foreach (Control control in this.Controls)
            {
                name = control.Name;
                control.Size = Form_property.RelayFormUI[name].m_Size;
                control.Location = Form_property.RelayFormUI[name].m_Point;
                float value = Convert.ToSingle(Form_property.RelayFormUI[name].m_FontSize / Program.DPI);
                if (Form_property.RelayFormUI[name].m_FontBolder)
                {
                    control.Font = new System.Drawing.Font("Microsoft Sans Serif", value, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    control.Font = new System.Drawing.Font("Microsoft Sans Serif", value, System.Drawing.FontStyle.Regular);
                }
            }

            foreach (Control control in panel1.Controls)
            {
                name = control.Name;
                control.Size = Form_property.RelayFormUI[name].m_Size;
                control.Location = Form_property.RelayFormUI[name].m_Point;
                float value = Convert.ToSingle(Form_property.RelayFormUI[name].m_FontSize / Program.DPI);
                if (Form_property.RelayFormUI[name].m_FontBolder)
                {
                    control.Font = new System.Drawing.Font("Microsoft Sans Serif", value, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    control.Font = new System.Drawing.Font("Microsoft Sans Serif", value, System.Drawing.FontStyle.Regular);
                }
            }
        }

        private void textBoxPulse_Leave(object sender, EventArgs e)
        {
            //修改修正規表達式
            //re-write pulse format
            string regex = @"^-?(0|[1-9]\d*)(\.\d{1})?$";

            Regex r = new Regex(regex, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            string text = textBoxPulse.Text.Trim();

            MatchCollection mc = r.Matches(text);
            
            if (mc.Count <= 0)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.RANGE_01_1800), lang.GetString(English_Mapping_Table.ATTENTION));
                // Focus goes back to the box, so the user cannot leave it until the value is
                // fixed.
                textBoxPulse.Focus();
                return;
            }
            else
            {
                float value = 0;
                if (!string.IsNullOrEmpty(text))
                {
                    value = Convert.ToSingle(text);
                }

                if (value < 0.1 || value > 1800)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.RANGE_01_1800), lang.GetString(English_Mapping_Table.ATTENTION));
                    textBoxPulse.Focus();
                    return;
                }

                lastPulse = value.ToString();
                int index = dataGridView.CurrentCell.RowIndex;
                // The command cells are updated only when the drop-down's text is exactly "Pulse".
                if (combox.Text.Equals("Pulse"))
                {
                    dataGridView.Rows[index].Cells["action_cmd"].Value = combox.Text + " " + value.ToString() + " " +
                        lang.GetString(English_Mapping_Table.SEC);

                    dataGridView.Rows[index].Cells["cmd"].Value = combox.Text + " " + value.ToString();
                }
            }
        }

        /// <summary>
        /// Checks only the range, not the format. When the pulse value is outside 0.1–1800, the
        /// last accepted value goes back into the box with the caret at the end, focus returns to
        /// the box, and the method returns true so the caller can stop. With any other command it
        /// returns false.
        /// </summary>
        public bool TurnToInvalidCmd()
        {
            if (combox.Text.Contains("Pulse"))
            {
                string text = textBoxPulse.Text.Trim();

                float value = 0;
                if (!string.IsNullOrEmpty(text))
                {
                    value = Convert.ToSingle(text);
                }

                if (value < 0.1 || value > 1800)
                {
                    textBoxPulse.Text = lastPulse;
                    textBoxPulse.Select(textBoxPulse.TextLength, 0);
                    textBoxPulse.Focus();
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
