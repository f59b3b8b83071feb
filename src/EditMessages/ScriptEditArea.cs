/*
 * Hosts a two-step editor for a script message: the left side holds the script text with a
 * query-interval and a trigger-mode drop-down, and the right side holds a grid of the script's
 * variables. LoadContent copies a ScriptModel into m_scriptModel and fills the text, combos and
 * grid. The Next button and GetScriptObject both run ScriptParser on the text: Next rebuilds the
 * grid rows, and GetScriptObject decides whether saving may go ahead. Each grid row keeps its
 * VariableModel in the Tag of its VariableName cell, and the edit, validation, paste and sync
 * handlers change that object and the visible cells together, so saving can collect the list
 * straight from the Tags. A floating RangeTextBoxControl is laid over the Range cell to edit min
 * and max, and several handlers hide it when the selection or the column widths change.
 */
using Database_Generator.DataModel;
using Database_Generator.Helper;
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Database_Generator.EditMessages
{
    public partial class ScriptEditArea : UserControl, IEditMessageAction
    {
        private const int MILLI_SEC_UNIT = 1000;
        private const int MIN_UNIT = 60;
        /// <summary>
        /// Column positions follow the order the designer adds the columns: VariableName, Type,
        /// Range, DefaultValue. The validation and edit handlers compare CurrentCell.ColumnIndex
        /// against these.
        /// </summary>
        private const int VARIABLE_NAME_COL_IDX = 0;
        private const int VARIABLE_TYPE_COL_IDX = 1;
        private const int VARIABLE_RANGE_COL_IDX = 2;
        private const int VARIABLE_DEFAULT_VALUE_COL_IDX = 3;
        /// <summary>
        /// Range text shown when a row's type is switched to ASCII or HEX in CellValueChanged; it
        /// matches the min and max written into the row's VariableModel there.
        /// </summary>
        private const string DEFAULT_ASCII_RANGE_STR = "0 - 10";
        private const string DEFAULT_HEX_RANGE_STR = "00 - FF";
        /// <summary>
        /// Custom clipboard format name: CopySelectedVariable stores a VariableModel under it and
        /// PasteCopiedVariable reads it back.
        /// </summary>
        private static string COPIED_VARIABLES = "CopiedVariables";

        /// <summary>
        /// Maps display text to the trigger mode number. GenerateTriggerMode turns each entry into
        /// a combo item, and LoadContent and GetScriptObject convert between that number and the
        /// selected item.
        /// </summary>
        Dictionary<string, int> TriggerModeDic = new Dictionary<string, int>() { { "and", 0 }, { "or", 1 }, { "independent", 2 }, { "always", 3 } };     //Trigger mode in pull-down list
        /// <summary>
        /// Supplies the translated label and header texts in TranslateUIMultiLanguage and the
        /// seconds and minutes suffixes in GenerateFrequency.
        /// </summary>
        Language lang = new Language();
        // control
        private RangeTextBoxControl m_rangeTextBoxControl;
        //  model
        private ScriptModel m_scriptModel = null;       //The ScriptMode equipped with the currently selected item
        // 設定資料列編號
        private int m_currRowIdx = -1;
        // 設定資料列的顏色
        private System.Drawing.Color selectedColor = System.Drawing.Color.FromArgb(231, 232, 231);
        /// <summary>
        /// Colour for the row under the pointer in CellMouseMove; CellMouseLeave and
        /// toggleSelectionRowColor put the plain colours back.
        /// </summary>
        private System.Drawing.Color hoverColor = System.Drawing.Color.FromArgb(143, 201, 8);
        #region initialize
        /// <summary>
        /// Builds the designer controls. The combo items, the range editor and the translated texts
        /// are added later, in ScriptEditArea_Load.
        /// </summary>
        public ScriptEditArea()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the control is first loaded: it fills both drop-downs, adds the hidden range
        /// editor to the grid and translates the labels. LoadContent matches saved frequency and
        /// trigger values against these combo items, so a LoadContent call made before this handler
        /// finds no item to select.
        /// </summary>
        private void ScriptEditArea_Load(object sender, EventArgs e)
        {
            GenerateFrequency();
            GenerateTriggerMode();

            // Must run before the grid is used, because CellValidating and SelectionChanged read
            // m_rangeTextBoxControl without a null check.
            InitVariableGrid();

            TranslateUIMultiLanguage();
        }
        /// <summary>
        /// Replaces the designer's English texts with strings from lang, including the four grid
        /// column headers, which are looked up by column name.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            labelEditScript.Text = lang.GetString(English_Mapping_Table.EDIT_SCRIPT);
            labelScriptInfo.Text = lang.GetString(English_Mapping_Table.SCRIPT_INFORMATION);

            labelFrequency.Text = lang.GetString(English_Mapping_Table.IDS_QUERY_INTERVAL);
            labelTriggerMode.Text = lang.GetString(English_Mapping_Table.IDS_UPDATE_STATUS_METHOD);
            labelNext.Text = lang.GetString(English_Mapping_Table.NEXT);
            labelVariable.Text = lang.GetString(English_Mapping_Table.VARIABLE_SETTING);
            labelVariableList.Text = lang.GetString(English_Mapping_Table.VARIABLE_LIST);
            dataGridVariable.Columns["VariableName"].HeaderText = lang.GetString(English_Mapping_Table.NAME);
            dataGridVariable.Columns["Type"].HeaderText = lang.GetString(English_Mapping_Table.TYPE);
            dataGridVariable.Columns["Range"].HeaderText = lang.GetString(English_Mapping_Table.RANGE);
            dataGridVariable.Columns["DefaultValue"].HeaderText = lang.GetString(English_Mapping_Table.DEFAULT_VALUE);
        }

        /// <summary>
        /// Creates the floating min/max editor as a child of the grid, so its Location is measured
        /// in grid coordinates. It stays hidden until AddRangeControlToDataGrid places it over a
        /// Range cell.
        /// </summary>
        private void InitVariableGrid()
        {
            m_rangeTextBoxControl = new RangeTextBoxControl();
            dataGridVariable.Controls.Add(m_rangeTextBoxControl);
            m_rangeTextBoxControl.Visible = false;
        }

        /// <summary>
        /// Checks the cell being left before the grid accepts it. For the Range column the check
        /// runs only while the range editor is visible, that is, while the user is entering a min
        /// and max. For the DefaultValue column it runs whenever that column is current. Setting
        /// e.Cancel keeps focus on the cell until the value is corrected.
        /// </summary>
        private void dataGridVariable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.ColumnIndex == VARIABLE_RANGE_COL_IDX
                && m_rangeTextBoxControl.Visible == true)
            {
                // EditedFormattedValue gives the type as shown in the cell, including a combo
                // choice that has not been committed yet.
                string type = dataGridVariable["Type", dataGridVariable.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                // STRING rows carry no range, so nothing is checked for them.
                if (!type.Equals("String", StringComparison.OrdinalIgnoreCase))
                {
                    // Builds the text the checker parses; for example, min 10 and max 20 give
                    // "10-20".
                    string enterRangeValue = m_rangeTextBoxControl.GetMin() + "-" + m_rangeTextBoxControl.GetMax();
                    RangeRuleChecker rangeChecker = new RangeRuleChecker();
                    string errorMsg = string.Empty;
                    // Zero means valid. A type that is neither ASCII nor HEX leaves the result at
                    // zero, so its range passes.
                    int checkResult = 0;
                    if (type.Equals("ASCII", StringComparison.OrdinalIgnoreCase))
                    {
                        checkResult = rangeChecker.TypeASCLim(enterRangeValue, ref errorMsg);
                    }
                    else if (type.Equals("HEX", StringComparison.OrdinalIgnoreCase))
                    {
                        checkResult = rangeChecker.TypeHexLim(enterRangeValue, ref errorMsg);
                    }

                    // A nonzero checker result rejects the range, and the editor stays shown so
                    // the user can keep editing it.
                    if (checkResult != 0)
                    {
                        e.Cancel = true;
                        m_rangeTextBoxControl.Visible = true;
                        GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                        return;
                    }
                    ///
                    /// 下面用來修改Variable Tag上的值 避免寫兩個Range TextBox的動作
                    /// 當Range值改變 Variable model上的Min和Max也跟著改變
                    /// 
                    VariableModel rowVariable = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                    // Trimmed values are stored, so " 1 " and " 9 " become "1" and "9", and the
                    // cell then reads "1 - 9".
                    rowVariable.min = m_rangeTextBoxControl.GetMin().Trim();
                    rowVariable.max = m_rangeTextBoxControl.GetMax().Trim();
                    // A new range resets the default to the new minimum, so a default chosen for
                    // the old range is not carried over.
                    rowVariable.defaultValue = rowVariable.min;

                    enterRangeValue = rowVariable.min + " - " + rowVariable.max;
                    // The cell shows min and max joined by " - ", the same form AddVariable
                    // writes.
                    dataGridVariable.CurrentCell.Value = enterRangeValue;
                    dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].Value = rowVariable.min;
                    // Hiding the editor after a valid range also keeps this branch from running
                    // again for the same cell.
                    m_rangeTextBoxControl.Visible = false;
                }
            }

            // Default values are checked against the min and max held in the row's VariableModel,
            // not against the text of the Range cell.
            if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.ColumnIndex == VARIABLE_DEFAULT_VALUE_COL_IDX)
            {
                string type = dataGridVariable["Type", dataGridVariable.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                if (!type.Equals("String", StringComparison.OrdinalIgnoreCase))
                {
                    VariableModel rowData = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                    string defaultValue = dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                    RangeRuleChecker rangeChecker = new RangeRuleChecker();
                    string errorMsg = string.Empty;
                    if (type.Equals("ASCII", StringComparison.OrdinalIgnoreCase))
                    {
                        bool isvalid = rangeChecker.IsDefaultAsciiValid(defaultValue, rowData.min, rowData.max, ref errorMsg);
                        if (!isvalid)
                        {
                            e.Cancel = true;
                            // On failure the cell is set back to the minimum before the warning,
                            // and the cancel keeps the user in the cell.
                            dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].Value = rowData.min;
                            GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                            return;
                        }
                    }
                    else if (type.Equals("HEX", StringComparison.OrdinalIgnoreCase))
                    {
                        bool isValid = rangeChecker.IsDefaultHexValid(defaultValue, rowData.min, rowData.max, ref errorMsg);
                        if (!isValid)
                        {
                            e.Cancel = true;
                            dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].Value = rowData.min;
                            GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region initialize

        /// <summary>
        /// generate the items of frequency
        /// </summary>
        private void GenerateFrequency()
        {
            // Fills comboFrequency with query intervals whose Value is in milliseconds: 0.1 to 1.0
            // s in 0.1 s steps, 2 to 30 s in 1 s steps, then 1, 3 and 5 minutes, and 10 to 60
            // minutes in 10 minute steps. LoadContent matches a saved frequency against these
            // Values, and GetScriptObject saves the Value of the chosen item.
            double time, interval;
            string strText = string.Empty;

            time = 0;
            interval = 0.1;
            for (int i = 0; i < 10; i++)
            {
                time += interval;
                // "{0:0.0}" prints one decimal place, so the third pass reads "0.3" followed by
                // the translated seconds unit.
                strText = String.Format("{0:0.0}", time) + " " + lang.GetString(English_Mapping_Table.SEC);

                ComboboxItem alias = new ComboboxItem();
                alias.Text = strText;
                alias.Value = time * MILLI_SEC_UNIT;
                comboFrequency.Items.Add(alias);
            }

            time = 1;
            interval = 1;
            // time starts at 1 and is increased before use, so the 29 passes give 2 through 30
            // seconds and no second 1.0 entry.
            for (int i = 1; i < 30; i++)
            {
                time += interval;
                strText = string.Format("{0:0.0}", time) + " " + lang.GetString(English_Mapping_Table.SEC);

                ComboboxItem alias = new ComboboxItem();
                alias.Text = strText;
                // Seconds times 1000 gives milliseconds, so the 2 s entry holds 2000.
                alias.Value = time * MILLI_SEC_UNIT;
                comboFrequency.Items.Add(alias);
            }

            time = 1;
            strText = String.Format("{0:0.0}", time) + " " + lang.GetString(English_Mapping_Table.MIN);
            ComboboxItem alias1 = new ComboboxItem();
            alias1.Text = strText;
            // Each minute counts as 60 000 ms, so the 1 minute entry holds 60000 and the 3 minute
            // entry holds 180000.
            alias1.Value = time * MILLI_SEC_UNIT * MIN_UNIT;
            comboFrequency.Items.Add(alias1);

            time = 3;
            strText = String.Format("{0:0.0}", time) + " " + lang.GetString(English_Mapping_Table.MIN);
            ComboboxItem alias2 = new ComboboxItem();
            alias2.Text = strText;
            alias2.Value = time * MILLI_SEC_UNIT * MIN_UNIT;
            comboFrequency.Items.Add(alias2);

            time = 5;
            strText = String.Format("{0:0.0}", time) + " " + lang.GetString(English_Mapping_Table.MIN);
            ComboboxItem alias3 = new ComboboxItem();
            alias3.Text = strText;
            alias3.Value = time * MILLI_SEC_UNIT * MIN_UNIT;
            comboFrequency.Items.Add(alias3);

            // time is printed before it is increased, so the six passes give 10, 20, 30, 40, 50
            // and 60 minutes, with no decimal place.
            time = 10;
            interval = 10;
            for (int i = 0; i < 6; i++)
            {
                strText = String.Format("{0:0}", time) + " " + lang.GetString(English_Mapping_Table.MIN);
                ComboboxItem alias = new ComboboxItem();
                alias.Text = strText;
                alias.Value = time * MILLI_SEC_UNIT * MIN_UNIT;
                comboFrequency.Items.Add(alias);
                time += interval;
            }
        }

        /// <summary>
        /// Adds one combo item per TriggerModeDic entry. The text is the mode name shown to the
        /// user and the Value is the number kept in ScriptModel.triggerMode.
        /// </summary>
        private void GenerateTriggerMode()
        {
            foreach (KeyValuePair<string, int> mode in TriggerModeDic)
            {
                ComboboxItem alias = new ComboboxItem();
                alias.Text = mode.Key;
                alias.Value = mode.Value;
                comboTrigger.Items.Add(alias);
            }
        }


        /// <summary>
        /// Enables Next only when the script text holds something other than whitespace, and swaps
        /// the button image to match. An empty script gives the parser nothing to read.
        /// </summary>
        private void CheckScriptCompilable()
        {
            if (scriptContentText.Text.Trim() == "")
            {
                this.buttonNext.Enabled = false;
                this.buttonNext.Image = Properties.Resources.next_disable;
            }
            else
            {
                this.buttonNext.Enabled = true;
                this.buttonNext.Image = Database_Generator.Properties.Resources.next_normal;
            }
        }
        /// <summary>
        /// Runs on every text change so the Next button follows the text. LoadContent detaches it
        /// while it fills the text.
        /// </summary>
        private void scriptContentText_TextChanged(object sender, EventArgs e)
        {
            CheckScriptCompilable();
        }

        #endregion

        #region IEditMessageAction

        /// <summary>
        /// Fills the panel from a saved message. The grid is cleared and Next disabled first, so no
        /// rows from a previously shown message remain. A null model leaves the panel empty and
        /// m_scriptModel unchanged.
        /// </summary>
        public void LoadContent(MessageModel dataModel)
        {
            dataGridVariable.Rows.Clear();
            buttonNext.Enabled = false;

            if (dataModel != null)
            {
                //Copy all properties of MessageModel
                m_scriptModel = new ScriptModel((ScriptModel)dataModel);
                // The handler is removed while the stored text is written, so loading does not run
                // CheckScriptCompilable. The Next button stays disabled until the user edits the
                // script.
                scriptContentText.TextChanged -= new EventHandler(scriptContentText_TextChanged);
                // content is held as a hex string and shown as ASCII text; GetScriptObject
                // converts it back with AsciiStringToHexString.
                scriptContentText.Text = GlobalHelper.HexToASCII(m_scriptModel.content);
                scriptContentText.TextChanged += new EventHandler(scriptContentText_TextChanged);
                // Picks the combo item whose millisecond Value equals the stored frequency.
                // SingleOrDefault gives null when none matches, which clears the selection, and
                // throws if two items match.
                comboFrequency.SelectedItem = comboFrequency.Items.Cast<ComboboxItem>().SingleOrDefault(i => m_scriptModel.frequency == int.Parse(i.Value.ToString()));
                // The same lookup for the trigger mode number, against the items built from
                // TriggerModeDic.
                comboTrigger.SelectedItem = comboTrigger.Items.Cast<ComboboxItem>().SingleOrDefault(i => m_scriptModel.triggerMode == int.Parse(i.Value.ToString()));

                if (m_scriptModel.variableList != null)
                {
                    foreach (VariableModel var in m_scriptModel.variableList)
                    {
                        AddVariable(var);
                    }
                    // Marks the first row as the one whose colours toggleSelectionRowColor resets
                    // on the next cell click.
                    m_currRowIdx = 0;
                }
            }
        }

        /// <summary>
        /// Parses the current script text with the trigger mode text and rebuilds the grid from the
        /// variables the parser returns. The grid is cleared before parsing, so a script that fails
        /// to parse leaves an empty grid and shows the parser's message. Edits made to the old rows
        /// are discarded in both cases.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            dataGridVariable.Rows.Clear();
            m_currRowIdx = -1;
            ScriptParser parser = new ScriptParser();
            List<VariableModel> varList = new List<VariableModel>();
            List<FunctionInfo> functionList = new List<FunctionInfo>();
            // A result of 0 means success; any other value is an error code that
            // GetParsingErrorMessage turns into text.
            int result = parser.Parse(scriptContentText.Text, ref functionList, ref varList, comboTrigger.Text);  //Parse Script 
            if (result == 0)
            {
                foreach (VariableModel var in varList)
                {
                    AddVariable(var);
                }
            }
            else
            {
                string errorMsg = parser.GetParsingErrorMessage(result);
                GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
            }
        }

        /// <summary>
        /// Appends one grid row for a variable and stores the VariableModel itself in the
        /// VariableName cell's Tag. Later edits change this object, and GetScriptObject reads it
        /// back. Only ASCII and HEX variables get a Range text; for example, min "0" and max "10"
        /// show as "0 - 10". Other types leave the cell empty.
        /// </summary>
        private void AddVariable(VariableModel newVar)
        {
            int index = dataGridVariable.Rows.Add(1);  //Add DataGrid Row
            dataGridVariable["VariableName", index].Value = newVar.fullName;    //VariableName 
            dataGridVariable["VariableName", index].Tag = newVar; //VariableModel
            // Upper-cased so the text matches an item of the Type combo column, which lists ASCII,
            // HEX and STRING.
            dataGridVariable["Type", index].Value = newVar.type.ToUpper();
            if (newVar.type == "ASCII" || newVar.type == "HEX")
            {
                string rangeStr = newVar.min + " - " + newVar.max;
                dataGridVariable["Range", index].Value = rangeStr;
            }
            dataGridVariable["DefaultValue", index].Value = newVar.defaultValue;
        }

        #endregion

        #region Range TextBox Control

        /// <summary>
        /// Write in value to the Range INFO 
        /// </summary>
        private void SetRangeValueString(Object sender, EventArgs e)
        {
            if (dataGridVariable.CurrentCell != null)
            {
                VariableModel rowData = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                rowData.min = m_rangeTextBoxControl.GetMin();
                rowData.max = m_rangeTextBoxControl.GetMax();
                string rangeString = m_rangeTextBoxControl.GetMin() + " - " + m_rangeTextBoxControl.GetMax();
                dataGridVariable.CurrentCell.Value = rangeString;
            }
        }

        /// <summary>
        /// Put TextBox Control onto the VariableGrid Range section
        /// </summary>
        public void AddRangeControlToDataGrid()
        {
            // Places the range editor over the current row's Range cell. Rows are taken as 24
            // pixels high, the RowTemplate height set in the designer, so dividing the scroll
            // offset by 24 gives the number of rows scrolled out of view.
            if (dataGridVariable.RowCount > 0)
            {
                int scrollOffset = dataGridVariable.VerticalScrollingOffset / 24;   //stands for how many scroll you moved
                int rowIndex = dataGridVariable.CurrentCell.RowIndex;   //stands for which row of the entire Rows
                // The X of the Range cell in the current row is used as the column's left edge.
                // A cellLeft of 0 is treated as not displayed and hides the editor.
                int cellLeft = dataGridVariable.GetCellDisplayRectangle(VARIABLE_RANGE_COL_IDX, rowIndex, false).X;     //Get the left position of Range cell
                if (CheckRowIsVisible(rowIndex) && cellLeft > 0)
                {
                    // Y below the header. For example, with a 30 pixel header, current row 5 and 2
                    // rows scrolled, the editor goes to 30 + 24 × 3 = 102.
                    int controlHeight = dataGridVariable.ColumnHeadersHeight + (24 * (rowIndex - scrollOffset)); //In order to modify the Height position (Y position) of the control
                    string[] range = ((string)dataGridVariable.CurrentCell.Value).Split('-');
                    VariableModel rowVariable = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                    // The editor is filled from the VariableModel rather than from the cell text,
                    // so min and max appear exactly as stored.
                    string min = rowVariable.min;
                    string max = rowVariable.max;
                    m_rangeTextBoxControl.SetMin(min);
                    m_rangeTextBoxControl.SetMax(max);
                    m_rangeTextBoxControl.Visible = true;
                    m_rangeTextBoxControl.Location = new System.Drawing.Point(cellLeft, controlHeight);
                }
                else
                {
                    m_rangeTextBoxControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// To Check weather the row is visible on the screen or not
        /// </summary>
        /// <param name="rowIndex">the row index you want to check</param>
        public bool CheckRowIsVisible(int rowIndex)
        {
            // Counts the rows that fit below the header and rounds a partly shown last row up.
            // With the designer's 502 pixel grid and 30 pixel header, 472 / 24 is 19 with 16 left
            // over, so the count is 20.
            int scrollOffset = dataGridVariable.VerticalScrollingOffset / 24;   //stands for how many scroll you moved
            int numberOfVisibleRows;
            numberOfVisibleRows = (dataGridVariable.Height - dataGridVariable.ColumnHeadersHeight) / 24;   //stands for numbers of row that are visible
            if (((dataGridVariable.Height - dataGridVariable.ColumnHeadersHeight) % 24) > 0)            {
                numberOfVisibleRows++;
            }
            // The row counts as on screen when its position relative to the first displayed row is
            // from 0 up to and including that count.
            if (rowIndex - scrollOffset < 0 || rowIndex - scrollOffset > numberOfVisibleRows)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// change the state of the Copy and Sync button
        /// depends on the state of the current row count
        /// </summary>
        private void dataGridVariable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and change nothing.
            if (e.RowIndex == -1)
            {
                return;
            }

            // Copy and Sync act on one source row, so both buttons are disabled while several rows
            // are selected. Paste stays available because it writes to every selected row.
            if (dataGridVariable.SelectedRows.Count > 1)
            {
                labelCopy.Enabled = false;
                labelCopy.Image = Database_Generator.Properties.Resources.Copy_Information_disable;
                labelSyncAll.Enabled = false;
                labelSyncAll.Image = Database_Generator.Properties.Resources.Snyc_All_disable;
            }
            else
            {
                labelCopy.Enabled = true;
                labelCopy.Image = Database_Generator.Properties.Resources.Copy_Information_normal;
                labelSyncAll.Enabled = true;
                labelSyncAll.Image = Database_Generator.Properties.Resources.Snyc_All_normal;
            }
            // 切換目前列的顏色
            toggleSelectionRowColor();
            // The previous row's colours are reset before m_currRowIdx moves to the clicked row,
            // so the reset applies to the row being left.
            m_currRowIdx = e.RowIndex;

            // A Range click on an ASCII or HEX row opens the min/max editor; STRING rows have no
            // range to edit.
            if (e.ColumnIndex == dataGridVariable.Columns["Range"].Index)
            {
                if (!dataGridVariable.CurrentRow.Cells["Type"].Value.ToString().Equals("STRING", StringComparison.OrdinalIgnoreCase))
                {
                    AddRangeControlToDataGrid();
                }
            }
            else if (e.ColumnIndex == dataGridVariable.Columns["Type"].Index || e.ColumnIndex == dataGridVariable.Columns["DefaultValue"].Index)
            {
                //Show combobox as clicking
                dataGridVariable.BeginEdit(true);
            }
        }

        #endregion

        private void dataGridVariable_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null) return;
            e.Row.Cells["Type"].Value = "ASCII";
            grid.BindingContext[grid.DataSource].EndCurrentEdit();      //fix commit된 이후에 BindingSource가 갖고 있는 Data가 변경돼지 않음
        }

        /// <summary>
        /// Runs after a DefaultValue edit is committed and applies the same ASCII or HEX check as
        /// CellValidating, against the row's stored min and max. It cannot cancel, so a rejected
        /// value is replaced by the minimum and the cell is reopened for editing before the warning
        /// is shown.
        /// </summary>
        private void dataGridVariable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.ColumnIndex == VARIABLE_DEFAULT_VALUE_COL_IDX)
            {
                string type = dataGridVariable["Type", dataGridVariable.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                if (!type.Equals("String", StringComparison.OrdinalIgnoreCase))
                {
                    VariableModel rowData = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                    string defaultValue = dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                    RangeRuleChecker rangeChecker = new RangeRuleChecker();
                    string errorMsg = string.Empty;
                    if (type.Equals("ASCII", StringComparison.OrdinalIgnoreCase))
                    {
                        bool isvalid = rangeChecker.IsDefaultAsciiValid(defaultValue, rowData.min, rowData.max, ref errorMsg);
                        if (!isvalid)
                        {
                            dataGridVariable.BeginEdit(true);
                            dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].Value = rowData.min;
                            GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                        }
                    }
                    else if (type.Equals("HEX", StringComparison.OrdinalIgnoreCase))
                    {
                        bool isValid = rangeChecker.IsDefaultHexValid(defaultValue, rowData.min, rowData.max, ref errorMsg);
                        if (!isValid)
                        {
                            dataGridVariable.BeginEdit(true);
                            dataGridVariable["DefaultValue", dataGridVariable.CurrentCell.RowIndex].Value = rowData.min;
                            GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Change the value of the combobox instantly 
        /// or the value will only change 
        /// when you choose another row/column
        /// </summary>
        private void dataGridVariable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing the dirty cell raises CellValueChanged for the Type cell at once, and
            // that handler resets the row's range and default.
            if (dataGridVariable.IsCurrentCellDirty)
            {
                dataGridVariable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Keeps the row's VariableModel in step with a committed cell change. A new Type resets
        /// the range and default to that type's starting values: STRING clears min and max and sets
        /// the default to "NULL", ASCII uses 0 to 10, and HEX uses 00 to FF. A DefaultValue change
        /// is copied into the model.
        /// </summary>
        private void dataGridVariable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.ColumnIndex == VARIABLE_TYPE_COL_IDX)
            {
                string type = (string)dataGridVariable.CurrentCell.Value;
                if (type.Equals("STRING", StringComparison.OrdinalIgnoreCase))
                {
                    VariableModel rowData = (VariableModel)dataGridVariable["VariableName", e.RowIndex].Tag;
                    rowData.min = "";
                    rowData.max = "";
                    rowData.defaultValue = "NULL";
                    rowData.type = type;
                    dataGridVariable["Range", e.RowIndex].Value = "";
                    dataGridVariable["DefaultValue", e.RowIndex].Value = "NULL";
                    // STRING rows have no range, so an open min/max editor is closed.
                    m_rangeTextBoxControl.Visible = false;
                }
                else if ("ASCII" == type)
                {
                    VariableModel rowData = (VariableModel)dataGridVariable["VariableName", e.RowIndex].Tag;
                    rowData.min = "0";
                    rowData.max = "10";
                    rowData.defaultValue = "0";
                    rowData.type = type;
                    dataGridVariable["Range", e.RowIndex].Value = DEFAULT_ASCII_RANGE_STR;
                    dataGridVariable["DefaultValue", e.RowIndex].Value = "0";
                }
                else if ("HEX" == type)
                {
                    VariableModel rowData = (VariableModel)dataGridVariable["VariableName", e.RowIndex].Tag;
                    rowData.min = "00";
                    rowData.max = "FF";
                    rowData.defaultValue = "0";
                    rowData.type = type;
                    dataGridVariable["Range", e.RowIndex].Value = DEFAULT_HEX_RANGE_STR;
                    dataGridVariable["DefaultValue", e.RowIndex].Value = "00";
                }
            }
            else if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.ColumnIndex == VARIABLE_DEFAULT_VALUE_COL_IDX)
            {
                VariableModel rowData = (VariableModel)dataGridVariable["VariableName", e.RowIndex].Tag;
                rowData.defaultValue = (string)dataGridVariable["DefaultValue", e.RowIndex].Value;
            }
        }
        #region Get data

        /// <summary>
        /// Site 1 : EditMessageForm Component Message [Save]
        /// Get script data that is going to save.
        /// </summary>
        public ScriptModel  GetScriptObject()
        {
            // Returns null when nothing has been loaded, or after ClearContent, because there is
            // no model to fill.
            if (m_scriptModel == null)
                return null;

            ScriptParser parser = new ScriptParser();
            List<VariableModel> varList = new List<VariableModel>();
            List<FunctionInfo> functionList = new List<FunctionInfo>();
            // Parsing here decides whether the save goes ahead. A parse error shows the parser's
            // message and returns null, and m_scriptModel is left as it was.
            int result = parser.Parse(scriptContentText.Text, ref functionList, ref varList,this.comboTrigger.Text);  //Parse Script 
            // Is the Content Grammar correct
            if (result == 0)
            {
                // Copied from the temp m_scriptModel to final m_scriptModel
                m_scriptModel.frequency = int.Parse(((ComboboxItem)comboFrequency.SelectedItem).Value.ToString());
                // Both combos are read by casting SelectedItem, so each needs a selection at this
                // point.
                m_scriptModel.triggerMode = int.Parse(((ComboboxItem)comboTrigger.SelectedItem).Value.ToString());

                // Stored back as hex, the reverse of the HexToASCII conversion in LoadContent.
                m_scriptModel.content = GlobalHelper.AsciiStringToHexString(scriptContentText.Text, false);

                /// 澄清 (原本的意思)
                /// 但是是dataGridVariable是已經更動過的值 不是剛剛Parser回來的
                /// 雖然Parser攤的值原則上是相同的 但是為了慎重起見使用了dataGridVariable的值
                List<VariableModel> newVarList = new List<VariableModel>();
                // Rows are read in grid order and each Tag object goes into the list as it is, so
                // the saved list shares its objects with the grid until LoadContent or Next clears
                // the rows.
                for (int i = 0; i < dataGridVariable.RowCount; i++)
                {
                    VariableModel variable = (VariableModel)dataGridVariable["VariableName", i].Tag;
                    newVarList.Add(variable);
                }

                m_scriptModel.variableList = newVarList;
            }
            else
            {
                string errorMsg = parser.GetParsingErrorMessage(result);
                GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
                return null;
            }

            // The same m_scriptModel instance is returned by every successful call, so the caller
            // receives the object this panel keeps editing.
            return m_scriptModel;
        }

        #endregion

        /// <summary>
        /// Empties the panel; GetScriptObject returns null until LoadContent runs again. Clearing
        /// text that was not already empty raises TextChanged, which disables Next.
        /// </summary>
        public void ClearContent()
        {
            m_scriptModel = null;

            scriptContentText.Text = "";
            dataGridVariable.Rows.Clear();
        }



        /// <summary>
        /// Resizing columns moves the Range cell, so the editor is hidden rather than left at its
        /// old position. The null check covers the event arriving before ScriptEditArea_Load
        /// creates the editor.
        /// </summary>
        private void dataGridVariable_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_rangeTextBoxControl != null)
                m_rangeTextBoxControl.Visible = false;
        }

        /// <summary>
        /// Draws a 4 pixel solid border around the script panel, in the same grey as the settings
        /// strip.
        /// </summary>
        private void editScriptPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(255, 228, 228, 228);
            ButtonBorderStyle dashed = System.Windows.Forms.ButtonBorderStyle.Solid;
            int BORDER_WIDTH = 4;
            ControlPaint.DrawBorder(e.Graphics, editScriptPanel.ClientRectangle, borderColor, BORDER_WIDTH, dashed, borderColor, BORDER_WIDTH, dashed, borderColor, BORDER_WIDTH, dashed, borderColor, BORDER_WIDTH, dashed);
        }

        private void dataGridVariable_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Any selection change closes the range editor; a later Range click reopens it through
        /// CellClick.
        /// </summary>
        private void dataGridVariable_SelectionChanged(object sender, EventArgs e)
        {
            m_rangeTextBoxControl.Visible = false;
        }

        /// <summary>
        /// Resets the row in m_currRowIdx to a white background with black text and sets its
        /// selection colours, undoing hover colours that CellMouseMove left on it. Does nothing
        /// while m_currRowIdx is -1.
        /// </summary>
        private void toggleSelectionRowColor()
        {
            if (m_currRowIdx >= 0)
            {
                for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                {
                    dataGridVariable.Rows[m_currRowIdx].Cells[i].Style.BackColor = System.Drawing.Color.White;
                    dataGridVariable.Rows[m_currRowIdx].Cells[i].Style.ForeColor = System.Drawing.Color.Black;
                    dataGridVariable.Rows[m_currRowIdx].Cells[i].Style.SelectionBackColor = selectedColor;
                    dataGridVariable.Rows[m_currRowIdx].Cells[i].Style.SelectionForeColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Change Back to Original Color
        /// </summary>
        private void dataGridVariable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row -1 and keep their style.
            if (e.RowIndex == -1)
            {
                return;
            }

            // Variable Setting Grid :: 選取顏色為灰色
            // 若有選到
            if (dataGridVariable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                // Selected row: its selection colours go back to selectedColor with black text.
                for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                {
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionBackColor = selectedColor;
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // Unselected row: the hover background is replaced by white with black text.
                for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                {
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.BackColor = System.Drawing.Color.White;
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
        /// <summary>
        /// To Change Color on the DataGridView
        /// </summary>
        private void dataGridVariable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report row -1 and are not coloured.
            if (e.RowIndex == -1)
            {
                return;
            }

            // Variable Setting Grid :: 滑鼠PointOver的顏色為綠色
            if (dataGridVariable.CurrentCell.RowIndex == e.RowIndex)
            {
                // On the current row the hover colour is applied through the selection colours,
                // because a selected row paints with those instead of BackColor. If the cell under
                // the pointer is not selected, the row gets selectedColor instead.
                if (dataGridVariable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                    {
                        dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionBackColor = hoverColor;
                        dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionForeColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                    {
                        dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionBackColor = selectedColor;
                        dataGridVariable.Rows[e.RowIndex].Cells[i].Style.SelectionForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                // Any other row gets the hover colour as its background, which CellMouseLeave
                // resets.
                for (int i = 0; i < dataGridVariable.ColumnCount; i++)
                {
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.BackColor = hoverColor;
                    dataGridVariable.Rows[e.RowIndex].Cells[i].Style.ForeColor = System.Drawing.Color.White;
                }
            }
        }
        /// <summary>
        /// Turns the script text and both drop-downs on or off. The variable grid and its Copy,
        /// Paste and Sync controls are left as they are.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            comboFrequency.Enabled = bEnable;
            comboTrigger.Enabled = bEnable;
            scriptContentText.Enabled = bEnable;
        }

        
        /// <summary>
        /// Puts the current row's VariableModel on the clipboard under the custom format, only when
        /// exactly one row is selected.
        /// </summary>
        private void CopySelectedVariable()
        {
            if (dataGridVariable.SelectedRows.Count == 1)
            {
                VariableModel rowVariable = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                Clipboard.SetData(COPIED_VARIABLES, rowVariable);
            }
        }

        /// <summary>
        /// Copies type, min, max and default from the clipboard variable into every selected row,
        /// updating both the row's VariableModel and its cells; the name is left as it was. Nothing
        /// happens when the clipboard holds no data in the custom format.
        /// </summary>
        private void PasteCopiedVariable()
        {
            if (Clipboard.ContainsData(COPIED_VARIABLES))
            {
                VariableModel copiedVariable = (VariableModel)Clipboard.GetData(COPIED_VARIABLES);
                int selectedCnt = dataGridVariable.SelectedRows.Count;
                for (int i = 0; i < selectedCnt; i++)
                {
                    VariableModel rowVariable = (VariableModel)dataGridVariable.SelectedRows[i].Cells["VariableName"].Tag;
                    rowVariable.defaultValue = copiedVariable.defaultValue;
                    rowVariable.type = copiedVariable.type;
                    rowVariable.min = copiedVariable.min;
                    rowVariable.max = copiedVariable.max;
                    // Type is upper-cased to match a Type combo item.
                    dataGridVariable.SelectedRows[i].Cells["Type"].Value = rowVariable.type.ToUpper();
                    dataGridVariable.SelectedRows[i].Cells["DefaultValue"].Value = copiedVariable.defaultValue;
                    // STRING rows show an empty Range; other rows show min and max, for example
                    // "00 - FF".
                    if (rowVariable.type.Equals("STRING", StringComparison.OrdinalIgnoreCase))
                    {
                        dataGridVariable.SelectedRows[i].Cells["Range"].Value = "";
                    }
                    else
                    {
                        string rangeValue = rowVariable.min + " - " + rowVariable.max;
                        dataGridVariable.SelectedRows[i].Cells["Range"].Value = rangeValue;
                    }
                }
            }
        }

        /// <summary>
        /// Copies type, min, max and default from the current row's VariableModel into every row,
        /// the current row included, and refreshes their Type, DefaultValue and Range cells.
        /// </summary>
        private void SyncParamToAllVariable()
        {
            if (dataGridVariable.CurrentCell.RowIndex != -1)
            {
                VariableModel copiedVariable = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                int totalCnt = dataGridVariable.RowCount;
                for (int i = 0; i < totalCnt; i++)
                {
                    VariableModel rowVariable = (VariableModel)dataGridVariable["VariableName", i].Tag;
                    rowVariable.defaultValue = copiedVariable.defaultValue;
                    rowVariable.type = copiedVariable.type;
                    rowVariable.min = copiedVariable.min;
                    rowVariable.max = copiedVariable.max;
                    dataGridVariable["Type", i].Value = rowVariable.type.ToUpper();
                    dataGridVariable["DefaultValue", i].Value = copiedVariable.defaultValue;
                    if (rowVariable.type.Equals("STRING", StringComparison.OrdinalIgnoreCase))
                    {
                        dataGridVariable["Range", i].Value = "";
                    }
                    else
                    {
                        string rangeValue = rowVariable.min + " - " + rowVariable.max;
                        dataGridVariable["Range", i].Value = rangeValue;
                    }
                }
            }
        }

        /// <summary>
        /// The Copy button and the context menu's Copy item both go through CopySelectedVariable.
        /// </summary>
        private void labelCopy_Click(object sender, EventArgs e)
        {
            {
                CopySelectedVariable();
            }
        }

        private void labelPaste_Click(object sender, EventArgs e)
        {
            PasteCopiedVariable();
        }

        /// <summary>
        /// Applies the current row's settings to every row in the same way as
        /// SyncParamToAllVariable, after checking that a current cell exists.
        /// </summary>
        private void labelSyncAll_Click(object sender, EventArgs e)
        {
            if (dataGridVariable.CurrentCell != null && dataGridVariable.CurrentCell.RowIndex != -1)
            {
                VariableModel copiedVariable = (VariableModel)dataGridVariable["VariableName", dataGridVariable.CurrentCell.RowIndex].Tag;
                int totalCnt = dataGridVariable.RowCount;
                for (int i = 0; i < totalCnt; i++)
                {
                    VariableModel rowVariable = (VariableModel)dataGridVariable["VariableName", i].Tag;
                    rowVariable.defaultValue = copiedVariable.defaultValue;
                    rowVariable.type = copiedVariable.type;
                    rowVariable.min = copiedVariable.min;
                    rowVariable.max = copiedVariable.max;
                    dataGridVariable["Type", i].Value = rowVariable.type.ToUpper();
                    dataGridVariable["DefaultValue", i].Value = copiedVariable.defaultValue;
                    if (rowVariable.type.Equals("STRING", StringComparison.OrdinalIgnoreCase))
                    {
                        dataGridVariable["Range", i].Value = "";
                    }
                    else
                    {
                        string rangeValue = rowVariable.min + " - " + rowVariable.max;
                        dataGridVariable["Range", i].Value = rangeValue;
                    }
                }
            }
        }

        private void copyParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopySelectedVariable();
        }

        // 當滑鼠右鍵點按時
        private void dataGridVariable_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click first makes the row under the pointer selected and current, so Copy,
            // Paste and Sync act on that row, and then opens the context menu at the pointer.
            if (e.Button == MouseButtons.Right)
            {
                // 設定當前列為點選的列
                int currRow = dataGridVariable.HitTest(e.X, e.Y).RowIndex;
                // A click below the last row or on a header gives a negative row index and opens
                // no menu.
                if (currRow < 0)
                {
                    return;
                }
                dataGridVariable.Rows[currRow].Selected = true;
                dataGridVariable.CurrentCell = dataGridVariable[0, currRow];
                // The menu's Copy and Sync items are disabled when more than one row ends up
                // selected.
                if (dataGridVariable.SelectedRows.Count > 1)
                {
                    copyParameterToolStripMenuItem.Enabled = false;
                    syncToAllToolStripMenuItem.Enabled = false;
                }
                else
                {
                    copyParameterToolStripMenuItem.Enabled = true;
                    syncToAllToolStripMenuItem.Enabled = true;
                }
                // 呼叫右鍵選單
                this.contextMenuVariable.Show(this.dataGridVariable, new System.Drawing.Point(e.X, e.Y));
            }

            // 當選擇多個列時，同步按鈕成disable狀態
            if (dataGridVariable.SelectedRows.Count > 1)
            {
                // Runs for both left and right clicks, keeping the Copy and Sync buttons in step
                // with the selection as CellClick does.
                labelCopy.Enabled = false;
                labelCopy.Image = Database_Generator.Properties.Resources.Copy_Information_disable;
                labelSyncAll.Enabled = false;
                labelSyncAll.Image = Database_Generator.Properties.Resources.Snyc_All_disable;
            }
            else
            {
                labelCopy.Enabled = true;
                labelCopy.Image = Database_Generator.Properties.Resources.Copy_Information_normal;
                labelSyncAll.Enabled = true;
                labelSyncAll.Image = Database_Generator.Properties.Resources.Snyc_All_normal;
            }

        }

        private void pasteParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteCopiedVariable();
        }

        private void syncToAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SyncParamToAllVariable();
        }
    }
}
