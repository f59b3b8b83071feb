/*
 * Shows named feedback or script entries in a grid and keeps each row's model object in the Tag of
 * its hidden Content cell, so the models travel with the rows. The host first calls AddRow to fill
 * the grid. It then learns of selection, edits, additions and deletions through the Row* events
 * and reads everything back with SaveAllScript or SaveAllFeedback. m_currRowIdx is shared by every
 * handler: it marks the row whose model the host is showing, and clicks compare against it before
 * moving on. Before any new, copied or duplicated row is made, RowChanged is raised so the host
 * can write pending edits into the Tag. Names are checked for uniqueness and printable ASCII when
 * an edit ends, and copies get a "-Copy" suffix until unique.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Database_Generator.DataModel;
using DataBase_Generator;
using System.Text.RegularExpressions;
using Database_Generator.Properties;

namespace Database_Generator.EditMessages
{
    public partial class TabPanelControl : UserControl
    {
        /// <summary>
        /// Custom clipboard format name used by CopyScripts, PasteScripts and the menus that enable
        /// Paste, so only lists placed by this control are recognised.
        /// </summary>
        private static string COPIED_SCRIPTS = "CopiedScripts";
        /// <summary>
        /// Win32 call whose result has its high bit set, and so is negative, while the key is
        /// physically held; KeyIsDown relies on that sign.
        /// </summary>
        [DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys vKey);

        // custom event handling
        public event EventHandler<DataContentEventArgs> RowClicked;
        /// <summary>
        /// Every raise of RowChanged and RowDeleted in this class passes null event args, so
        /// handlers get only the sender.
        /// </summary>
        public event EventHandler<DataContentEventArgs> RowChanged;
        public event EventHandler<DataContentEventArgs> RowDeleted;
        public event EventHandler<DataContentEventArgs> RowAdded;
        /// <summary>
        /// Carries the selected script models, with their current grid names, when "Copy to Listen"
        /// is chosen.
        /// </summary>
        public event EventHandler<ScriptListEventArgs> OnCopyToListenEvent;

        // for row selection index
        public int m_currRowIdx
        {
            // Index of the row whose model the host is showing; set to 0 after a delete and to -1
            // when a remove-icon delete empties the grid.
            get;
            set;
        }


        /// <summary>
        /// 0 is the feedback tab; 1 and 2 are script tabs that use the context menu, and only 1
        /// offers "Copy to Listen".
        /// </summary>
        private int m_tabType;
        private string errorMsg = string.Empty;
        /// <summary>
        /// True only while AddRow fills a new row, so dataGrid_RowChanged does not report that row
        /// as a user change.
        /// </summary>
        public bool isFromAddRow = false;        
        private string lastText = string.Empty;
        /// <summary>
        /// Base for generated names, giving "Feedback 1", "Feedback 2" and so on; SCRIPT_PREFIX
        /// works the same for scripts.
        /// </summary>
        private string FEEDBACK_PREFIX = "Feedback";        
        private Language lang = new Language();
        private string SCRIPT_PREFIX = "Script";

        //background Color of selected cell
        private Color selectedColor = Color.FromArgb(231, 232, 231);

        // background Color of hovered cell
        private Color hoverColor = Color.FromArgb(143, 201, 8);

        public TabPanelControl(int tabType)
        {
            InitializeComponent();
            // m_tabType must be set before the button text is translated, because the text depends
            // on the tab type.
            m_tabType = tabType;
            TranslateUIMultiLanguage();

        }

        public int GetRowCount()
        {
            return dataGridView1.RowCount;

        }

        protected virtual void OnRowChanged(object sender, DataContentEventArgs e)
        {
            Console.WriteLine("On Row Changed");
            RowChanged?.Invoke(sender, e);
        }

        protected virtual void OnRowDeleted(object sender, DataContentEventArgs e)
        {
            Console.WriteLine("On Row Deleted");
            RowDeleted?.Invoke(sender, e);
        }

        
        /// <summary>
        /// Reports a user row change only when a cell is current and AddRow is not running.
        /// </summary>
        private void dataGrid_RowChanged(Object sender, EventArgs e)
        {
            var dgv = sender as DataGridView;

            if (dgv != null && dgv.CurrentCell != null)
            {
                if (!isFromAddRow)
                    OnRowChanged(sender, null);     
            }
        }

        /// <summary>
        /// Stores the host's edited model as the Tag of the tracked row; it does nothing when the
        /// grid is empty or the index is past the last row.
        /// </summary>
        public void SaveCurrentEditItem(MessageModel obj)
        {
            if (dataGridView1.RowCount > 0 && m_currRowIdx < dataGridView1.RowCount)
            {
                dataGridView1["Content", m_currRowIdx].Tag = obj;                                
            }
        }

        /// <summary>
        /// Appends every row's script model to the caller's list, with its name refreshed from the
        /// cell's edited text so a name still being typed is included. A row with no model is
        /// skipped and makes the result false, but the other rows are still added.
        /// </summary>
        public bool SaveAllScript(ref List<ScriptModel> scriptList)
        {
            bool isSave = true;
            // in the case of scripts                
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                var sc = (ScriptModel)dataGridView1["Content", i].Tag;
                if (sc != null)
                {
                    sc.name = dataGridView1["ItemName", i].EditedFormattedValue.ToString();
                    scriptList.Add(sc);
                }
                else
                    isSave = false;
            }

            return isSave;
        }

        /// <summary>
        /// Same walk as SaveAllScript for feedback models: rows with a model are appended under
        /// their current edited name, and any row without one makes the result false.
        /// </summary>
        public bool SaveAllFeedback(ref List<FeedbackModel> feedbackList)
        {
            bool isSave = true;

            // in the case of feedbacks
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                var feedback = (FeedbackModel)dataGridView1["Content", i].Tag;
                if (feedback != null)
                {
                    feedback.name = dataGridView1["ItemName", i].EditedFormattedValue.ToString();
                    feedbackList.Add(feedback);
                }
                else
                    isSave = false;
            }

            return isSave;
        }

        protected virtual void OnRowClicked(object sender, DataContentEventArgs e)
        {
            RowClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Appends a row showing the model's name. The model reference itself goes into the Content
        /// Tag, so later name edits and Save calls work on that same object.
        /// </summary>
        public void AddRow(MessageModel data, bool focusToLastRow)
        {
            isFromAddRow = true;
            int rowIndex = dataGridView1.Rows.Add(1);
            dataGridView1.Rows[rowIndex].Cells["ItemName"].Value = data.name;
            dataGridView1.Rows[rowIndex].Cells["mode"].Value = "0";
            // Script tabs show the menu icon, which opens the context menu; the feedback tab's
            // icon deletes the row on click.
            if(m_tabType == 1 || m_tabType == 2)
                dataGridView1.Rows[rowIndex].Cells["RemoveIcon"].Value = Properties.Resources.More_normal;
            else
                dataGridView1.Rows[rowIndex].Cells["RemoveIcon"].Value = Properties.Resources.u51_normal;
            dataGridView1.Rows[rowIndex].Cells["Content"].Tag = data;

            // Selecting the row and making its first cell current also moves m_currRowIdx, so
            // later handlers treat the new row as the one being edited.
            if(focusToLastRow)
            {               
                dataGridView1.Rows[rowIndex].Selected = true;
                dataGridView1.CurrentCell = dataGridView1[0, rowIndex];
                m_currRowIdx = rowIndex;
            }
            isFromAddRow = false;
        }

        /// <summary>
        /// Each row except the last is taken in turn, and the rows sharing its edited name are
        /// counted; two or more is a duplicate. For example, with "A", "B", "A" the first pass
        /// counts 2 and stops. The last row is still counted against the others, so any pair is
        /// found through its earlier member. An empty grid or a single row gives false.
        /// </summary>
        public bool IsNameDuplicate()
        {
            bool isDuplicate = false;

            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                isDuplicate = dataGridView1.Rows.Cast<DataGridViewRow>()
                  .Count(c => c.Cells["ItemName"].EditedFormattedValue.ToString() == dataGridView1.Rows[i].Cells["ItemName"].EditedFormattedValue.ToString())>1;
                if (isDuplicate)
                    break;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Accepts one or more characters from space through tilde, the printable ASCII range; an
        /// empty name or one containing any other character fails.
        /// </summary>
        public bool IsNamingValid(string name)
        {
            string pattern = @"^[\x20-\x7E]+$";
            bool IsValid = Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);

            return IsValid;
        }

        /// <summary>
        /// Compares the trimmed display text of each row with targetName exactly and skips the row
        /// at checkIdx; passing -1 checks every row.
        /// </summary>
        private bool IsNameExist(string targetName, int checkIdx)
        {
            bool bExist = false;
            List<string> list = new List<string>();
            int count = 0;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["ItemName"].FormattedValue.ToString().Trim().Equals(targetName) && checkIdx!= count)
                {
                    bExist = true;
                    break;
                }
                count++;
            }

            return bExist;
        }

        public string GenerateItemName(string prefix)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("item_name", typeof(string)) });
            DataRow row = null;
            foreach (DataGridViewRow dgvrow in dataGridView1.Rows)
            {
                row = dt.NewRow();
                row["item_name"] = dgvrow.Cells["ItemName"].Value;
                dt.Rows.Add(row);
            }

            DataRow[] rows = null;
            string filter = string.Format("item_name like'%{0}%'", prefix);
            rows = dt.Select(filter);
            string tempName = string.Empty;
            bool isContinue = true;
            int counter = 1;
            // Tries "prefix 1", "prefix 2" and so on and keeps the first name no row uses. For
            // example, with "Script 1" and "Script 3" present it returns "Script 2".
            while (isContinue)
            {
                tempName = prefix + " " + counter.ToString();
                if (!IsNameExist(tempName, -1))
                {
                    isContinue = false;
                }
                counter++;
            }
             
           
            return tempName;
        }

        private void addNewItemBtn_Click(object sender, EventArgs e)
        {            
            // Raised first so the host can write the current edit into its row's Tag before the
            // selection moves to the new row.
            RowChanged?.Invoke(sender, null);

            // Feedback Tab
            if (m_tabType == 0)
            {
                FeedbackModel data = new FeedbackModel();
                string itemName = GenerateItemName(FEEDBACK_PREFIX);
                data.name = itemName;
                AddRow(data, true);
                DataContentEventArgs eventArg = new DataContentEventArgs(data);
                RowAdded?.Invoke(sender, eventArg);
            }
            // Script Tab
            else if (m_tabType == 1 || m_tabType == 2)
            {
                // fixing: not allowing adding new item if the selected item is not saved yet
                if (dataGridView1.RowCount > 0 && dataGridView1["Content", m_currRowIdx].Tag == null)
                    return;

                ScriptModel data = new ScriptModel();
                string itemName = GenerateItemName(SCRIPT_PREFIX);
                data.name = itemName;
                // AddRow with focus makes the new row current before RowAdded hands its model to
                // the host.
                AddRow(data, true);
                DataContentEventArgs eventArg = new DataContentEventArgs(data);
                RowAdded?.Invoke(sender, eventArg);
            }          
        }

        /// <summary>
        /// Sets the add button caption in the current language, choosing the feedback or script
        /// wording by tab type.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
           if(m_tabType == 0)
            {
                addNewItemBtn.Text = " ＋ " + lang.GetString(English_Mapping_Table.ADD_FEEDBACK);
            }
            else
            {
                addNewItemBtn.Text = " ＋ " + lang.GetString(English_Mapping_Table.ADD_SCRIPT);
            }
        }
        
        /// <summary>
        /// Returns the Tag of the tracked row, which may be null for a row whose model was never
        /// stored, or null when the grid is empty.
        /// </summary>
        public MessageModel GetCurrentEditObject()
        {
            if(dataGridView1.RowCount > 0)
            {
                return (MessageModel)dataGridView1["Content", m_currRowIdx].Tag;                
            }
            return null;            
        }

        /// <summary>
        /// Handles a click in two ways: on the icon column it opens the menu or deletes the row,
        /// and on any other column it moves the editor to the clicked row.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount > 0)
            {  
                // The icon column is the fourth column, so the hard-coded display-rectangle index
                // 3 below refers to the same cell.
                if (dataGridView1.CurrentCell.ColumnIndex == dataGridView1.Columns["RemoveIcon"].Index)
                {
                    if(m_tabType == 1 || m_tabType == 2)
                    {
                        if (Clipboard.ContainsData(COPIED_SCRIPTS))
                            pasteToolStripMenuItem.Enabled = true;
                        else
                            pasteToolStripMenuItem.Enabled = false;
                        copyToolStripMenuItem.Enabled = true;
                        duplicateToolStripMenuItem.Enabled = true;
                        deleteToolStripMenuItem.Enabled = true;
                        // Only tab type 1 shows "Copy to Listen"; tab type 2 hides it.
                        if (m_tabType != 1)
                            copyToListenToolStripMenuItem.Visible = false;
                        else
                            copyToListenToolStripMenuItem.Visible = true;
                        Rectangle cellRect = dataGridView1.GetCellDisplayRectangle(3, dataGridView1.CurrentCell.RowIndex, false);
                        this.contextMenuScript.Show(dataGridView1, new Point(cellRect.X, cellRect.Y));
                        return;
                    }

                    // Feedback tab: the clicked row is deleted outright. Row 0 then becomes the
                    // shown row, or the index is set to -1 when no rows remain.
                    dataGridView1.Rows.RemoveAt(dataGridView1.CurrentCell.RowIndex);
                    OnRowDeleted(sender, null);
                    if (dataGridView1.RowCount > 0)
                    {
                        dataGridView1.Rows[0].Selected = true;
                        MessageModel dataContent = (MessageModel)dataGridView1["Content", 0].Tag;
                        OnRowClicked(sender, new DataContentEventArgs(dataContent));
                        m_currRowIdx = 0;
                    }
                    else
                    {
                        m_currRowIdx = -1;
                    }
                 }
                 else
                 {
                    // Acts only when the click lands on a different row than the tracked one and
                    // the tracked index is still valid.
                    if (m_currRowIdx != dataGridView1.CurrentCell.RowIndex && m_currRowIdx >= 0 && m_currRowIdx < dataGridView1.RowCount)
                    {
                        // Raised first so the host can save the tracked row's edit into its Tag
                        // before the check below.
                        OnRowChanged(sender, null);

                        // keep the current row selected while its data is not saved yet
                        if (dataGridView1["Content", m_currRowIdx].Tag == null)
                        {
                            dataGridView1.Rows[m_currRowIdx].Selected = true;
                            dataGridView1.CurrentCell = dataGridView1[0, m_currRowIdx];
                            SetRowNormalColor(e.RowIndex);
                        }
                        else
                        {
                            SetRowNormalColor(e.RowIndex);

                            // Otherwise the clicked row's model is sent to the host and becomes
                            // the tracked row.
                            MessageModel dataPreview = (MessageModel)dataGridView1.CurrentRow.Cells["Content"].Tag;
                            OnRowClicked(sender, new DataContentEventArgs(dataPreview));
                            m_currRowIdx = dataGridView1.CurrentCell.RowIndex;
                        }                        
                    }
                }
            }            
        }

        /// <summary>
        /// The grid's EditMode is EditProgrammatically, so a double-click is the only way to start
        /// renaming. BeginEdit(true) selects the whole text first.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            for (int x = 0; x < dataGridView1.ColumnCount; x++)
            {
                dataGridView1.Rows[e.RowIndex].Cells[x].Style.BackColor = selectedColor;
                dataGridView1.Rows[e.RowIndex].Cells[x].Style.ForeColor = Color.Black;
                dataGridView1.Rows[e.RowIndex].Cells[x].Style.SelectionBackColor = selectedColor;
                dataGridView1.Rows[e.RowIndex].Cells[x].Style.SelectionForeColor = Color.Black;
            }

            // enter edit mode
            dataGridView1.BeginEdit(true);            
        }

        /// <summary>
        /// Copies the edited name into the row's model so the object and the cell agree; a row
        /// without a model keeps the name only in its cell.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string editedName = dataGridView1["ItemName", e.RowIndex].Value.ToString();            
            MessageModel data = (MessageModel)dataGridView1["Content", e.RowIndex].Tag;

            if (data != null)
            {
                data.name = editedName;
            }

            dataGridView1.EndEdit(); // must call        
        }


        /// <summary>
        /// Runs whenever the current cell is left, not only after edits. Cancelling keeps the focus
        /// in the cell until every name is unique and the current text is printable ASCII.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // avoid duplicate strings
            if (IsNameDuplicate())
            {
                e.Cancel = true;
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_EXIST), FormStartPosition.CenterScreen);
                return;
            }

            if (!IsNamingValid(dataGridView1.CurrentCell.EditedFormattedValue.ToString()))
            {
                e.Cancel = true;
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.STRING_FORMAT_ERROR), FormStartPosition.CenterScreen);
                return;
            }
        }

        /// <summary>
        /// Enter is taken here so the grid does not move to the next row. It commits the edit only
        /// after the same duplicate and format checks as CellValidating, and otherwise the editor
        /// stays open behind the warning.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // avoid duplicate strings
                if (IsNameDuplicate())
                {                    
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_EXIST), FormStartPosition.CenterScreen);
                    return true;
                }

                if (dataGridView1.CurrentCell != null && !IsNamingValid(dataGridView1.CurrentCell.EditedFormattedValue.ToString()))
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.STRING_FORMAT_ERROR), FormStartPosition.CenterScreen);
                    return true;
                }

                dataGridView1.EndEdit();
                return true;
            }

            // Swallowing Delete keeps the grid from removing rows by keyboard, so rows leave only
            // through the handlers that raise RowDeleted.
            if (keyData == Keys.Delete && !dataGridView1.IsCurrentCellInEditMode)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// White text stays readable over the green flat mouse-over colour set in
        /// InitializeComponent.
        /// </summary>
        private void addNewItemBtn_MouseEnter(object sender, EventArgs e)
        {
            this.addNewItemBtn.ForeColor = Color.White;
        }

        private void addNewItemBtn_MouseLeave(object sender, EventArgs e)
        {
            this.addNewItemBtn.ForeColor = Color.Black;
        }

        /// <summary>
        /// When the pointer leaves, the current row gets its selection colours back and any other
        /// row returns to white.
        /// </summary>
        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if(e.RowIndex == dataGridView1.CurrentCell.RowIndex)            
                SetRowSelectedColor(e.RowIndex);
            else
                SetRowNormalColor(e.RowIndex);
        }
         /// <summary>
         /// The hovered row is painted green. For the selected row the selection colours are
         /// changed instead, because a selected cell is painted with SelectionBackColor and a
         /// BackColor change would not show.
         /// </summary>
         private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(dataGridView1.CurrentCell.RowIndex == e.RowIndex)
            {
                if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    SetRowSelectedNHighlightedColor(e.RowIndex);
                }
                else
                {
                    SetRowHighlightedColor(e.RowIndex);
                }
            }
            else
            {
                SetRowHighlightedColor(e.RowIndex);
            }                      
        }

        private void SetRowHighlightedColor(int rowIdx)
        {
            // Mouse events on headers report row -1, which has no cells to colour.
            if (rowIdx < 0)
                return;

            for (int x = 0; x < dataGridView1.ColumnCount; x++)
            {                
                dataGridView1.Rows[rowIdx].Cells[x].Style.BackColor = hoverColor;
                dataGridView1.Rows[rowIdx].Cells[x].Style.ForeColor = Color.White;
            }
        }
        private void SetRowSelectedColor(int rowIdx)
        {

            for (int x = 0; x < dataGridView1.ColumnCount; x++)
            {
                dataGridView1.Rows[rowIdx].Cells[x].Style.SelectionBackColor = selectedColor;
                dataGridView1.Rows[rowIdx].Cells[x].Style.SelectionForeColor = Color.Black;
            }
        }

        private void SetRowSelectedNHighlightedColor(int rowIdx)
        {
           
            for (int x = 0; x < dataGridView1.ColumnCount; x++)
            {
                dataGridView1.Rows[rowIdx].Cells[x].Style.SelectionBackColor = hoverColor;
                dataGridView1.Rows[rowIdx].Cells[x].Style.SelectionForeColor = Color.White;

            }
            
        }

        private void SetRowNormalColor(int rowIdx)
        {
            for (int x = 0; x < dataGridView1.ColumnCount; x++)
            {
                dataGridView1.Rows[rowIdx].Cells[x].Style.BackColor = Color.White;
                dataGridView1.Rows[rowIdx].Cells[x].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// True when any row's edited name equals scriptName exactly, including the row that
        /// scriptName came from.
        /// </summary>
        public bool IsScripNameExists(string scriptName)
        {           
            for(int i =0; i< dataGridView1.RowCount; i++)
            {
                string name = dataGridView1.Rows[i].Cells["ItemName"].EditedFormattedValue.ToString();
                if(name.Equals(scriptName))
                {
                    return true;
                }
            }
          
            return false;
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteScripts();
        }


        // for adding new script
        private void addScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RowChanged?.Invoke(sender, null);

            // Feedback Tab
            if (m_tabType == 0)
            {
                FeedbackModel data = new FeedbackModel();
                string itemName = GenerateItemName(FEEDBACK_PREFIX);
                data.name = itemName;
                AddRow(data, true);
                DataContentEventArgs eventArg = new DataContentEventArgs(data);
                RowAdded?.Invoke(sender, eventArg);
            }
            // Script Tab
            else if (m_tabType == 1 || m_tabType == 2)
            {
                // fixing: not allowing adding new item if the selected item is not saved yet
                if (dataGridView1.RowCount > 0 && dataGridView1["Content", m_currRowIdx].Tag == null)
                    return;

                ScriptModel data = new ScriptModel();
                string itemName = GenerateItemName(SCRIPT_PREFIX);
                data.name = itemName;
                AddRow(data, true);
                DataContentEventArgs eventArg = new DataContentEventArgs(data);
                RowAdded?.Invoke(sender, eventArg);
            }            
        }

        /// <summary>
        /// Each pass removes SelectedRows[0], because the selected collection shrinks after every
        /// removal; the count is taken before the loop.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(dataGridView1.CurrentCell.RowIndex != -1)
            {
                // delete the content
                int length = dataGridView1.SelectedRows.Count;
                for (int i=0; i< length; i++)
                {
                    dataGridView1.Rows.RemoveAt(dataGridView1.SelectedRows[0].Index);
                }

                OnRowDeleted(sender, null);
                // After a delete, row 0 becomes the row shown to the host.
                if (dataGridView1.RowCount > 0)
                {
                    dataGridView1.Rows[0].Selected = true;
                    MessageModel dataContent = (MessageModel)dataGridView1["Content", 0].Tag;
                    OnRowClicked(sender, new DataContentEventArgs(dataContent));
                    m_currRowIdx = 0;
                }
            }
        }

        private void copyToListenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raised first so the edit in progress is written into its Tag before the selected
            // models are collected.
            RowChanged?.Invoke(sender, null);
            List<ScriptModel> scriptList = new List<ScriptModel>();

            int length = dataGridView1.SelectedRows.Count;
            for (int i = 0; i < length; i++)
            {
                var data = (ScriptModel)dataGridView1.SelectedRows[i].Cells["Content"].Tag;
                if(data != null)
                {
                    data.name = dataGridView1.SelectedRows[i].Cells["ItemName"].EditedFormattedValue.ToString();
                    scriptList.Add(data);
                }                
            }

            OnCopyToListenEvent.Invoke(sender, new ScriptListEventArgs(scriptList));
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyScripts();
        }

        /// <summary>
        /// Puts the selected rows' script models, with names taken from their edited text, on the
        /// clipboard under the custom format. Rows without a model are left out, and nothing is
        /// placed when no row is selected.
        /// </summary>
        private void CopyScripts()
        {
            RowChanged?.Invoke(null, null);
            List<ScriptModel> list = new List<ScriptModel>();

            int length = dataGridView1.SelectedRows.Count;
            if (length > 0 && m_tabType != 0)
            {
                for (int i = 0; i < length; i++)
                {
                    var data = (ScriptModel)dataGridView1.SelectedRows[i].Cells["Content"].Tag;
                    if (data != null)
                    {
                        data.name = dataGridView1.SelectedRows[i].Cells["ItemName"].EditedFormattedValue.ToString();
                        list.Add(data);
                    }
                }
                // copy to clipboard
                Clipboard.SetData(COPIED_SCRIPTS, list);
            }
        }

        /// <summary>
        /// Pastes only on script tabs and only when the clipboard holds the custom format. Each
        /// model is added under a unique name, and the last one is then sent to the host as the
        /// clicked row.
        /// </summary>
        private void PasteScripts()
        {
            if (Clipboard.ContainsData(COPIED_SCRIPTS) && m_tabType != 0)
            {
                var scriptModelList = (List<ScriptModel>)Clipboard.GetData(COPIED_SCRIPTS);
                foreach(var data in scriptModelList)
                {
                    bool isExists = IsScripNameExists(data.name);
                    if(isExists)
                    {
                        // check again until no duplicate exists
                        string newName = data.name;
                        // Appends "-Copy" until the name is unused; "Script 1" becomes "Script
                        // 1-Copy", then "Script 1-Copy-Copy" if that exists too. Rows pasted
                        // earlier in the same batch are already in the grid, so they count as
                        // taken.
                        while (isExists)
                        {
                            newName = newName + "-Copy";
                            // Past 70 characters the paste stops with a warning; rows already
                            // added stay in the grid and no RowClicked is raised.
                            if(newName.Length > 70)
                            {
                                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME), "Attention");
                                return;
                            }
                            isExists = IsScripNameExists(newName);
                        }
                        data.name = newName;
                    }

                    AddRow(data, true);
                }
                
                if (scriptModelList.Count > 0)
                {
                    DataContentEventArgs eventArg = new DataContentEventArgs(scriptModelList[scriptModelList.Count - 1]);
                    RowClicked?.Invoke(null, eventArg);
                }
            }
        }

        /// <summary>
        /// A right click opens the script menu only on script tabs. Paste depends on the clipboard
        /// format, and the row commands are turned off when there is no current row.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if(m_tabType == 1 || m_tabType == 2)
                {
                    if (Clipboard.ContainsData(COPIED_SCRIPTS))
                        pasteToolStripMenuItem.Enabled = true;
                    else
                        pasteToolStripMenuItem.Enabled = false;

                    if(dataGridView1.CurrentCell == null || dataGridView1.CurrentCell.RowIndex < 0)
                    {
                        copyToolStripMenuItem.Enabled = false;
                        duplicateToolStripMenuItem.Enabled = false;
                        copyToListenToolStripMenuItem.Visible = false;
                        deleteToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        copyToolStripMenuItem.Enabled = true;
                        duplicateToolStripMenuItem.Enabled = true;
                        deleteToolStripMenuItem.Enabled = true;
                        if (m_tabType != 1)
                            copyToListenToolStripMenuItem.Visible = false;
                        else
                            copyToListenToolStripMenuItem.Visible = true;
                    }

                    this.contextMenuScript.Show(dataGridView1, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Adds a renamed copy of each selected script, made with the ScriptModel copy constructor,
        /// and shows each new row to the host as it is added.
        /// </summary>
        private void duplicateToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            RowChanged?.Invoke(sender, null);

            List<ScriptModel> list = new List<ScriptModel>();

            var selectedRows = dataGridView1.SelectedRows.Cast<DataGridViewRow>().ToList();
            int length = selectedRows.Count;
            for (int i = 0; i < length; i++)
            {
                var data = (ScriptModel)selectedRows[i].Cells["Content"].Tag;
                if (data != null)
                {
                    // The source name is always taken, so the first copy of "Script 2" is named
                    // "Script 2-Copy"; the 70-character limit stops the loop as in PasteScripts.
                    bool isExists = IsScripNameExists(data.name);
                    string newName = data.name;
                    if (isExists)
                    {
                        // check again until no duplicate exists
                        while (isExists)
                        {
                            
                            newName = newName + "-Copy";
                            if (newName.Length > 70)
                            {
                                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME), "Attention");
                                return;
                            }
                            isExists = IsScripNameExists(newName);
                        }                        
                    }
                    

                    var dupScripts = new ScriptModel(data);
                    dupScripts.name = newName;
                    AddRow(dupScripts, true);
                    MessageModel dataPreview = (MessageModel)dataGridView1["Content", dataGridView1.RowCount - 1].Tag;
                    OnRowClicked(sender, new DataContentEventArgs(dataPreview));
                    m_currRowIdx = dataGridView1.CurrentCell.RowIndex;
                }
            }       
        }

        /// <summary>
        /// Ctrl+C and Ctrl+V act on rows only outside edit mode, so copy and paste inside the name
        /// editor keep their usual text behaviour. GetAsyncKeyState reads the physical key state,
        /// because PreviewKeyDown reports one key at a time.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(!dataGridView1.IsCurrentCellInEditMode)
            {
                if (KeyIsDown(Keys.ControlKey))
                {                    
                    if (KeyIsDown(Keys.C))
                    {
                        CopyScripts();
                    }
                    if (KeyIsDown(Keys.V))
                    {
                        PasteScripts();
                    }
                }
            }
        }

        /// <summary>
        /// A negative result means the high bit is set, so the key is down at the time of the call.
        /// </summary>
        private bool KeyIsDown(Keys key)
        {
            return GetAsyncKeyState(key) < 0;
        }
    }
}
