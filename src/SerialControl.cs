/*
 * Holds a grid of named commands for serial, IR or Ethernet devices, and switches on IR-only
 * behaviour when controlID is "IR". Add, duplicate and delete all follow the same guard order:
 * categoryEvent can cancel, then add and duplicate also stop on TurnToInvalidCmd or IsSameName,
 * and setTitleEvent is raised before the grid changes. IsSameName consumes name-error flags
 * (isSame, isNameEmpty, currindex, currName) that are set outside these methods, and uses them to
 * send focus back to the offending row. isCmdValid checks bracket structure for the text mode held
 * in the mode field ("HEX" or "ASCII"), then validates each segment and the length limits. In HEX
 * mode it also writes the normalised text back into the grid's current cell. For IR rows, the
 * action_type cell Tag records the learn mode, and that mode decides whether the row's Learn
 * button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.DataModel;
using Newtonsoft.Json.Linq;

/// <summary>
/// Control For Serial, IR and Ethernet
/// </summary>
namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        #region Fields
        /// <summary>
        /// isCmdValid compares this limit in ASCII mode against the Length of
        /// GetCmdBufferLength(cmd), not against the raw text length.
        /// </summary>
        public const int MAXIMUM_ASCII_BUFFER_SIZE = 2048;
        /// <summary>
        /// isCmdValid uses this limit in HEX mode, after ClearSpace and ValidCmd have run on the
        /// command.
        /// </summary>
        public const int MAXIMUM_HEX_BUFFER_SIZE = 4096;
        /// <summary>
        /// Upper bound on how many '[' characters a command may hold; isCmdValid counts them with
        /// the regex "[\\[]" as its last check in every mode.
        /// </summary>
        public const int MAXIMUM_DROP_MENU_CNT = 32;
        /// <summary>
        /// Add and Duplicate store these learn-mode markers in the action_type cell Tag; a row's
        /// Learn button is disabled only when its tag equals IR_LEARN_MODE_MANUAL.
        /// </summary>
        public const string IR_LEARN_MODE_AUTO = "";
        public const string IR_LEARN_MODE_MANUAL = "manual";

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Native Cdecl entry point with Unicode string marshalling; the caller supplies dest as a
        /// StringBuilder buffer and passes its length by reference, and gets an int status back.
        /// </summary>
        [DllImport("ProntoCodeConverter.dll", CharSet = CharSet.Unicode,
           CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertToDrarotec(string src, StringBuilder dest, ref Int32 length);

        [DllImport("ProntoCodeConverter.dll", CharSet = CharSet.Unicode,
          CallingConvention = CallingConvention.Cdecl)]
        private static extern int checkProntoFormat(string src);

        private QuickLearnControl quicklearn = new QuickLearnControl();

        private OpaqueCommand _cmd = new OpaqueCommand();
        private OpaqueCommand _cmd2 = new OpaqueCommand();
        /// <summary>
        /// Starts as "ASCII"; GetMode reads it in isCmdValid to choose the validation path and the
        /// error text. SetMode and the Mode property both write it.
        /// </summary>
        private string mode = "ASCII";
        private int DIGIT_LIMIT = 8;
        private Language lang = new Language();
        private string lastText = string.Empty;
        private string errorMsg = string.Empty;
        private DataTable preSerial = new DataTable();
        private DataTable preIR = new DataTable();
        private DataTable preLAN = new DataTable();

        //IR learning data fields
        private string learnData = string.Empty;
        private int sleepTime = 1000;
        private int exitCount = 1;
        private string irTestData = "";

        //for test
        private DataModel.CfgModel m_cfgModel;
        private int currSendIndex = 0;
        public TestCommandSendForm.TestCommandForm m_testCommandForm = null;

        /// <summary>
        /// While this is false, the grid is treated as mid-edit: Menu_Click acts only in that
        /// state, and IsSameName commits the edit before it checks the name flags.
        /// </summary>
        private bool isEndEdit = true;

        public SendRangeForm srF = new SendRangeForm();
        public FeedBackForm feedback = new FeedBackForm();

        /// <summary>
        /// IsSameName writes this value back into the name cell of row currindex after it rejects a
        /// duplicate or blank name.
        /// </summary>
        private string currName = string.Empty;
        private string currCommand = string.Empty;

        #region convert result
        /// <summary>
        /// Integer result codes for the native conversion: -2 means the destination buffer was too
        /// short, -1 means failure and 0 means success.
        /// </summary>
        public const int PRONTO_BUFFER_LEN_INSUFFICIENT = -2;
        public const int PRONTO_CONVERT_FAIL = -1;
        public const int PRONTO_CONVERT_SUCCESS = 0;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Label labelMenu;
        private Label labelEnter;
        private Label labelAdd;
        private Label labelCopy;
        private Label labelDelete;
        private DataGridView dataGridView;
        private Panel panel1;
        private Panel panel2;
        private Label label;
        private ToolTip toolTip;
        private Label labelQuickMode;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem aBellToolStripMenuItem;
        private ToolStripMenuItem bBackspaceToolStripMenuItem;
        private ToolStripMenuItem tHorizontalTabToolStripMenuItem;
        private ToolStripMenuItem nLineFeedToolStripMenuItem;
        private ToolStripMenuItem vVerticalTabToolStripMenuItem;
        private ToolStripMenuItem rCarriageReturnToolStripMenuItem;
        private ToolStripMenuItem eEscapeToolStripMenuItem;
        private ToolStripMenuItem backslashToolStripMenuItem;
        private ToolStripMenuItem NullToolStripMenuItem;
        private PictureBox pictureBox1;
        private Timer timer1;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewButtonColumn dataGridViewButtonColumn3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem untestToolStripMenuItem;
        private Label labelASCII;
        private Label labelHEX;
        private Label labelText;
        private DataGridViewButtonColumn dataGridViewButtonColumn4;
        private ContextMenuStrip dataRowcontextMenuStrip;
        public ToolStripMenuItem copyToEthernetToolStripMenuItem;
        public ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem duplicateMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private DataGridViewImageColumn errorImage;
        private DataGridViewTextBoxColumn action_name;
        private DataGridViewTextBoxColumn action_type;
        private DataGridViewTextBoxColumn action_cmd;
        private DataGridViewTextBoxColumn status;
        private DataGridViewButtonColumn editHTTPCmd;
        private DataGridViewButtonColumn ReturnMsgNameList;
        private DataGridViewTextBoxColumn return_message;
        /// <summary>
        /// Cells in this column are DataGridViewDisableButtonCell; Add and Duplicate cast them and
        /// set Enabled per row from the learn mode.
        /// </summary>
        private DataGridViewDisableButtonColumn btnLearn;
        /// <summary>
        /// Holds a COLUMN_STATE value; Add and Duplicate mark each row they create as
        /// COLUMN_STATE.NEW.
        /// </summary>
        private DataGridViewCheckBoxColumn Modified;
        private DataGridViewButtonColumn Send;
        #endregion
        #endregion


        #region Method
        /// <summary>
        /// Compared against "IR" in Add, Duplicate, Delete and Delete_Click to switch on learn-mode
        /// handling and the quick-learn label.
        /// </summary>
        private string controlID;
        private Control parant;
        private bool isEdit = false;
        private int upOrDown;
        /// <summary>
        /// Set at the start of Delete and cleared at its end, so it is true while a row is being
        /// removed.
        /// </summary>
        private bool isInDeleteMode = false;
        private int lastPos;
        private bool isCmdInvalid = false;
        private int currentMaxSerialNumber = 0;
        private int margin;
        private bool isSendCommand;
        private string lastName;
        private string lastCommand;
        /// <summary>
        /// isSame takes precedence over isNameEmpty in IsSameName, which reports one of them and
        /// resets it to false.
        /// </summary>
        private bool isSame;
        private bool isNameEmpty;
        /// <summary>
        /// Row index that IsSameName scrolls to and reopens for editing when a name error is
        /// pending.
        /// </summary>
        private int currindex;
        private bool isCreateFeedbackForm = false;
        string filterPress = string.Empty;
        private DataRow[] filterRow;
        private int testRowIndex;
        private string testCmd;
        private bool isInitOK = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        public SerialControl(string id, Control parant, ref DataModel.SerialCfgModel cfgModel)
        {
            // Builds the designer-made grid and labels before the id, parent and model are stored.
            // The three constructors differ only in the config model type, and each one assigns
            // its model to m_cfgModel.
            InitializeComponent();
            controlID = id;
            this.parant = parant;
            m_cfgModel = cfgModel;
        }

        public SerialControl(string id, Control parant, ref DataModel.IrCfgModel cfgModel)
        {
            InitializeComponent();
            controlID = id;
            this.parant = parant;
            m_cfgModel = cfgModel;
        }

        public SerialControl(string id, Control parant, ref DataModel.EthernetCfgModel cfgModel)
        {
            InitializeComponent();
            controlID = id;
            this.parant = parant;
            m_cfgModel = cfgModel;
        }

        public event ChangeHexAsciiDelegate NotifyChangeHexAsciiEvent;
        

        /// <summary>
        /// Select Hex/Ascii mode
        /// </summary>
        public string Mode
        {
            get
            {
                return mode;
            }
            set
            {
                // Writes the field directly, so unlike SetMode it does not recolour the labels or
                // disable labelEnter.
                mode = value;
            }
        }

        public event SetTitleText setTitleEvent;

        public event SetMenuStatus menuStatusEvent;

        public event SetEditShow editShow;

        public event IsCategoryChange categoryEvent;

        public event ShowQuickLearnControl showQuickLearnEvent;

        public event GetLANTestingData getLANTestDataEvent;

        /// <summary>
        /// Detect this control is edit or not
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return isEdit;
            }
            set
            {
                isEdit = value;
            }
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only acts while a cell edit is in progress: it refreshes the title, then hands
                // the bracket pair "[]" to ChangeTextBox. Any exception is only written to debug
                // output.
                if (!isEndEdit)
                {
                    setTitleEvent();
                    ChangeTextBox("[]", true, 1, false);

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        public bool IsSameName(bool mode = false)
        {
            // Passing true skips committing the pending edit, so the flags are read as they stand.
            if (!mode)
            {
                if (!isEndEdit)
                {
                    // Committing the edit first lets any end-of-edit handling run before isSame
                    // and isNameEmpty are read.
                    dataGridView.EndEdit();
                }
            }

            // Returns true only when a name error was reported. The flag is cleared so the next
            // call does not warn again, and focus goes back to the name cell of currindex.
            if (isSame || isNameEmpty)
            {
                if (isSame)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_EXIST),
                        "Attention");
                    isSame = false;
                }
                else if (isNameEmpty)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_BLANK), "Attention");
                    isNameEmpty = false;
                }
                // The row is scrolled into view before it becomes current, so the reopened editor
                // is visible.
                if (!CheckRowIsVisible(currindex))
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = currindex;
                }
                dataGridView.CurrentCell = dataGridView.Rows[currindex].Cells["action_name"];
                dataGridView.CurrentCell.Value = currName;

                // Reopens the editor on the restored name, with false leaving the text unselected.
                dataGridView.BeginEdit(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Find Add name
        /// </summary>
        /// <returns></returns>
        public string FindAddName()
        {
            // A one-column DataTable copy of the grid names is made so DataTable.Select can filter
            // them with a LIKE pattern.
            DataTable dtForSelect = new DataTable();
            dtForSelect.Columns.AddRange(new DataColumn[] { new DataColumn("action_name", typeof(String)) });

            DataRow dataRow = null;
            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                dataRow = dtForSelect.NewRow();
                dataRow["action_name"] = dgvRow.Cells["action_name"].Value;
                dtForSelect.Rows.Add(dataRow);
            }
            DataRow[] dr = null;
            // Picks every name that contains the copy prefix anywhere, so the loop below compares
            // candidates against only those rows.
            string filterKey = string.Format("action_name like'%{0}%'", GlobalHelper.GetCopyName());
            dr = dtForSelect.Select(filterKey);

            string currKey = string.Empty;
            bool isExist = true;
            int index = 1;
            // Tries prefix+1, prefix+2 and so on, returning the first candidate not found among
            // the trimmed matches. For example, with prefix P and names P1, P2 and P5 it returns
            // P3. The loop ends because the matches are finite.
            while (isExist)
            {
                bool isFind = false;
                currKey = GlobalHelper.GetCopyName() + index.ToString();
                for (int i = 0; i < dr.Length; i++)
                {
                    if (currKey == dr[i]["action_name"].ToString().Trim())
                    {
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    isExist = false;
                }
                index++;
            }
            return currKey;
        }

        /// <summary>
        /// Add button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            // Moves focus to the Add label, which takes it out of the grid before any checks run.
            labelAdd.Focus();

            if (categoryEvent())
            {
                return;
            }

            //Turn last command error
            if (TurnToInvalidCmd() || IsSameName())
            {
                return;
            }

            setTitleEvent();
            // An empty grid always starts at prefix+"1"; otherwise FindAddName picks the first
            // unused number.
            string actionName = dataGridView.RowCount == 0 ? GlobalHelper.GetCopyName() + "1" : FindAddName();
            int index = 0;
            // The dialog is created for every control type but shown only for IR; declining it
            // cancels the add before the grid changes.
            IRFunctionEditor inputFunctionNameDlg = new IRFunctionEditor(actionName);
            if (this.controlID == "IR")
            {
                if (inputFunctionNameDlg.ShowDialog() != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                   actionName = inputFunctionNameDlg.FunctionName;
                }
            }

            // there is no row in data grid
            if (dataGridView.RowCount == 0)
            {
                // With no rows, the new row is appended at index 0 and no highlight change is
                // made.
                dataGridView.Rows.Add(1);
                dataGridView.Rows[index].Cells["action_name"].Value = actionName;
                dataGridView.Rows[index].Cells["status"].Value = "";
                dataGridView.Rows[index].Cells["action_cmd"].Value = "";
                dataGridView.Rows[index].Cells["action_cmd"].Tag = null;
                dataGridView.Rows[index].Cells["ReturnMsgNameList"].Value = lang.GetString(English_Mapping_Table.EDIT);

                dataGridView.Rows[index].Cells["action_name"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["status"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["action_cmd"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["ReturnMsgNameList"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);

            }
           
            else
            {
                // The new row goes directly below the current cell's row and takes its layout from
                // that row. The named cells are then set explicitly.
                index = dataGridView.CurrentCell.RowIndex + 1;
                dataGridView.Rows.InsertCopy(index - 1, index);
                // Mono's InsertCopy leaves the copied row object as the value of the first cell.
                dataGridView.Rows[index].Cells["errorImage"].Value = null;
                dataGridView.Rows[index].Cells["action_name"].Value = actionName;
                dataGridView.Rows[index].Cells["status"].Value = "";
                dataGridView.Rows[index].Cells["action_cmd"].Value = "";
                dataGridView.Rows[index].Cells["action_cmd"].Tag = null;
                dataGridView.Rows[index].Cells["ReturnMsgNameList"].Value = lang.GetString(English_Mapping_Table.EDIT);

                dataGridView.Rows[index].Cells["action_name"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["status"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["action_cmd"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                dataGridView.Rows[index].Cells["ReturnMsgNameList"].Style.ForeColor = Color.FromArgb(255, 51, 51, 51);
                // Selects only the new row and makes its name cell current.
                ChangeDataGridHighLightRow(index);
            }

            if (this.controlID == "IR")
            {
                // In auto-learn mode, action_type shows "IR" and is read-only, and the Learn
                // button is enabled. In manual mode the type stays editable and the Learn button
                // is disabled.
                dataGridView.Rows[index].Cells["action_type"].Value = inputFunctionNameDlg.AutoLearnMode ? "IR" : IR_LEARN_MODE_AUTO;
                dataGridView.Rows[index].Cells["action_type"].ReadOnly = inputFunctionNameDlg.AutoLearnMode;
                dataGridView.Rows[index].Cells["action_type"].Tag = (inputFunctionNameDlg.AutoLearnMode) ? IR_LEARN_MODE_AUTO : IR_LEARN_MODE_MANUAL;
                var cell = this.dataGridView.Rows[index].Cells["btnLearn"] as DataGridViewDisableButtonCell;
                cell.Enabled = inputFunctionNameDlg.AutoLearnMode;
                cell.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9); ;
                this.IsEdit = true; 
                // The new row has an empty command, so its test button starts off. The quick-learn
                // label is enabled because the IR grid now has at least one row.
                SetTestButtonMode(index, false);
                labelQuickMode.Enabled = true;
            }
            // Every new row gets a fresh MessageListObject, because Duplicate casts this Tag and
            // copies it.
            this.dataGridView.Rows[index].Cells["return_message"].Tag = new MessageListObject();
            this.dataGridView.Rows[index].Cells["Modified"].Value = COLUMN_STATE.NEW;
            
        }

        /// <summary>
        /// Select Change DataGrid hightlight row
        /// </summary>
        /// <param name="RowIndex"></param>
        public void ChangeDataGridHighLightRow(int RowIndex)
        {
            //clear highlight
            if (RowIndex >= 0)
            {
                dataGridView.ClearSelection();
                dataGridView.Rows[RowIndex].Selected = true;
                dataGridView.CurrentCell = dataGridView.Rows[RowIndex].Cells["action_name"];
            }
        }

        /// <summary>
        /// already have name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool AlreadHaveName(string name)
        {
            // Linear, case-sensitive scan that trims each stored name but compares it with name
            // exactly as given.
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
        /// Duplicate in selected range
        /// </summary>
        public void DuplicateRange()
        {
            // Returns without action when no row is selected; otherwise Duplicate runs once per
            // selected row, using its Index at that moment.
            int count = dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (count > 0)
            {
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    Duplicate(row.Index);
                }
            }
        }

        /// <summary>
        /// Duplicate current row
        /// </summary>
        /// <param name="rowIndex"></param>
        public void Duplicate(int rowIndex)
        {
            // Uses the same guard order as Add_Click: focus leaves the grid, categoryEvent may
            // cancel, and a pending command or name error blocks the copy.
            labelCopy.Focus();

            if (categoryEvent())
            {
                return;
            }

            //Turn last command error
            if (TurnToInvalidCmd() || IsSameName())
            {
                return;
            }
            setTitleEvent();

            if (dataGridView.RowCount > 0)
            {
                // EditedFormattedValue includes text still being typed. For example, "Power"
                // becomes "Power-Copy", and any result of 70 characters or more is refused.
                string duplicateName = dataGridView.Rows[rowIndex].Cells["action_name"].EditedFormattedValue.ToString() + "-Copy";
                if (duplicateName.Length >= 70)
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME),
                        "Attention");
                    return;
                }
                else if (AlreadHaveName(duplicateName))
                {
                    string error = lang.GetString(English_Mapping_Table.UNABLE_COPY_FUNCTION_NAME)
                                                    + " '" + duplicateName + "' "
                                                    + lang.GetString(English_Mapping_Table.DEVICE_EXIST_LIBRARY);
                    GlobalHelper.ShowWarning(error,
                        "Attention");
                    return;
                }

                // The copy is inserted directly below the source, and each value is then copied
                // explicitly from the source cells.
                dataGridView.Rows.InsertCopy(rowIndex, rowIndex + 1);
                dataGridView.Rows[rowIndex + 1].Cells["action_cmd"].Value =
                    dataGridView.Rows[rowIndex].Cells["action_cmd"].EditedFormattedValue.ToString();
                if (dataGridView.Rows[rowIndex].Cells["action_cmd"].Tag != null)
                {
                    // The tag type is chosen from the shared EditControl.Protocol, not from the
                    // row. A new HTTPConfigData or WebSocketCmdModel is built from the source, so
                    // the two rows hold distinct objects.
                    if (EditControl.Protocol.Equals("HTTP(S)", StringComparison.OrdinalIgnoreCase))
                    {
                        dataGridView.Rows[rowIndex + 1].Cells["action_cmd"].Tag = new HTTPConfigData((HTTPConfigData)dataGridView.Rows[rowIndex].Cells["action_cmd"].Tag);
                    } else
                    {
                        dataGridView.Rows[rowIndex + 1].Cells["action_cmd"].Tag = new WebSocketCmdModel((WebSocketCmdModel)dataGridView.Rows[rowIndex].Cells["action_cmd"].Tag);
                    }
                }
                dataGridView.Rows[rowIndex + 1].Cells["ReturnMsgNameList"].Value =
                    dataGridView.Rows[rowIndex].Cells["ReturnMsgNameList"].EditedFormattedValue.ToString();

                dataGridView.Rows[rowIndex + 1].Cells["return_message"].Value =
                    dataGridView.Rows[rowIndex].Cells["return_message"].EditedFormattedValue.ToString();
                // A new MessageListObject is built from the source row's tag, so the copied
                // return-message list is a separate object.
                dataGridView.Rows[rowIndex + 1].Cells["return_message"].Tag =
                    new MessageListObject((MessageListObject)dataGridView.Rows[rowIndex].Cells["return_message"].Tag);
                // The copy starts with a blank status and is marked NEW. It is then selected, with
                // its name cell made current.
                dataGridView.Rows[rowIndex + 1].Cells["status"].Value = "";
                dataGridView.Rows[rowIndex + 1].Cells["action_name"].Value = duplicateName;
                dataGridView.Rows[rowIndex + 1].Cells["Modified"].Value = COLUMN_STATE.NEW;
                ChangeDataGridHighLightRow(rowIndex + 1);

                if (controlID == "IR")
                {
                    // For IR, the type text and learn-mode tag are carried over, and the Learn
                    // button is enabled unless the source row is manual.
                    dataGridView.Rows[rowIndex + 1].Cells["action_type"].Value = dataGridView.Rows[rowIndex].Cells["action_type"].EditedFormattedValue.ToString();
                    dataGridView.Rows[rowIndex + 1].Cells["action_type"].Tag =
                        dataGridView.Rows[rowIndex].Cells["action_type"].Tag.ToString();
                    var cell = this.dataGridView.Rows[rowIndex + 1].Cells["btnLearn"] as DataGridViewDisableButtonCell;
                    cell.Enabled = dataGridView.Rows[rowIndex].Cells["action_type"].Tag.ToString() !=
                                   IR_LEARN_MODE_MANUAL;
                    cell.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9); ;
                    this.IsEdit = true;

                    // A copy with no command keeps its test button off; a copy that has a command
                    // shows the learned status.
                    if (string.IsNullOrEmpty(dataGridView.Rows[rowIndex + 1].Cells["action_cmd"].Value.ToString()))
                    {
                        SetTestButtonMode(rowIndex + 1, false);
                    }
                    else
                    {
                        dataGridView.Rows[rowIndex + 1].Cells["status"].Value = lang.GetString(English_Mapping_Table.LEARNED);
                    }
                }
                // Maps drop menus for the new row using its new name and the source row's command
                // text.
                DoDropMenuMapping(duplicateName, dataGridView.Rows[rowIndex].Cells["action_cmd"].EditedFormattedValue.ToString(), rowIndex + 1);
            }
        }

        /// <summary>
        /// Copy as a new action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_Click(object sender, EventArgs e)
        {
            // Duplicates every selected row through DuplicateRange.
            DuplicateRange();
        }

        /// <summary>
        /// Remove range
        /// </summary>
        public void DeleteRange()
        {
            // With no selection nothing happens; otherwise Delete removes each selected row by its
            // current Index.
            int count = dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (count > 0)
            {
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    Delete(row.Index);
                }
            }
        }

        /// <summary>
        /// Remove current row
        /// </summary>
        /// <param name="rowIndex"></param>
        public void Delete(int rowIndex)
        {
            // The flag is raised before the guards and the removal.
            isInDeleteMode = true;
            labelDelete.Focus();
            
            if (categoryEvent())
            {
                return;
            }
            setTitleEvent();

            if (dataGridView.RowCount > 0)
            {
                // For IR, any deletion marks the control as edited. When the last IR row goes,
                // quick learn is disabled.
                if (controlID == "IR")
                {
                    this.IsEdit = true; 
                }

                dataGridView.Rows.RemoveAt(rowIndex);
            }
            //delete
            if (dataGridView.RowCount == 0 && controlID == "IR")
            {
                labelQuickMode.Enabled = false;
            }
            isInDeleteMode = false;
        }

        /// <summary>
        /// Remove selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, EventArgs e)
        {
            // After deleting, the IR quick-learn label is enabled exactly when GetIRFunctionList
            // still returns rows.
            DeleteRange();

            if (controlID == "IR")
            {
                DataTable dt = GetIRFunctionList();
                if (dt.Rows.Count == 0)
                {
                    labelQuickMode.Enabled = false;
                }
                else {
                    labelQuickMode.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Set command mode with hex/ascii
        /// </summary>
        /// <param name="Mode"></param>
        public void SetMode(string Mode)
        {
            // Stores the mode and recolours the labels. HEX disables the Enter label, but ASCII
            // does not re-enable it here.
            mode = Mode;

            ChangeToFocusColor(mode);

            if (Mode == "HEX")
            {
                labelEnter.Enabled = false;
            }
        }

        /// <summary>
        /// Get control with hex/ascii
        /// </summary>
        /// <returns></returns>
        public string GetMode()
        {
            return mode;
        }

        /// <summary>
        /// Change ascii/hex mode
        /// </summary>
        public void Changemode()
        {
            // Only after the user confirms with OK is the string format changed and every command
            // cleared; Cancel leaves all rows untouched.
            MessageControl msgBox = new MessageControl();
            msgBox.MessageInfo = lang.GetString(English_Mapping_Table.REMOVE_DEVICE_PROMPT);
            msgBox.TitleInfo = lang.GetString(English_Mapping_Table.ATTENTION);
            msgBox.ShowMode = MessageControl.DialogButtons.OKCancel;
            if (msgBox.ShowDialog() == DialogResult.OK)
            {
                ChangeStringFormat();
                ClearCmd();
            }
        }

        /// <summary>
        /// Clear all cmds
        /// </summary>
        public void ClearCmd()
        {
            // Blanks both the text and the Tag of every command cell, which also drops any HTTP or
            // WebSocket settings.
            for (int index = 0; index < dataGridView.RowCount; index++)
            {
                dataGridView.Rows[index].Cells["action_cmd"].Value = "";
                dataGridView.Rows[index].Cells["action_cmd"].Tag = null;
            }
        }

        public bool isAllFunctionEmpty()
        {
            // Returns true for an empty grid or when every command, including one still being
            // edited, is blank after trimming.
            bool isAllFunctionEmpty = true;
            for (int index = 0; index < dataGridView.RowCount; index++)
            {
                if (!string.IsNullOrEmpty(dataGridView.Rows[index].Cells["action_cmd"]
                     .EditedFormattedValue.ToString().Trim()))
                {
                    isAllFunctionEmpty = false;
                    break;
                }
            }
            return isAllFunctionEmpty;
        }

        /// <summary>
        /// Cmd is valid or not,to meet the data generator rule or not
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool isCmdValid(string cmd, ref string error, bool bIsHTTP=false)
        {
            // check [---] 
            List<int> start_2 = GlobalHelper.FindPos(cmd, '[');
            // The i-th '[' is paired with the i-th ']'. Counts must match and each ']' must come
            // after its '['; for example, "]A[" fails even though the counts are equal.
            List<int> end_2 = GlobalHelper.FindPos(cmd, ']');

            // check [---] demension is equal
            if (start_2.Count != end_2.Count)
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

            // check [---]  range error
            for (int i = 0; i < start_2.Count; i++)
            {
                if (end_2[i] < start_2[i])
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
            }
  
            //Check Nested Brackets
            bool isNested = GlobalHelper.HasNestedBrackets(cmd);
            // Nesting needs its own check because "[[A]]" passes the positional test: '[' sits at
            // 0 and 1, ']' at 3 and 4.
            if (isNested)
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
            // check (---) 
            List<int> start = GlobalHelper.FindPos(cmd, '(');
            // Parentheses are paired by position in the same way as square brackets.
            List<int> end = GlobalHelper.FindPos(cmd, ')');

            // check (---) demension is equal

            if (start.Count != end.Count)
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

            // check (---) range error
            for (int i = 0; i < start.Count; i++)
            {
                if (end[i] < start[i])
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
            }

            // check start param
            if (start.Count > 1)
            {
                // Each '(' must open after the previous ')' closes. For example, "(a(b))" gives
                // starts 0 and 2 and ends 4 and 5; because 2 is less than 4, it is rejected.
                for (int i = 1; i < start.Count; i++)
                {
                    if (start[i] < end[i - 1])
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
                }
            }

            // HEX path: brackets and parentheses are validated first, then the whole command, the
            // length limit, and finally the text is regrouped and written back.
            if (GetMode() == "HEX")
            {
                string tmp = string.Empty;
                string wizard_tmp = string.Empty;
                string value = cmd;

                for (int index = 0; index < start_2.Count; index++)
                {
                    // Each segment is cut including its brackets, checked by Valid, then split by
                    // GetCmdData into two parts, which are joined with commas.
                    string cmdTmp = cmd.Substring(start_2[index], end_2[index] - start_2[index] + 1);

                    if (!Valid(cmdTmp, ref error))
                    {
                        return false;
                    }

                    string[] data = GetCmdData(cmdTmp);

                    if (index != start_2.Count - 1)
                    {
                        tmp += data[0] + ",";
                        wizard_tmp += data[1] + ",";
                    }
                    else
                    {
                        tmp += data[0];
                        wizard_tmp += data[1];
                    }
                }

                // check ()
                for (int index = 0; index < start.Count; index++)
                {
                    // Each parenthesised part, including its parentheses, must pass ValidMar.
                    string cmdTemp = cmd.Substring(start[index], end[index] - start[index] + 1);

                    if (!ValidMar(cmdTemp, ref error))
                    {
                        return false;
                    }
                }

                // ClearSpace runs before ValidCmd and the length check, so both see the text
                // without its spacing.
                cmd = ClearSpace(cmd);

                if (!ValidCmd(cmd, ref error))
                {
                    return false;
                }

                if (GetCmdBufferLength(cmd).Length > MAXIMUM_HEX_BUFFER_SIZE)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_CMD_LENGTH);
                    return false;
                }

                // CmdSpace regroups the characters in pairs outside brackets, and the result is
                // upper-cased.
                string AfterAdd = CmdSpace(cmd);
                cmd = CmdToUpper(AfterAdd);

                // The normalised text goes into whichever cell is current, so callers must have
                // the command cell current when validating in HEX mode.
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                int columnIndex = dataGridView.CurrentCell.ColumnIndex;

                // show cmdlength
                dataGridView.Rows[rowIndex].Cells[columnIndex].Value = cmd;
            }
            else if (GetMode() == "ASCII")
            {
                string ascii_cmd = string.Empty;
                string ascii_wizard_cmd = string.Empty;

                for (int index_ascii = 0; index_ascii < start_2.Count; index_ascii++)
                {
                    string cmdTmp_ascii = cmd.Substring(start_2[index_ascii], end_2[index_ascii] - start_2[index_ascii] + 1);

                    if (!Valid(cmdTmp_ascii, ref error))
                    {
                        return false;
                    }

                    string[] data_ascii = GetCmdData(cmdTmp_ascii);

                    if (index_ascii != start_2.Count - 1)
                    {
                        ascii_cmd += data_ascii[0] + ",";
                        ascii_wizard_cmd += data_ascii[1] + ",";
                    }
                    else
                    {
                        ascii_cmd += data_ascii[0];
                        ascii_wizard_cmd += data_ascii[1];
                    }
                }

                // check ()
                for (int index = 0; index < start.Count; index++)
                {
                    string cmdTemp = cmd.Substring(start[index], end[index] - start[index] + 1);

                    if (!ValidMar(cmdTemp, ref error))
                    {
                        return false;
                    }
                }

                // Whether or not the command is HTTP, the limit is the ASCII maximum.
                if (!bIsHTTP && GetCmdBufferLength(cmd).Length > MAXIMUM_ASCII_BUFFER_SIZE)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_CMD_LENGTH);
                    return false;
                }

                if (bIsHTTP && GetCmdBufferLength(cmd).Length > MAXIMUM_ASCII_BUFFER_SIZE)
                {
                    error = lang.GetString(English_Mapping_Table.INVALID_CMD_LENGTH);
                    return false;
                }

                if (!ValidCmd(cmd, ref error))
                {
                    return false;
                }
            }

            // Runs for every mode, after all other checks have passed; more than 32 '[' characters
            // is refused.
            if (GlobalHelper.GetAppearTimes(cmd, "[\\[]") > MAXIMUM_DROP_MENU_CNT)
            {
                error = lang.GetString(English_Mapping_Table.DROP_MENU_LIMIT);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cmd after add space
        /// </summary>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        public static string CmdSpace(string Cmd)
        {
            string result = string.Empty;
            int tmp = 0;
            bool hasData = false;

            // tmp counts characters since the last space or closing bracket. Closing a bracket
            // resets it to 0, so pairing restarts after each group. For example, "0A1B[x]FF"
            // becomes "0A 1B [x]FF".
            for (int j = 0; j < Cmd.Length; j++)
            {
                string currStr = Cmd.Substring(j, 1);

                if (currStr.Equals("(") || currStr.Equals("["))
                {
                    hasData = true;
                }
                else if (currStr.Equals(")") || currStr.Equals("]"))
                {
                    hasData = false;
                    tmp = 0;
                }
                else
                {
                    tmp++;
                }

                // An opening bracket sets hasData before this test, so the bracket itself and its
                // contents are appended without spacing.
                if (!hasData)
                {
                    if (tmp != 0 && tmp % 2 == 0)
                    {
                        result = result + currStr + " ";
                        tmp = 0;
                    }
                    else
                    {
                        result += currStr;
                    }
                }
                else
                {
                    result += currStr;
                }
            }

            // A trailing space left by the last pair is dropped, and an empty input returns an
            // empty string.
            if (!string.IsNullOrEmpty(result))
            {
                string tmpSpace = string.Empty;
                tmpSpace = result.Substring(result.Length - 1, 1);
                if (tmpSpace == " ")
                {
                    result = result.Substring(0, result.Length - 1);
                }
            }

            return result;
        }
        #endregion
    }
}
