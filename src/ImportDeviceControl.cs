/*
 * Shows one device library, filtered by interface tab, sorted by header and searched by keywords;
 * in My Library mode it also edits, duplicates, deletes and exports devices. The constructor's ID
 * sets the mode and the connection each query uses. Import runs on worker threads: checked rows in
 * dtAdd are split into duplicates (dtCopy) and new rows (dtAddNew) with their action, config and
 * datasheet rows cached, then DoDelgate takes the user's answer per duplicate and
 * AddNewDeviceFromLib writes the rest through a temporary copy of My Library. Export fills the
 * same caches from My Library and writes an encrypted copy of a template database.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using Database_Generator.Properties;
using NLog;
using static Database_Generator.GlobalHelper;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class ImportDeviceControl : UserControl
    {
        /// <summary>
        /// Manufacturer, category and model ids at or above this value are treated as local to the
        /// library they came from: AddNewDevice re-resolves them by name in the target library, and
        /// GetSql matches such rows by names and version only.
        /// </summary>
        public const int CUSTOM_START_ID = 2000000001;
        /// <summary>
        /// FindNew and FindCopy put at most this many row conditions into one filter or query;
        /// InitDataGridView, FindModelName and Duplicate also read this value as a width and a
        /// name-length limit.
        /// </summary>
        public const int BATCH_SIZE = 30; // SQL 语句批处理大小
        /// <summary>
        /// Every device row of the opened library as read by GetModelInfoTable; tab filters and
        /// searches start from it, and IsSameModelName checks names against it.
        /// </summary>
        private DataTable modelInfoDataTable = new DataTable();
        /// <summary>
        /// These five tables cache the action rows of the selected devices, filled per interface by
        /// FindActionTable before an import or export, read by InsertActionTable and emptied by
        /// ClearTable; rows are keyed by action_index such as 12_3_456_1_04.
        /// </summary>
        private DataTable IRActionTable = new DataTable();
        private DataTable URActionTable = new DataTable();
        private DataTable IOActionTable = new DataTable();
        private DataTable RelayActionTable = new DataTable();
        private DataTable LanActionTable = new DataTable();
        /// <summary>
        /// Config rows for the selected devices, keyed by cfgIndex in the same form as
        /// action_index; InsertDevCdg copies them.
        /// </summary>
        private DataTable DevCfgTable = new DataTable();
        /// <summary>
        /// Datasheet rows for the selected devices, keyed by the versionless action_index with the
        /// source value in their version column.
        /// </summary>
        private DataTable DataSheetTable = new DataTable();
        /// <summary>
        /// Rows currently bound to the grid after the tab filter, sort and search; grid row i is
        /// newdt row i, which Edit, Delete, Duplicate, import and export all rely on.
        /// </summary>
        private DataTable newdt = new DataTable();
        /// <summary>
        /// Selected rows that already exist in My Library, found by FindCopy; the status column
        /// added in AddToMyDatabase holds "1" once a row has been answered.
        /// </summary>
        private DataTable dtCopy = new DataTable();
        /// <summary>
        /// Rows the user picked for import or export; every batch query reads it, and CopyDevice
        /// and ReplaceDevice look up the source row of a duplicate in it.
        /// </summary>
        private DataTable dtAdd = new DataTable();
        /// <summary>
        /// Selected rows with no match in My Library; AddNewDeviceFromLib inserts these.
        /// </summary>
        private DataTable dtAddNew = new DataTable();
        /// <summary>
        /// Overlay used by the import flow; its replaceCtrl raises doEvent with the user's answers
        /// and shows progress.
        /// </summary>
        public OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// Separate overlay used by export and multi-delete, so their progress does not share state
        /// with an import.
        /// </summary>
        public OpaqueCommand _cmd = new OpaqueCommand();
        /// <summary>
        /// Target path of the current export, read by exportDevice when it encrypts the temp
        /// database.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Tab numbering used everywhere: 0 All, 1 serial, 2 DO, 3 IR, 4 relay, 5 LAN, as switched
        /// in ChangeToHighlightColor and SelectModelInfoDataTable.
        /// </summary>
        private int index; //表示ButtonRS232以下的按钮索引
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// Sort column numbering: 0 brand, 1 category, 2 model, 3 ctrlTyp, 4 source, as mapped in
        /// ChangeModelInfoDataTableSort.
        /// </summary>
        private int _index; //表示ButtonBrand以下的按钮索引
        public int _Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// 0 sorts descending and shows the down arrow, 1 sorts ascending and shows the up arrow;
        /// ChangeToHighlightImage flips it.
        /// </summary>
        private int upOrDown; //背景图 true是向上False则向下
        private string stringSort; //排序字段
        /// <summary>
        /// The owner receives a view code; this control raises 0, 1, 3, 4 and 5.
        /// </summary>
        public delegate void ShowControl(int controlIndex);
        public event ShowControl showevent;
        /// <summary>
        /// Raised with false when an import, export or delete starts; export and delete raise true
        /// again when they finish.
        /// </summary>
        public delegate void SetMenuStatus(bool value);
        public event SetMenuStatus menuStatusEvent;
        private Language lang = new Language();
        /// <summary>
        /// Row of dtCopy whose duplicate question is on screen; DoAddToMyLib sets it to 0 and
        /// DoDelgate advances it after each answer.
        /// </summary>
        private int count;
        /// <summary>
        /// Keeps DoDelgate from being attached to doEvent more than once, which would run every
        /// answer as many times as it was attached.
        /// </summary>
        private bool isCreateEvent;
        /// <summary>
        /// Write-only theme colors; InitPage reads them, so the owner has to set them before the
        /// control is loaded.
        /// </summary>
        public Color TabHighlightColor { set { tabHighlightColor = value; } }
        private Color tabHighlightColor;
        public Color TabCommonColor { set { tabCommonColor = value; } }
        private Color tabCommonColor;
        public Color FontColor { set { fontColor = value; } }
        private Color fontColor;
        public Color DgvSelectionBackColor { set { dgvSelectionBackColor = value; } }
        private Color dgvSelectionBackColor;
        public Color DgvSelectionForeColor { set { dgvSelectionForeColor = value; } }
        private Color dgvSelectionForeColor;
        public Color TitleColor { set { titleColor = value; } }
        private Color titleColor;
        public Color SearchColor { set { searchColor = value; } }
        private Color searchColor;
        public Color PanelColor { set { panelColor = value; } }
        private Color panelColor;
        /// <summary>
        /// Selects the mode: "My Database", "quatatoLibrary", or any other value for another
        /// library; it decides the connection, the visible buttons and the header arrow images.
        /// </summary>
        private string controlID;
        public string LibraryPath
        {
            get { return libraryPath; }
            set { libraryPath = value; }
        }
        private string libraryPath;

        public string _LibraryPath
        {
            get { return _libraryPath; }
            set { _libraryPath = value; }
        }
        private string _libraryPath;
        private string name;
        private string title;
        /// <summary>
        /// Exposes the duplicates found during the current import.
        /// </summary>
        public DataTable DtCopy
        {
            get { return dtCopy; }
        }
        /// <summary>
        /// In the other-library mode TranslateUI puts this name in front of the translated library
        /// title.
        /// </summary>
        public string LibName
        {
            get { return name; }
            set { name = value; }
        }
        public string Title { set { title = value; } }
        /// <summary>
        /// editbtn is added to the grid's controls only once; later calls just move or hide it.
        /// </summary>
        private bool isCreateButton;
        private bool scrollInBottom; // 滚动条是否滚动到底部
        /// <summary>
        /// Reset to 0 whenever the view is refiltered or resorted; Delete uses it to judge whether
        /// the removed row was near the bottom of the list.
        /// </summary>
        private int posScroll; //滚动条滚动位置
        /// <summary>
        /// Static, so it is shared by every instance; the worker loops test it between items and
        /// stop early when it is set.
        /// </summary>
        public static bool isCancelImport = false; //是否取消导入
        /// <summary>
        /// Static guard: false while an import runs, so Add_Click ignores clicks and ProcessCmdKey
        /// swallows keys; AddNewDeviceFromLib sets it back to true.
        /// </summary>
        public static bool isFristAdd = true; //是否为第一次导入数据
        /// <summary>
        /// exportSelectedDevice stops when the handler returns true for the chosen file path.
        /// </summary>
        public delegate bool IsReplaceOpeningLibrary(string fileName);
        public event IsReplaceOpeningLibrary replaceOpeningLibraryEvent;
        /// <summary>
        /// FindModelName asks with a DataTable filter string whether a model name is already taken.
        /// </summary>
        public delegate bool IsSameName(string filter);
        public event IsSameName sameModelNameEvent;

        /// <summary>
        /// Order matters: InitDataGridView sets the column widths that SetButtonLocation then sums
        /// to place the header labels, and ChangeToBrandHighlight sorts newdt, so LoadLibraryData
        /// must have filled it first.
        /// </summary>
        public void InitPage()
        {
            SetControlColor();
            //根据不同的界面显示隐藏按钮
            ShowOrHideButton();
            //初始化DataGridView属性
            InitDataGridView();
            //初始化按钮位置
            InitButtonLocation();
            ChangeToBrandHighlight();
            //设置Button的位置
            SetButtonLocation();
            // With AutoSize off a single-line TextBox accepts the explicit height below; Resize
            // later recomputes its width from btnSearch's position.
            textBox.Multiline = false;
            textBox.AutoSize = false;
            //设置搜索栏的高度
            textBox.Width = 690;
            textBox.Height = 24;
        }

        public void InitButtonLocation()
        {
        }

        /// <summary>
        /// Each header label sits at the sum of the widths of the grid columns to its left, so it
        /// lines up over its column. With the widths set outside My Library (55, then 144 each)
        /// brand is at 55, category 199, model 343, type 487 and version 631; all reuse
        /// labelBrand's Y.
        /// </summary>
        public void SetButtonLocation()
        {
            //for brand change label location
            labelBrand.Location = new Point(dataGridView.Columns["check"].Width, labelBrand.Location.Y);
            //for Category change label location
            labelCategories.Location = new Point((dataGridView.Columns["check"].Width + dataGridView.Columns["mfr_name"].Width), labelBrand.Location.Y);
            //for Model change label location
            labelModel.Location = new Point((dataGridView.Columns["check"].Width + dataGridView.Columns["mfr_name"].Width + dataGridView.Columns["dev_type_name"].Width), labelBrand.Location.Y);
            //for Type change label location
            labelType.Location = new Point((dataGridView.Columns["check"].Width + dataGridView.Columns["mfr_name"].Width + dataGridView.Columns["dev_type_name"].Width + dataGridView.Columns["model_name"].Width), labelBrand.Location.Y);
            //for Version change label location
            labelVersion.Location = new Point((dataGridView.Columns["check"].Width + dataGridView.Columns["mfr_name"].Width + dataGridView.Columns["dev_type_name"].Width + dataGridView.Columns["model_name"].Width + dataGridView.Columns["Type"].Width), labelBrand.Location.Y);
        }

        /// <summary>
        /// Outside My Library the first six columns get fixed widths and white text; My Library
        /// only sets the check column to BATCH_SIZE (30) pixels and keeps the designer widths for
        /// the rest. The colors come from the setters, so they must already be assigned.
        /// </summary>
        public void InitDataGridView()
        {
            if (controlID == "My Database")
            {
                dataGridView.Columns["check"].Width = ImportDeviceControl.BATCH_SIZE;
            }
            else
            {
                dataGridView.Columns["check"].Width = 55;
                dataGridView.Columns["mfr_name"].Width = 144;
                dataGridView.Columns["dev_type_name"].Width = 144;
                dataGridView.Columns["model_name"].Width = 144;
                dataGridView.Columns["Type"].Width = 144;
                dataGridView.Columns["source"].Width = 144;
                dataGridView.DefaultCellStyle.ForeColor = Color.White;
            }
            dataGridView.DefaultCellStyle.SelectionBackColor = dgvSelectionBackColor;
            dataGridView.DefaultCellStyle.SelectionForeColor = dgvSelectionForeColor;
            dataGridView.BackgroundColor = tabHighlightColor;
            dataGridView.GridColor = tabHighlightColor;
            dataGridView.DefaultCellStyle.BackColor = tabHighlightColor;
            labelTitle.Text = title;
        }

        public void SetFontColor(Color fontColor)
        {
            labelAll.ForeColor = fontColor;
            labelRs232.ForeColor = fontColor;
            labelDO.ForeColor = fontColor;
            labelIR.ForeColor = fontColor;
            labelRelay.ForeColor = fontColor;
            labelLan.ForeColor = fontColor;
            labelBrand.ForeColor = fontColor;
            labelCategories.ForeColor = fontColor;
            labelModel.ForeColor = fontColor;
            labelType.ForeColor = fontColor;
            labelVersion.ForeColor = fontColor;
            labelTitle.ForeColor = fontColor;
        }

        /// <summary>
        /// Reads the color fields, so the public color setters have to run before InitPage calls
        /// this.
        /// </summary>
        public void SetControlColor()
        {
            SetFontColor(fontColor);
            SetBackColor(titleColor, searchColor, panelColor);
        }

        /// <summary>
        /// Only My Library changes the designer's visibility: it shows the library, duplicate,
        /// export and delete tools and hides close, import and cancel; other modes keep what the
        /// designer and resources set.
        /// </summary>
        public void ShowOrHideButton()
        {
            if (controlID == "My Database")
            {
                createBox.Visible = true;
                copyBox.Visible = true;
                quatatoBox.Visible = true;
                otherDbBox.Visible = true;
                btnExport.Visible = true;
                btnDelete.Visible = true;
                closeBox.Visible = false;
                btnImport.Visible = false;
                btnCancel.Visible = false;
            }
        }

        /// <summary>
        /// The All tab starts highlighted and every other tab common-colored, matching the index 0
        /// that the constructor sets.
        /// </summary>
        public void SetBackColor(Color title, Color search, Color color)
        {
            checkBox.BackColor = Color.Transparent;
            labelAll.BackColor = Color.Transparent;
            labelRelay.BackColor = tabCommonColor;
            labelLan.BackColor = tabCommonColor;
            labelTitle.BackColor = Color.Transparent;
            labelString1.BackColor = Color.Transparent;
            labelString2.BackColor = Color.Transparent;
            panelTitle.BackColor = title;
            panelSearch.BackColor = search;
            allPanel.BackColor = tabHighlightColor;
            labelRs232.BackColor = tabCommonColor;
            labelDO.BackColor = tabCommonColor;
            labelIR.BackColor = tabCommonColor;
            relayPanel.BackColor = tabCommonColor;
            panelButton.BackColor = color;
        }

        /// <summary>
        /// Reloads the full list for the current mode, binds it, then copies it into newdt so later
        /// filters and sorts work on newdt while modelInfoDataTable stays the unfiltered source.
        /// libPath is only stored; the query uses the mode's connection.
        /// </summary>
        public void LoadLibraryData(string libPath)
        {
            libraryPath = libPath;
            GetModelInfoTable();
            dataGridView.DataSource = modelInfoDataTable;
            SetDt(modelInfoDataTable);
            textBox.Clear();
        }

        /// <summary>
        /// Makes newdt an independent table with the same schema and copied rows, so sorting or
        /// deleting in newdt never changes modelInfoDataTable.
        /// </summary>
        public void SetDt(DataTable dt)
        {
            newdt = dt.Clone();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string ctrlTyp = dt.Rows[i]["ctrlTyp"].ToString();
                ctrlTyp = ctrlTyp.Replace("IO", "DO");
                newdt.ImportRow(dt.Rows[i]);
            }
        }

        /// <summary>
        /// Tab and sort start at All and brand, matching the designer's highlighted All panel and
        /// the down arrow on labelBrand; GetOutMainUI scales the child controls only after
        /// InitializeComponent has created them.
        /// </summary>
        public ImportDeviceControl(string ID)
        {
            controlID = ID;
            InitializeComponent();
            GetOutMainUI();
            index = 0;
            _index = 0;
            upOrDown = 0;
            isCreateEvent = false;
            SetToolTip();
        }

        /// <summary>
        /// Callers pass the old index to ChangeToCommonColor before switching and the new one here
        /// after, so exactly one tab stays highlighted; values outside 0 to 5 change nothing.
        /// </summary>
        public void ChangeToHighlightColor(int index)
        {
            switch (index)
            {
                case 0: allPanel.BackColor = tabHighlightColor; break;
                case 1: labelRs232.BackColor = tabHighlightColor; break;
                case 2: labelDO.BackColor = tabHighlightColor; break;
                case 3: labelIR.BackColor = tabHighlightColor; break;
                case 4: labelRelay.BackColor = tabHighlightColor; break;
                case 5: labelLan.BackColor = tabHighlightColor; break;
            }
        }

        public void ChangeToCommonColor(int index)
        {
            switch (index)
            {
                case 0: allPanel.BackColor = tabCommonColor; break;
                case 1: labelRs232.BackColor = tabCommonColor; break;
                case 2: labelDO.BackColor = tabCommonColor; break;
                case 3: labelIR.BackColor = tabCommonColor; break;
                case 4: labelRelay.BackColor = tabCommonColor; break;
                case 5: labelLan.BackColor = tabCommonColor; break;
            }
        }

        /// <summary>
        /// Hides this control and raises showevent with code 5 in the other-library mode and 3
        /// otherwise.
        /// </summary>
        private void CloseBox_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (controlID == "Other Database")
            {
                showevent(5);
            }
            else
            {
                showevent(3);
            }
        }

        /// <summary>
        /// Rows are limited by two dev_type_id ranges, quatatoLibrary also drops three further
        /// dev_type_id values, and the result is ordered by brand descending. Each call replaces
        /// modelInfoDataTable with a fresh query result, so adding the Type column again cannot
        /// collide.
        /// </summary>
        public void GetModelInfoTable()
        {
            string sql = @"select mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,
                            ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type from T_Model_Info where  (dev_type_id<90000002  or dev_type_id>99999999) order by  mfr_name desc";
            if (controlID == "My Database")
            {
                modelInfoDataTable = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
                scrollInBottom = false;
            }
            else if (controlID == "quatatoLibrary")
            {
                sql = @"select mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,
                            ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type from T_Model_Info where  (dev_type_id<90000002  or dev_type_id>99999999) and (dev_type_id <> 7 and dev_type_id <> 29 and dev_type_id <> 34) order by  mfr_name desc";
                modelInfoDataTable = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
            }
            else
            {
                modelInfoDataTable = AccessHelper.ExecuteQuery(AccessHelper.connOther, sql);
            }
            modelInfoDataTable.Columns.Add("Type", typeof(string));
            // Type is moved to position 4 and source to 5 so the display columns sit together
            // after the names.
            modelInfoDataTable.Columns["Type"].SetOrdinal(4);
            modelInfoDataTable.Columns["source"].SetOrdinal(5);
            for (int i = 0; i < modelInfoDataTable.Rows.Count; i++)
            {
                // Type is only for display: UART shows as Serial, LAN as Ethernet, IO as DO and
                // RELAY as Relay; filters, keys and actions keep using the raw ctrlTyp codes.
                modelInfoDataTable.Rows[i]["Type"] = modelInfoDataTable.Rows[i]["ctrlTyp"].ToString().Replace("UART", "Serial").Replace("LAN", "Ethernet").Replace("IO", "DO").Replace("RELAY", "Relay");
            }
        }

        /// <summary>
        /// Finds datasheet rows whose Dev_Des contains every keyword, ignoring case through
        /// Access's InStr and LCase. Keywords sony and tv give where InStr(...'sony'...)&lt;&gt;0
        /// and InStr(...'tv'...)&lt;&gt;0; an empty list returns the whole table. EscapeQuote keeps
        /// a keyword like it's a literal.
        /// </summary>
        public DataTable GetDataSheetTable(string[] keywordList)
        {
            DataTable dataSheet;
            string sqlDataSheet = string.Format("select * from T_DataSheet");
            for (int i = 0; i < keywordList.Length; i++)
            {
                if (i == 0)
                    sqlDataSheet += string.Format(" where InStr(1, LCase(Dev_Des), LCase('{0}'), 0)<>0", EscapeQuote(keywordList[i]));
                else
                    sqlDataSheet += string.Format(" and InStr(1, LCase(Dev_Des), LCase('{0}'), 0)<>0", EscapeQuote(keywordList[i]));
            }

            if (controlID == "My Database")
            {
                dataSheet = AccessHelper.ExecuteQuery(AccessHelper.connMy, sqlDataSheet);
            }
            else if (controlID == "quatatoLibrary")
            {
                dataSheet = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sqlDataSheet);
            }
            else
            {
                dataSheet = AccessHelper.ExecuteQuery(AccessHelper.connOther, sqlDataSheet);
            }
            return dataSheet;
        }

        public void SetToolTip()
        {
            toolTipLibrary.SetToolTip(closeBox, lang.GetString(DataBase_Generator.English_Mapping_Table.CLOSE));
            toolTipLibrary.SetToolTip(quatatoBox, lang.GetString(DataBase_Generator.English_Mapping_Table.QUATATO_LIBRARY));
            toolTipLibrary.SetToolTip(otherDbBox, lang.GetString(DataBase_Generator.English_Mapping_Table.OTHER_LIBRARY));
            toolTipLibrary.SetToolTip(createBox, lang.GetString(DataBase_Generator.English_Mapping_Table.ADD_NEW_DEVICE));
            toolTipLibrary.SetToolTip(copyBox, lang.GetString(DataBase_Generator.English_Mapping_Table.DUPLICATE));
        }

        /// <summary>
        /// Writes an empty string rather than false into the check cell of every row.
        /// </summary>
        public void SetColumn0Empty()
        {
            foreach (DataGridViewRow dgvr in this.dataGridView.Rows)
            {
                dgvr.Cells[0].Value = "";
            }
        }

        /// <summary>
        /// Reapplies the header check box to all rows, needed after every rebind because the
        /// unbound check column starts empty on a new data source.
        /// </summary>
        public void SetColumn0Value()
        {
            CheckOrUncheckData(checkBox.Checked);
        }

        /// <summary>
        /// Opens the mode's database first and returns on failure, leaving the page uninitialised;
        /// for any other ID no library is opened here.
        /// </summary>
        private void ImportDeviceCtrl_Load(object sender, EventArgs e)
        {
            if (controlID == "quatatoLibrary")
            {
                if (!AccessHelper.OpenQuatato(Program.quatatoLibrary))
                {
                    return;
                }
                LoadLibraryData(Program.quatatoLibrary);
            }
            else if (controlID == "My Database")
            {
                if (!AccessHelper.OpenMy(Program.myLibrary))
                {
                    return;
                }
                LoadLibraryData(Program.myLibrary);
            }
            InitPage();
            ShowEmptyString();
            TranslateUIMultiLanguage();
            // The row font size is 9.75 divided by Program.DPI, so at a DPI factor of 1.25 rows
            // use Arial 7.8.
            dataGridView.RowTemplate.DefaultCellStyle.Font = new Font("Arial", Convert.ToSingle(9.75 / Program.DPI));
        }

        /// <summary>
        /// Only My Library shows the empty-library hint; other modes never change these labels
        /// here.
        /// </summary>
        public void ShowEmptyString()
        {
            if (controlID == "My Database" && modelInfoDataTable.Rows.Count == 0)
            {
                labelString1.Visible = true;
                labelString2.Visible = true;
            }
            else if (controlID == "My Database" && modelInfoDataTable.Rows.Count > 0)
            {
                labelString1.Visible = false;
                labelString2.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds newdt from modelInfoDataTable for a tab: codes are matched as substrings of
        /// ctrlTyp, so a device with several interfaces appears in each of their tabs. For tab 0
        /// the filter stays empty and Select returns every row. The previous sort is lost, so most
        /// callers sort again right after.
        /// </summary>
        public void SelectModelInfoDataTable(int index)
        {
            if (modelInfoDataTable.Rows.Count > 0)
            {
                DataTable modelInfoDataTable1 = modelInfoDataTable.Clone();
                string selectStr = String.Empty;
                switch (index)
                {
                    case 1: selectStr = "ctrlTyp like '%UART%'"; break;
                    case 2: selectStr = "ctrlTyp like '%IO%'"; break;
                    case 3: selectStr = "ctrlTyp like '%IR%'"; break;
                    case 4: selectStr = "ctrlTyp like '%RELAY%'"; break;
                    case 5: selectStr = "ctrlTyp like '%LAN%'"; break;
                }
                DataRow[] dr = null;
                dr = modelInfoDataTable.Select(selectStr);
                for (var i = 0; i < dr.Length; i++)
                {
                    modelInfoDataTable1.ImportRow(dr[i]);
                }
                newdt = modelInfoDataTable1;
                dataGridView.DataSource = newdt;
            }
            else
            {
                // With no rows loaded, newdt is just reset to an empty copy.
                SetDt(modelInfoDataTable);
                dataGridView.DataSource = newdt;
            }
        }

        public void ClearSearchText()
        {
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Returns the view to the All tab with brand sort and clears the select-all box; the old
        /// tab is unhighlighted before index changes.
        /// </summary>
        public void ChangeToAllHighlight()
        {
            checkBox.Checked = false;
            ChangeToCommonColor(index);
            index = 0;
            ChangeToHighlightColor(index);
            ChangeToBrandHighlight();
        }

        /// <summary>
        /// Unlike the other tabs, All reloads the library from the database, so devices added or
        /// edited elsewhere show up; it then sorts by brand and reapplies the check box. Clicking
        /// it while already on All does nothing.
        /// </summary>
        private void All_Click(object sender, EventArgs e)
        {
            if (index != 0)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 0;
                ChangeToHighlightColor(index);
                LoadLibraryData(libraryPath);
                SetDt(modelInfoDataTable);
                dataGridView.DataSource = modelInfoDataTable;
                ChangeToBrandHighlight();
                SetColumn0Value();
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        public void ClearButtonOnDgv()
        {
            editbtn.Visible = false;
        }

        /// <summary>
        /// Runs only when switching tabs. The old tab is unhighlighted before index changes, the
        /// view is refiltered and sorted by brand, and in My Library the edit button is hidden when
        /// the tab has no devices.
        /// </summary>
        private void RS232_Click(object sender, EventArgs e)
        {
            if (index != 1)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 1;
                ChangeToHighlightColor(index);
                SelectModelInfoDataTable(index);
                ChangeToBrandHighlight();
                SetColumn0Value();
                if (controlID == "My Database" && newdt.Rows.Count <= 0)
                {
                    ClearButtonOnDgv();
                }
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        /// <summary>
        /// Same steps as the serial tab for index 2, filtered on IO, but without resetting the
        /// sort, so newdt keeps modelInfoDataTable's order and the header arrows stay as they were.
        /// </summary>
        private void DO_Click(object sender, EventArgs e)
        {
            if (index != 2)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 2;
                ChangeToHighlightColor(index);
                SelectModelInfoDataTable(index); SetColumn0Value();
                if (controlID == "My Database" && newdt.Rows.Count <= 0)
                {
                    ClearButtonOnDgv();
                }
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        /// <summary>
        /// Same steps as the serial tab for index 3, keeping devices whose ctrlTyp contains IR.
        /// </summary>
        private void IR_Click(object sender, EventArgs e)
        {
            if (index != 3)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 3;
                ChangeToHighlightColor(index);
                SelectModelInfoDataTable(index);
                ChangeToBrandHighlight();
                SetColumn0Value();
                if (controlID == "My Database" && newdt.Rows.Count <= 0)
                {
                    ClearButtonOnDgv();
                }
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        /// <summary>
        /// Same steps as the serial tab for index 4, keeping devices whose ctrlTyp contains RELAY.
        /// </summary>
        private void Relay_Click(object sender, EventArgs e)
        {
            if (index != 4)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 4;
                ChangeToHighlightColor(index);
                SelectModelInfoDataTable(index);
                ChangeToBrandHighlight();
                SetColumn0Value();
                if (controlID == "My Database" && newdt.Rows.Count <= 0)
                {
                    ClearButtonOnDgv();
                }
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        /// <summary>
        /// Clears the arrow of the column currently sorted, puts a down arrow on brand and sorts
        /// newdt by brand descending. My Library uses the plain indicator images, other modes the
        /// ones ending in 1.
        /// </summary>
        public void ChangeToBrandHighlight()
        {
            ChangeToCommonImage(_index);
            if (controlID == "My Database")
            {
                labelBrand.Image = Resources.indicator_down;
            }
            else
            {
                labelBrand.Image = Resources.indicator_down1;
            }
            upOrDown = 0;
            _index = 0;
            ChangeModelInfoDataTableSort(_index);
        }

        /// <summary>
        /// A header that already shows an arrow is the sorted one, so a click flips its direction
        /// and arrow. A header without an arrow starts descending, and the old header's arrow is
        /// cleared through _index, which still names the previous column because the click handlers
        /// set _index only after this call.
        /// </summary>
        public void ChangeToHighlightImage(Label label)
        {
            if (label.Image != null)
            {
                if (upOrDown == 0)
                {
                    if (controlID == "My Database")
                    {
                        label.Image = Resources.indicator_up;
                    }
                    else
                    {
                        label.Image = Resources.indicator_up1;
                    }
                    upOrDown = 1;
                }
                else if (upOrDown == 1)
                {
                    if (controlID == "My Database")
                    {
                        label.Image = Resources.indicator_down;
                    }
                    else
                    {
                        label.Image = Resources.indicator_down1;
                    }
                    upOrDown = 0;
                }
            }
            else
            {
                if (controlID == "My Database")
                {
                    label.Image = Resources.indicator_down;
                }
                else
                {
                    label.Image = Resources.indicator_down1;
                }
                upOrDown = 0;
                ChangeToCommonImage(_index);
            }
        }

        /// <summary>
        /// Removes the arrow from the header with the given sort index; indices outside 0 to 4
        /// change nothing.
        /// </summary>
        public void ChangeToCommonImage(int index)
        {
            switch (index)
            {
                case 0: labelBrand.Image = null; break;
                case 1: labelCategories.Image = null; break;
                case 2: labelModel.Image = null; break;
                case 3: labelType.Image = null; break;
                case 4: labelVersion.Image = null; break;
            }
        }

        /// <summary>
        /// Sort index 0 orders by mfr_name with model_name ascending as the tie-break; the label is
        /// disabled while the sort runs.
        /// </summary>
        private void Brand_Click(object sender, EventArgs e)
        {
            posScroll = 0;
            labelBrand.Enabled = false;
            ChangeToHighlightImage(labelBrand);
            _index = 0;
            ChangeModelInfoDataTableSort(_index);
            SetColumn0Value();
            labelBrand.Enabled = true;
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Sort index 1 orders by dev_type_name.
        /// </summary>
        private void Categories_Click(object sender, EventArgs e)
        {
            posScroll = 0;
            labelCategories.Enabled = false;
            ChangeToHighlightImage(labelCategories);
            _index = 1;
            ChangeModelInfoDataTableSort(_index);
            SetColumn0Value();
            labelCategories.Enabled = true;
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Sort index 2 orders by model_name.
        /// </summary>
        private void Model_Click(object sender, EventArgs e)
        {
            posScroll = 0;
            labelModel.Enabled = false;
            ChangeToHighlightImage(labelModel);
            _index = 2;
            ChangeModelInfoDataTableSort(_index);
            SetColumn0Value();
            labelModel.Enabled = true;
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Sort index 3 orders by the raw ctrlTyp codes, not by the displayed Type text, so UART
        /// rows and Serial labels can sort differently.
        /// </summary>
        private void Type_Click(object sender, EventArgs e)
        {
            posScroll = 0;
            labelType.Enabled = false;
            ChangeToHighlightImage(labelType);
            _index = 3;
            ChangeModelInfoDataTableSort(_index);
            SetColumn0Value();
            labelType.Enabled = true;
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Sort index 4 orders by source.
        /// </summary>
        private void Version_Click(object sender, EventArgs e)
        {
            posScroll = 0;
            labelVersion.Enabled = false;
            ChangeToHighlightImage(labelVersion);
            _index = 4;
            ChangeModelInfoDataTableSort(_index);
            SetColumn0Value();
            labelVersion.Enabled = true;
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Sorts through newdt's DefaultView and replaces newdt with the sorted copy, so row
        /// positions in newdt match the grid after rebinding. The default gives mfr_name
        /// desc,model_name asc; clicking brand again sets upOrDown 1 and gives mfr_name
        /// asc,model_name asc. An empty newdt is left as it is.
        /// </summary>
        public void ChangeModelInfoDataTableSort(int index)
        {
            if (newdt.Rows.Count > 0)
            {
                DataView dataView = newdt.DefaultView;
                switch (index)
                {
                    case 0: stringSort = "mfr_name"; break;
                    case 1: stringSort = "dev_type_name"; break;
                    case 2: stringSort = "model_name"; break;
                    case 3: stringSort = "ctrlTyp"; break;
                    case 4: stringSort = "source"; break;

                }
                if (upOrDown == 0)
                {
                    stringSort += " desc,model_name asc";
                }
                else
                {
                    stringSort += " asc,model_name asc";
                }
                dataView.Sort = stringSort;
                newdt = dataView.ToTable();
                dataGridView.DataSource = newdt;
            }
        }

        /// <summary>
        /// Sets every check cell, including rows scrolled out of view, to the given value.
        /// </summary>
        public void CheckOrUncheckData(bool vaule)
        {
            foreach (DataGridViewRow dvr in this.dataGridView.Rows)
            {
                dvr.Cells[0].Value = vaule;
            }
        }

        private void CheckBox_Click(object sender, EventArgs e)
        {
            CheckOrUncheckData(checkBox.Checked);
        }

        /// <summary>
        /// Copies one source-library device into the temporary My Library. my_index is built from
        /// the source ids and finds the cached rows; index is built from the ids in My Library and
        /// is where they are written. Ids at or above CUSTOM_START_ID are replaced by the id
        /// QueryModelInfoID returns for the name. Example: ids 12, 2000000005, 456 at version 1
        /// give my_index 12_2000000005_456_1; if the category name resolves to 30, index is
        /// 12_30_456_1.
        /// </summary>
        public void AddNewDevice(DataRow Row)
        {
            string my_index = Row["mfr_id"].ToString() + "_" + Row["dev_type_id"].ToString() + "_" + Row["model_id"].ToString() + "_" + Row["version"].ToString();
            int mfr_id = Convert.ToInt32(Row["mfr_id"].ToString());
            int dev_type_id = Convert.ToInt32(Row["dev_type_id"].ToString());
            int model_id = Convert.ToInt32(Row["model_id"].ToString());
            if (model_id >= ImportDeviceControl.CUSTOM_START_ID)
            {
                model_id = AddToMyDataDao.QueryModelInfoID(Row["model_name"].ToString(), "model_name", "model_id", AccessHelper.connMyTemp);
            }
            if (dev_type_id >= ImportDeviceControl.CUSTOM_START_ID)
            {
                dev_type_id = AddToMyDataDao.QueryModelInfoID(Row["dev_type_name"].ToString(), "dev_type_name", "dev_type_id", AccessHelper.connMyTemp);
            }
            if (mfr_id >= ImportDeviceControl.CUSTOM_START_ID)
            {
                mfr_id = AddToMyDataDao.QueryModelInfoID(Row["mfr_name"].ToString(), "mfr_name", "mfr_id", AccessHelper.connMyTemp);
            }
            // The suffixes _08, _04, _01, _02 and _16 select UART, IR, IO, Relay and LAN actions,
            // the same codes FindActionTable uses.
            string index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString() + "_" + Row["version"].ToString();
            //添加一条Model
            AddToMyDataDao.InsertModelInfo(Row["mfr_name"].ToString(), mfr_id, Row["dev_type_name"].ToString(), dev_type_id, Row["model_name"].ToString(), model_id,
            Row["ctrlTyp"].ToString(), Row["version"].ToString(), Row["ioNum"].ToString(), Row["irNum"].ToString(), Row["relayNum"].ToString(), Row["rs232Num"].ToString(),
            Row["rs422Num"].ToString(), Row["rs485Num"].ToString(), Row["source"].ToString(), Row["create_date"].ToString(), Row["input_mode"].ToString(), Row["protocol_type"].ToString(), AccessHelper.connMyTemp);
            //添加Action关联数据            

            //添加URART
            InsertActionTable(URActionTable, "T_UARTAction", my_index + "_08", index + "_08", true, AccessHelper.connMyTemp);
            //添加IR
            InsertActionTable(IRActionTable, "T_IRAction", my_index + "_04", index + "_04", false, AccessHelper.connMyTemp);
            //添加IO
            InsertActionTable(IOActionTable, "T_IOAction", my_index + "_01", index + "_01", false, AccessHelper.connMyTemp);
            //添加Relay
            InsertActionTable(RelayActionTable, "T_RelayAction", my_index + "_02", index + "_02", false, AccessHelper.connMyTemp);
            //添加LAN
            AddToMyDataDao.LanActionIdMap.Clear();
            // LanActionIdMap is cleared right before the LAN actions are inserted, so InsertDevCdg
            // below only sees entries added during this device's LAN insert.
            InsertActionTable(LanActionTable, "T_LANAction", my_index + "_16", index + "_16", true, AccessHelper.connMyTemp);
            // InsertDevCdg has to follow the LAN insert because it rewrites Keepalive and Login
            // action ids through that map.
            InsertDevCdg(my_index, index, AccessHelper.connMyTemp);

            //添加一条DataSheet数据
            my_index = Row["mfr_id"].ToString() + "_" + Row["dev_type_id"].ToString() + "_" + Row["model_id"].ToString();
            // Datasheet keys have no version; the source field is matched against the datasheet's
            // version column instead.
            string dataSheet_index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString();
            InsertDataSheet(my_index, dataSheet_index, Row["source"].ToString(), AccessHelper.connMyTemp);
        }

        /// <summary>
        /// Writes one My Library device into the export database. Unlike AddNewDevice, all three
        /// ids are always looked up by name in the temp database, and every action table is
        /// inserted with hasMisc true.
        /// </summary>
        public void ExportMyDevice(DataRow Row) //The Action Table Data need export too.
        {
            //1.Export ModelInfo Table
            int model_id = AddToMyDataDao.QueryModelInfoID(Row["model_name"].ToString(), "model_name", "model_id", AccessHelper.connTemp);
            int dev_type_id = AddToMyDataDao.QueryModelInfoID(Row["dev_type_name"].ToString(), "dev_type_name", "dev_type_id", AccessHelper.connTemp);
            int mfr_id = AddToMyDataDao.QueryModelInfoID(Row["mfr_name"].ToString(), "mfr_name", "mfr_id", AccessHelper.connTemp);
            string index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString() + "_" + Row["version"].ToString();
            //添加一条Model
            AddToMyDataDao.InsertModelInfo(Row["mfr_name"].ToString(), mfr_id, Row["dev_type_name"].ToString(), dev_type_id, Row["model_name"].ToString(), model_id,
            Row["ctrlTyp"].ToString(), Row["version"].ToString(), Row["ioNum"].ToString(), Row["irNum"].ToString(), Row["relayNum"].ToString(), Row["rs232Num"].ToString(),
            Row["rs422Num"].ToString(), Row["rs485Num"].ToString(), Row["source"].ToString(), Row["create_date"].ToString(), Row["input_mode"].ToString(), Row["protocol_type"].ToString(), AccessHelper.connTemp);

            // The cached rows are keyed by the My Library ids because exportDevice filled the
            // caches from connMy.
            string my_index = Row["mfr_id"].ToString() + "_" + Row["dev_type_id"].ToString() + "_" + Row["model_id"].ToString() + "_" + Row["version"].ToString();
            InsertActionTable(URActionTable, "T_UARTAction", my_index + "_08", index + "_08", true, AccessHelper.connTemp);
            InsertActionTable(IRActionTable, "T_IRAction", my_index + "_04", index + "_04", true, AccessHelper.connTemp);
            InsertActionTable(IOActionTable, "T_IOAction", my_index + "_01", index + "_01", true, AccessHelper.connTemp);
            InsertActionTable(RelayActionTable, "T_RelayAction", my_index + "_02", index + "_02", true, AccessHelper.connTemp);
            AddToMyDataDao.LanActionIdMap.Clear();
            InsertActionTable(LanActionTable, "T_LANAction", my_index + "_16", index + "_16", true, AccessHelper.connTemp);
            InsertDevCdg(my_index, index, AccessHelper.connTemp);

            //添加一条DataSheet数据
            my_index = Row["mfr_id"].ToString() + "_" + Row["dev_type_id"].ToString() + "_" + Row["model_id"].ToString();
            string dataSheet_index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString();
            InsertDataSheet(my_index, dataSheet_index, Row["source"].ToString(), AccessHelper.connTemp);
        }

        /// <summary>
        /// Copies the cached action rows whose action_index equals _index to the target index,
        /// numbering every row whose misc JSON has no serial number. The counter starts at 1 per
        /// call and advances only when used: rows with empty misc, serial 5 and serial -1 get 1,
        /// keep 5, and get 2. The changed misc is written into the filtered copy, not into the
        /// cache.
        /// </summary>
        public void InsertActionTable(DataTable actionTable, string tableName, string _index, string index, bool hasMisc, OleDbConnection conn)
        {
            DataTable _actionTable = GetActionTable(actionTable, _index);
            if (_actionTable != null & _actionTable.Rows.Count > 0)
            {
                int serialNumber = 1;
                for (int i = 0; i < _actionTable.Rows.Count; i++)
                {
                    string misc = _actionTable.Rows[i]["misc"].ToString();
                    if (String.IsNullOrEmpty(misc))
                    {
                        MessageListObject msg = new MessageListObject();
                        msg.actionInfo.serialNumber = serialNumber;
                        _actionTable.Rows[i]["misc"] = msg.toJsonString();
                        serialNumber++;
                    }
                    else
                    {
                        MessageListObject msg = MessageListObject.Create(misc);
                        if (msg.actionInfo.serialNumber == -1)
                        {
                            msg.actionInfo.serialNumber = serialNumber;
                            _actionTable.Rows[i]["misc"] = msg.toJsonString();
                            serialNumber++;
                        }
                    }
                    AddToMyDataDao.InsertActionTable(tableName, _actionTable.Rows[i], index, conn, hasMisc, false);
                }
            }
        }

        /// <summary>
        /// Collects the config rows for all five interface suffixes of the source key, maps LAN
        /// action ids named in devCfg to the ids the LAN insert produced, and writes them under the
        /// new key. Example: Keepalive=12,Login=5,X=1 with map entries 12 to 301 and 5 to 302
        /// becomes Keepalive=301,Login=302,X=1. Ids missing from the map stay unchanged, and Login
        /// is only looked at when the string also contains Keepalive=.
        /// </summary>
        public void InsertDevCdg(string _index, string index, OleDbConnection conn)
        {
            DataTable dt = DevCfgTable.Clone();
            string selectStr = string.Format("cfgIndex in('{0}','{1}','{2}','{3}','{4}')", _index + "_01", _index + "_02", _index + "_04", _index + "_08", _index + "_16");
            DataRow[] dr = null;
            dr = DevCfgTable.Select(selectStr);
            for (var i = 0; i < dr.Length; i++)
            {
                dt.ImportRow(dr[i]);
                // Rows are imported one per loop pass, so dt.Rows[i] is the row just imported.
                string def = dt.Rows[i]["devCfg"].ToString();
                if (def.Contains("Keepalive="))
                {
                    string[] defs = def.Split(',');
                    List<string> kvp = new List<string>();
                    foreach (var item in defs)
                    {
                        // Only items with exactly one equals sign give two parts, and the key
                        // comparison ignores case.
                        kvp = item.Split('=').ToList();
                        if (kvp.Count == 2 && string.Equals(kvp[0], "Keepalive", StringComparison.OrdinalIgnoreCase))
                        {
                            string actionId = kvp[1];
                            int myActionId = 0;
                            if (AddToMyDataDao.LanActionIdMap.TryGetValue(actionId, out myActionId))
                            {
                                myActionId = AddToMyDataDao.LanActionIdMap[actionId];
                                int posStart = def.IndexOf("Keepalive=");
                                int posEnd = def.IndexOf(",", posStart);
                                if (posEnd < 0) posEnd = def.Length;
                                // 10 is the length of Keepalive=: the old value between it and the
                                // next comma or the end is removed and the new id inserted in its place. For
                                // Keepalive=12,... posStart is 0 and posEnd 12, so two characters
                                // at position 10 are replaced by 301.
                                def = def.Remove(posStart + 10, posEnd - (posStart + 10));
                                def = def.Insert(posStart + 10, myActionId.ToString());
                                dt.Rows[i]["devCfg"] = def;
                            }
                        }
                        if (kvp.Count == 2 && string.Equals(kvp[0], "Login", StringComparison.OrdinalIgnoreCase))
                        {
                            string actionId = kvp[1];
                            int myActionId = 0;
                            if (AddToMyDataDao.LanActionIdMap.TryGetValue(actionId, out myActionId))
                            {
                                myActionId = AddToMyDataDao.LanActionIdMap[actionId];
                                int posStart = def.IndexOf("Login=");
                                int posEnd = def.IndexOf(",", posStart + 6);
                                if (posEnd < 0) posEnd = def.Length;
                                // 6 is the length of Login=; the same remove-and-insert replaces
                                // the value after it, searching for the comma or the end only after the key.
                                def = def.Remove(posStart + 6, posEnd - (posStart + 6));
                                def = def.Insert(posStart + 6, myActionId.ToString());
                                dt.Rows[i]["devCfg"] = def;
                            }
                        }
                    }
                }
            }
            AddToMyDataDao._InsertCfgTable(_index, index, dt, conn);
        }

        /// <summary>
        /// Selects cached datasheet rows by the versionless key and the source value, stored in the
        /// datasheet's version column, and writes them under the new key.
        /// </summary>
        public void InsertDataSheet(string _index, string index, string _source, OleDbConnection conn)
        {
            DataTable dt = DataSheetTable.Clone();
            string selectStr = String.Format("action_index='{0}' and version='{1}'", _index, EscapeQuote(_source));
            DataRow[] dr = null;
            dr = DataSheetTable.Select(selectStr);
            for (var i = 0; i < dr.Length; i++)
            {
                dt.ImportRow(dr[i]);
            }
            AddToMyDataDao.InsertDataSheetTable(index, dt, conn);
        }

        /// <summary>
        /// Returns a new table holding only the cached rows for one action_index; never null,
        /// possibly empty.
        /// </summary>
        public DataTable GetActionTable(DataTable actionTable, string _index)
        {
            DataTable dt = actionTable.Clone();
            DataRow[] dr = null;
            string selectStr = String.Format("action_index ='{0}'", _index);
            dr = actionTable.Select(selectStr);
            for (var i = 0; i < dr.Length; i++)
            {
                dt.ImportRow(dr[i]);
            }
            return dt;
        }

        /// <summary>
        /// Adds a duplicate to My Library as a new model named copyName, keeping the existing
        /// device. dr[0] is the selected source row in dtAdd that matches the My row by ids or by
        /// names and supplies counts, source and actions. my_index here is the source key; index is
        /// built from the My row's manufacturer, the chosen category and the model id
        /// QueryModelInfoID returns for copyName.
        /// </summary>
        private void CopyDevice(string copyName, DataRow RowInMy)
        {
            string copyModelName = copyName;
            string my_index; //用于查询被复制Model在我的数据库中的索引
            string index; //被复制型号copy的索引            
            int model_id = AddToMyDataDao.QueryModelInfoID(copyName, "model_name", "model_id", AccessHelper.connMy);
            string sql = string.Empty;
            sql = string.Format("(mfr_id={0} and dev_type_id={1} and model_id={2} and version={3}) or (mfr_name='{4}' and dev_type_name='{5}' and model_name='{6}' and version={3})", RowInMy["mfr_id"].ToString(), RowInMy["dev_type_id"].ToString(), RowInMy["model_id"].ToString(), RowInMy["version"], EscapeQuote(RowInMy["mfr_name"].ToString()), EscapeQuote(RowInMy["dev_type_name"].ToString()), EscapeQuote(RowInMy["model_name"].ToString()));
            DataRow[] dr = dtAdd.Select(sql);
            CategoryLoader loader = new CategoryLoader();
            List<ComboboxItem> category_item = loader.getCategoryList();
            int category_id = Convert.ToInt32(RowInMy["dev_type_id"].ToString());
            string category = RowInMy["dev_type_name"].ToString();
            // The source row's category wins when its id is below CUSTOM_START_ID; the name is
            // then replaced by CategoryLoader's text for that id when one matches.
            if (Convert.ToInt32(dr[0]["dev_type_id"].ToString()) < ImportDeviceControl.CUSTOM_START_ID)
            {
                category_id = Convert.ToInt32(dr[0]["dev_type_id"].ToString());
                category = dr[0]["dev_type_name"].ToString();
            }
            foreach (ComboboxItem item in category_item)
            {

                if (item.Value.ToString() == category_id.ToString())
                {
                    category = item.Text;
                    break;
                }

            }
            my_index = dr[0]["mfr_id"].ToString() + "_" + dr[0]["dev_type_id"].ToString() + "_" + dr[0]["model_id"].ToString() + "_" + RowInMy["version"].ToString();
            index = RowInMy["mfr_id"].ToString() + "_" + category_id.ToString() + "_" + model_id.ToString() + "_" + RowInMy["version"].ToString();
            //添加一条Model                          
            AddToMyDataDao.InsertModelInfo(RowInMy["mfr_name"].ToString(), Convert.ToInt32(RowInMy["mfr_id"].ToString()), category, category_id, copyModelName, model_id,
            dr[0]["ctrlTyp"].ToString(), dr[0]["version"].ToString(), dr[0]["ioNum"].ToString(), dr[0]["irNum"].ToString(), dr[0]["relayNum"].ToString(), dr[0]["rs232Num"].ToString(),
            dr[0]["rs422Num"].ToString(), dr[0]["rs485Num"].ToString(), dr[0]["source"].ToString(), dr[0]["create_date"].ToString(), dr[0]["input_mode"].ToString(), dr[0]["protocol_type"].ToString(), AccessHelper.connMy);
            //添加Action关联数据
           
            //添加URART
            InsertActionTable(URActionTable, "T_UARTAction", my_index + "_08", index + "_08", true, AccessHelper.connMy);
            //添加IR
            InsertActionTable(IRActionTable, "T_IRAction", my_index + "_04", index + "_04", false, AccessHelper.connMy);
            //添加IO
            InsertActionTable(IOActionTable, "T_IOAction", my_index + "_01", index + "_01", false, AccessHelper.connMy);
            //添加Relay
            InsertActionTable(RelayActionTable, "T_RelayAction", my_index + "_02", index + "_02", false, AccessHelper.connMy);
            //添加LAN
            AddToMyDataDao.LanActionIdMap.Clear();
            // The map is cleared before the LAN insert so InsertDevCdg below only sees entries
            // from this copy.
            InsertActionTable(LanActionTable, "T_LANAction", my_index + "_16", index + "_16", true, AccessHelper.connMy);
            InsertDevCdg(my_index, index, AccessHelper.connMy);

            //添加一条DataSheet数据
            index = RowInMy["mfr_id"].ToString() + "_" + category_id.ToString() + "_" + model_id.ToString();
            my_index = dr[0]["mfr_id"].ToString() + "_" + dr[0]["dev_type_id"].ToString() + "_" + dr[0]["model_id"].ToString();
            InsertDataSheet(my_index, index, dr[0]["source"].ToString(), AccessHelper.connMy);
        }

        /// <summary>
        /// Copies My Library actions of every interface named in ctrlTyp from key _index to key
        /// index, then the config rows. The checks are substring tests, so a type string holding
        /// several codes copies each of them.
        /// </summary>
        public void AddAllAction(string type, string _index, string index, OleDbConnection conn)
        {
            if (type.Contains("RELAY"))
            {
                AddToAction(2, _index, index, conn);
            }

            if (type.Contains("IO"))
            {
                AddToAction(1, _index, index, conn);
            }

            if (type.Contains("IR"))
            {
                AddToAction(4, _index, index, conn);
            }

            if (type.Contains("UART"))
            {
                AddToAction(8, _index, index, conn);
            }
            if (type.Contains("LAN"))
            {
                AddToAction(16, _index, index, conn);
            }
            AddToMyDataDao.InsertCfgTable(_index, index, conn);
        }

        /// <summary>
        /// Maps an interface code to its key suffix and table; only UART and LAN carry misc. Rows
        /// are always read from My Library and written through conn under the new key.
        /// </summary>
        public void AddToAction(int i, string _index, string index, OleDbConnection conn)
        {
            string tableName = string.Empty;
            string sql = string.Empty;
            //action_id以MyDataBase中的为准
            bool hasMisc = true;
            switch (i)
            {
                case 2: _index += "_02"; index += "_02"; tableName = "T_RelayAction"; hasMisc = false; break;
                case 1: _index += "_01"; index += "_01"; tableName = "T_IOAction"; hasMisc = false; break;
                case 4: _index += "_04"; index += "_04"; tableName = "T_IRAction"; hasMisc = false; break;
                case 8: _index += "_08"; index += "_08"; tableName = "T_UARTAction"; break;
                case 16: _index += "_16"; index += "_16"; tableName = "T_LANAction"; break;
                case 3: break;
            }
            sql = string.Format("select * from {0} where action_index='{1}'", tableName, _index);
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
            AddToMyDataDao.LanActionIdMap.Clear();
            foreach (DataRow row in dt.Rows)
            {
                AddToMyDataDao.InsertActionTable(tableName, row, index, conn, hasMisc, true);
            }
        }

        /// <summary>
        /// Empties the caches and selections after an import or export; the next run replaces them
        /// through Clone in Add_Click, ExportMyData or the Find methods.
        /// </summary>
        public void ClearTable()
        {
            IRActionTable.Clear();
            URActionTable.Clear();
            IOActionTable.Clear();
            RelayActionTable.Clear();
            LanActionTable.Clear();
            DevCfgTable.Clear();
            DataSheetTable.Clear();
            dtAdd.Clear();
            dtAddNew.Clear();
            dtCopy.Clear();
        }

        /// <summary>
        /// Runs on the worker started by Add_Click. FindCopy must run before FindNew, which
        /// subtracts dtCopy from dtAdd; the caches are then filled from the source library before
        /// DoAddToMyLib decides whether to ask about duplicates.
        /// </summary>
        public void AddToMyDatabase()
        {
            //设置进度条最大值
            cmd.m_OpaqueLayer.replaceCtrl.TotalCount = dtAdd.Rows.Count;
            FindCopy();
            FindNew();
            //查询工作表数据
            FindDataSheetTable(ref DataSheetTable, true);
            //查询Cfg表数据
            FindActionTable("select cfgIndex,devCfg,advancedCfg from T_DevCfg where ", ref DevCfgTable, null, true, true);
            //根据modelInfoTable表中的内容查找对应的ActionTable信息    
            FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,tested,group_name,misc from T_UARTAction where ", ref URActionTable, "08", false, true);
            FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_IRAction where ", ref IRActionTable, "04", false, true);
            FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_IOAction where ", ref IOActionTable, "01", false, true);
            FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_RelayAction where ", ref RelayActionTable, "02", false, true);
            FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,tested,group_name,misc from T_LANAction where ", ref LanActionTable, "16", false, true);
            // Add_Click recreates dtCopy for every import, so this column is added once per run.
            dtCopy.Columns.Add("status", typeof(string)); //表示此时复制的是哪一个设备 用于replace时候调用 0:没有复制 1:已经复制
            DoAddToMyLib();
        }

        /// <summary>
        /// Ends an import, finished or cancelled: resetting the static flag re-enables Add_Click
        /// and key handling. Callers run on worker threads, so the overlay and visibility changes
        /// are marshalled to the UI thread; showevent is raised with code 4.
        /// </summary>
        public void CloseImportStatusBox()
        {
            isFristAdd = true;
            this.Invoke(new MethodInvoker(() =>
            {
                cmd.HideOpaqueLayer();
                this.Visible = false;
                showevent(4);
            }));
        }

        /// <summary>
        /// Loads datasheet rows for all of dtAdd in batches of 60 OR-ed conditions, from the source
        /// library when importing and from My Library when exporting. The first result's schema
        /// replaces the ref table and later batches merge into it. Example: 130 rows query after
        /// the 60th and 120th rows, then once for the last 10. With dtAdd empty the ref table is
        /// left untouched.
        /// </summary>
        public void FindDataSheetTable(ref DataTable actionTable, bool addToMyLibrary)
        {
            int count = 60;
            string sql = "select * from T_DataSheet where ";
            int i;
            DataTable dt = new DataTable();
            bool isFirst = false;
            for (i = 0; i < dtAdd.Rows.Count && !isCancelImport; i++)
            {
                if (i % count == 0)
                {
                    sql += GetDataSheetSql(dtAdd.Rows[i], true);
                }
                else
                {
                    sql += GetDataSheetSql(dtAdd.Rows[i], false);
                }
                if ((i + 1) % count == 0)
                {
                    if (addToMyLibrary)
                    {
                        if (controlID == "quatatoLibrary")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
                        }
                        else if (controlID == "Other Database")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connOther, sql);
                        }
                    }
                    else
                    {
                        dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
                    }
                    if (!isFirst)
                    {
                        actionTable = dt.Clone();
                        isFirst = true;
                    }

                    actionTable.Merge(dt);
                    sql = "select * from T_DataSheet where";
                }
                else if (i == dtAdd.Rows.Count - 1)
                {
                    if (addToMyLibrary)
                    {
                        if (controlID == "quatatoLibrary")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
                        }
                        else if (controlID == "Other Database")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connOther, sql);
                        }
                    }
                    else
                    {
                        dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
                    }
                    if (!isFirst)
                    {
                        actionTable = dt.Clone();
                        isFirst = true;
                    }
                    actionTable.Merge(dt);
                }
            }
        }

        //actionType表示动作的类型：01 IO/DO 02 Relay 04 IR 08 UART 16 LAN
        public void FindActionTable(string str, ref DataTable actionTable, string actionType, bool isDevCfg, bool addToMyLibrary)
        {
            int count;
            if (isDevCfg)
            {
                count = 50;
            }
            else
            {
                count = 90;
            }
            string sql = str;
            int i;
            DataTable dt = new DataTable();
            bool isFirst = false;
            for (i = 0; i < dtAdd.Rows.Count && !isCancelImport; i++)
            {
                if (i % count == 0)
                {
                    sql += GetActionSql(dtAdd.Rows[i], true, actionType, isDevCfg);
                }
                else
                {
                    sql += GetActionSql(dtAdd.Rows[i], false, actionType, isDevCfg);
                }
                if ((i + 1) % count == 0)
                {
                    if (addToMyLibrary)
                    {
                        if (controlID == "quatatoLibrary")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
                        }
                        else if (controlID == "Other Database")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connOther, sql);
                        }
                    }
                    else
                    {
                        dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
                    }
                    if (!isFirst)
                    {
                        actionTable = dt.Clone();
                        isFirst = true;
                    }

                    actionTable.Merge(dt);
                    sql = str;
                }
                else if (i == dtAdd.Rows.Count - 1)
                {
                    if (addToMyLibrary)
                    {
                        if (controlID == "quatatoLibrary")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
                        }
                        else if (controlID == "Other Database")
                        {
                            dt = AccessHelper.ExecuteQuery(AccessHelper.connOther, sql);
                        }
                    }
                    else
                    {
                        dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql);
                    }
                    if (!isFirst)
                    {
                        actionTable = dt.Clone();
                        isFirst = true;
                    }

                    actionTable.Merge(dt);
                }
            }
        }

        /// <summary>
        /// Example: mfr 12, type 3, model 456 and source v2 give (action_index='12_3_456' and
        /// version='v2'); later rows in a batch get a leading or.
        /// </summary>
        public string GetDataSheetSql(DataRow row, bool isFirst)
        {
            string sql = string.Empty;
            string index = row["mfr_id"].ToString() + "_" + row["dev_type_id"].ToString() + "_" + row["model_id"].ToString();
            if (isFirst)
            {
                sql = string.Format("(action_index='{0}' and version='{1}')", index, EscapeQuote(row["source"].ToString()));
            }
            else
            {
                sql = string.Format(" or (action_index='{0}' and version='{1}')", index, EscapeQuote(row["source"].ToString()));
            }
            return sql;
        }

        /// <summary>
        /// Example for that device at version 1: an action query adds action_index='12_3_456_1_08'
        /// for UART, while a config query adds cfgIndex terms for all five suffixes _01 to _16;
        /// later rows in a batch start with or.
        /// </summary>
        public string GetActionSql(DataRow row, bool isFirst, string actionType, bool isDevCfg)
        {
            string sql = string.Empty;
            string index = row["mfr_id"].ToString() + "_" + row["dev_type_id"].ToString() + "_" + row["model_id"].ToString() + "_" + row["version"].ToString();
            if (isFirst)
            {
                if (isDevCfg)
                {
                    sql = string.Format("cfgIndex='{0}' or cfgIndex='{1}' or cfgIndex='{2}' or cfgIndex='{3}' or cfgIndex='{4}'", index + "_01", index + "_02", index + "_04", index + "_08", index + "_16");
                }
                else
                {
                    sql = string.Format("action_index='{0}_{1}'", index, actionType);
                }
            }
            else
            {
                if (isDevCfg)
                {
                    sql = string.Format("or cfgIndex='{0}' or cfgIndex='{1}' or cfgIndex='{2}' or cfgIndex='{3}' or cfgIndex='{4}'", index + "_01", index + "_02", index + "_04", index + "_08", index + "_16");
                }
                else
                {
                    sql = string.Format(" or action_index='{0}_{1}'", index, actionType);
                }
            }
            return sql;
        }

        /// <summary>
        /// Builds dtAddNew as dtAdd minus every row any dtCopy row matches. dt starts as a copy of
        /// dtAdd, and each batch of up to 30 NOT(...) terms joined by and keeps only rows none of
        /// those duplicates match; the next batch filters that remainder again, so after the last
        /// batch dt holds only rows matching no duplicate.
        /// </summary>
        public void FindNew()
        {
            dtAddNew = dtAdd.Clone();
            string sql = "";
            int i;
            DataTable dt = dtAdd.Copy();
            DataRow[] dr = null;

            if (dtCopy.Rows.Count == 0) //查询出来复制的数据个数
            {
                // With no duplicates dtAddNew becomes the same table object as dtAdd, not a copy.
                dtAddNew = dtAdd;
                return;
            }
            if (dtCopy.Rows.Count == dtAddNew.Rows.Count)
            {
                return;
            }
            for (i = 0; i < dtCopy.Rows.Count && !isCancelImport; i++)
            {
                if (i % BATCH_SIZE == 0)
                {
                    sql += GetSql(dtCopy.Rows[i], true, true);
                }
                else
                {
                    sql += GetSql(dtCopy.Rows[i], false, true);
                }
                if ((i + 1) % BATCH_SIZE == 0)
                {
                    dr = dt.Select(sql);
                    dt = dtAdd.Clone();
                    for (int c = 0; c < dr.Length; c++)
                    {
                        dt.ImportRow(dr[c]);
                    }

                    sql = "";
                    dr = null;
                }
                else if (i == dtCopy.Rows.Count - 1)
                {
                    dr = dt.Select(sql);
                    dt = dtAdd.Clone();
                    for (int c = 0; c < dr.Length; c++)
                    {
                        dt.ImportRow(dr[c]);
                    }
                }
            }
            dtAddNew.Merge(dt);
        }

        /// <summary>
        /// Builds the duplicate prompt from brand, category, model and source in that order, quoted
        /// and comma-separated, followed by the translated exist and what-to-do texts.
        /// </summary>
        public string GetQueryText(DataRow row)
        {
            string mfrName = row["mfr_name"].ToString();
            string typeName = row["dev_type_name"].ToString();
            string modelName = row["model_name"].ToString();
            string source = row["source"].ToString();
            string text = String.Format("'{0} ,{1} ,{2}, {3}'", mfrName, typeName, modelName, source) + " " + lang.GetString(DataBase_Generator.English_Mapping_Table.DEVICE_EXIST_LIBRARY) + lang.GetString(DataBase_Generator.English_Mapping_Table.WHAT_DO_YOU_WANT_TO_DO);
            return text;
        }

        /// <summary>
        /// When duplicates exist only the first one is shown here and count is reset to 0; the rest
        /// of the import waits for DoDelgate. Without duplicates the new devices are written on
        /// another worker. After a cancel the overlay closes and the caches are cleared.
        /// </summary>
        public void DoAddToMyLib()
        {
            if (!isCancelImport)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText("Please wait while data is being imported...");
                }));
                if (dtAddNew.Rows.Count > 0 || dtCopy.Rows.Count > 0)
                {
                    if (dtCopy.Rows.Count > 0)
                    {
                        count = 0;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            string text = GetQueryText(dtCopy.Rows[0]);
                            cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.DEVICE_EXIST));
                            cmd.m_OpaqueLayer.replaceCtrl.SetText(text);
                            cmd.m_OpaqueLayer.replaceCtrl.SetQueryMode();
                        }));
                    }
                    //添加My Library中不重复的内容
                    else
                    {
                        if (dtAddNew.Rows.Count > 0)
                        {
                            Thread th = new Thread(AddNewDeviceFromLib);
                            th.IsBackground = true;
                            th.Start();
                        }
                    }
                }
            }
            else
            {
                CloseImportStatusBox();
                ClearTable();
            }
        }

        /// <summary>
        /// Closes My Library, copies its file to myLibraryTemp, writes the new devices into the
        /// copy, copies it back and reopens My Library. Replace and copy answers write to connMy
        /// before this runs, so their changes are in the file that gets copied.
        /// </summary>
        public void AddNewDeviceFromLib()
        {
            AccessHelper.CloseMy();
            //Copy MyLibrary to myLibraryTemp for import.
            File.Copy(Program.myLibrary, Program.myLibraryTemp, true);
            if (!AccessHelper.OpenMyTemp(Program.myLibraryTemp))
            {
                isFristAdd = true;
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.IMPORT_DEVICE));
                cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
            }));
            for (int i = 0; i < dtAddNew.Rows.Count && !isCancelImport; i++)
            {
                AddNewDevice(dtAddNew.Rows[i]);
                cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
            }
            AccessHelper.CloseMyTemp();
            // A full collection with pending finalizers runs after the temp connection is closed,
            // so objects still holding the temp database are finalized before it is copied over My
            // Library.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            File.Copy(Program.myLibraryTemp, Program.myLibrary, true);
            File.Delete(Program.myLibraryTemp);
            AccessHelper.OpenMy(Program.myLibrary);
            CloseImportStatusBox();
            ClearTable();
        }

        /// <summary>
        /// Overwrites an existing My Library device with the matching selected source device: its
        /// actions, config and datasheet rows are deleted under the My key, the model row is
        /// updated from the source row, and the source's cached rows are copied back under a key of
        /// the source's manufacturer and category ids with the existing model id and version. Only
        /// interfaces named in the source's ctrlTyp are copied.
        /// </summary>
        public void ReplaceDevice(DataRow rows) //替换设备
        {
            int mfr_id = Convert.ToInt32(rows["mfr_id"].ToString());
            int dev_type_id = Convert.ToInt32(rows["dev_type_id"].ToString());
            int model_id = Convert.ToInt32(rows["model_id"].ToString());
            int version = Convert.ToInt32(rows["version"].ToString());
            string type = rows["ctrlTyp"].ToString();
            string index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString() + "_" + version.ToString();
            AddToMyDataDao.DeleteAllAction(type, index);
            AddToMyDataDao.DeleteCfgTable(index);
            AddToMyDataDao.DeleteDataSheetTable(mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString(), rows["source"].ToString());

            //添加同型号有的设备
            string sql = GetSql(rows, true, false);
            // The match is the one FindCopy made; dtCopy
            // rows come from such a match, so dr[0] is expected to exist.
            DataRow[] dr = dtAdd.Select(sql); //同型号的记录         
            //根据mfr_id，dev_type_id，model_id去更换型号
            string type_temp = dr[0]["ctrlTyp"].ToString();
            int mfr_id_temp = Convert.ToInt32(dr[0]["mfr_id"].ToString());
            int dev_type_id_temp = Convert.ToInt32(dr[0]["dev_type_id"].ToString());
            AddToMyDataDao.UpdateModelInfo(type_temp, dr[0]["ioNum"].ToString(), dr[0]["irNum"].ToString(), dr[0]["relayNum"].ToString(), dr[0]["rs232Num"].ToString(), dr[0]["rs422Num"].ToString(),
            dr[0]["rs485Num"].ToString(), dr[0]["source"].ToString(), dr[0]["create_date"].ToString(), dr[0]["input_mode"].ToString(), dr[0]["protocol_type"].ToString(), dr[0]["dev_type_name"].ToString(), mfr_id_temp, dev_type_id_temp, model_id,
            mfr_id, dev_type_id, model_id, version.ToString());
            string dataSheet_my_index = Convert.ToInt32(dr[0]["mfr_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["dev_type_id"].ToString()).ToString() + "_" + model_id.ToString();
            string action_my_index = Convert.ToInt32(dr[0]["mfr_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["dev_type_id"].ToString()).ToString() + "_" + model_id.ToString() + "_" + version.ToString();
            string dataSheet_lib_index = Convert.ToInt32(dr[0]["mfr_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["dev_type_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["model_id"].ToString()).ToString();
            string action_lib_index = Convert.ToInt32(dr[0]["mfr_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["dev_type_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["model_id"].ToString()).ToString() + "_" + Convert.ToInt32(dr[0]["version"].ToString()).ToString();
            if (type_temp.Contains("RELAY"))
            {
                InsertActionTable(RelayActionTable, "T_RelayAction", action_lib_index + "_02", action_my_index + "_02", false, AccessHelper.connMy);
            }
            if (type_temp.Contains("IO"))
            {
                InsertActionTable(IOActionTable, "T_IOAction", action_lib_index + "_01", action_my_index + "_01", false, AccessHelper.connMy);
            }
            if (type_temp.Contains("IR"))
            {
                InsertActionTable(IRActionTable, "T_IRAction", action_lib_index + "_04", action_my_index + "_04", false, AccessHelper.connMy);
            }
            if (type_temp.Contains("UART"))
            {
                InsertActionTable(URActionTable, "T_UARTAction", action_lib_index + "_08", action_my_index + "_08", true, AccessHelper.connMy);
            }
            if (type_temp.Contains("LAN"))
            {
                AddToMyDataDao.LanActionIdMap.Clear();
                InsertActionTable(LanActionTable, "T_LANAction", action_lib_index + "_16", action_my_index + "_16", true, AccessHelper.connMy);
            }
            InsertDevCdg(action_lib_index, action_my_index, AccessHelper.connMy);
            InsertDataSheet(dataSheet_lib_index, dataSheet_my_index, dr[0]["source"].ToString(), AccessHelper.connMy);
        }

        /// <summary>
        /// Handles every duplicate not yet marked 1, then imports the new devices; a cancel stops
        /// the loop but AddNewDeviceFromLib still runs.
        /// </summary>
        public void ReplaceAllDeviceFromLib() //替换所有设备
        {
            for (int i = 0; i < dtCopy.Rows.Count && !isCancelImport; i++)
            {
                if (!dtCopy.Rows[i]["status"].ToString().Contains("1"))
                {
                    ReplaceDevice(dtCopy.Rows[i]);
                    cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
                }
            }
            AddNewDeviceFromLib();
        }

        /// <summary>
        /// Same loop as replace-all, but each duplicate is added as a copy named with the first
        /// free (n) suffix, starting at 2.
        /// </summary>
        public void CopyAllDeviceFromLib() //允许设备 跳过的复制 跳过的添加
        {
            for (int i = 0; i < dtCopy.Rows.Count && !isCancelImport; i++)
            {
                if (!dtCopy.Rows[i]["status"].ToString().Contains("1"))
                {
                    string copyModelName = FindModelName(dtCopy.Rows[i], 2, dtCopy.Rows[i]["model_name"].ToString());
                    CopyDevice(copyModelName, dtCopy.Rows[i]);
                    cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
                }
            }
            AddNewDeviceFromLib();
        }

        /// <summary>
        /// Appends (count) to the model and recurses until sameModelNameEvent reports the name
        /// free, so X1(2) taken gives X1(3). A free name longer than BATCH_SIZE (30) is cut to 25
        /// minus the digit count characters plus ... and checked again: a 29-character model with
        /// count 2 is 32 long, is cut to 24 characters plus ... (27), and comes back as 30
        /// characters if free.
        /// </summary>
        public string FindModelName(DataRow row, int count, string model)
        {
            string modelName = "(" + count.ToString() + ")";
            string newModel = model + modelName;
            string filter = string.Format("mfr_name='{0}' and dev_type_name='{1}' and model_name='{2}' and version={3}", EscapeQuote(row["mfr_name"].ToString()), EscapeQuote(row["dev_type_name"].ToString()), EscapeQuote(newModel), row["version"].ToString());
            bool isSameName = sameModelNameEvent(filter); //判断是否有同名字的型号
            if (isSameName)
            {
                return FindModelName(row, count + 1, model);
            }
            else
            {
                if (newModel.Length > ImportDeviceControl.BATCH_SIZE)
                {
                    string model1 = newModel.Substring(0, 25 - count.ToString().Length) + "...";
                    return FindModelName(row, count, model1);
                }
                else
                {
                    return newModel;
                }
            }
        }

        /// <summary>
        /// Checks a filter against this control's loaded rows; it has the signature of IsSameName.
        /// </summary>
        public bool IsSameModelName(string filter)
        {
            DataRow[] dr = null;
            dr = modelInfoDataTable.Select(filter);
            if (dr.Length != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Receives the overlay's answer for dtCopy row count: 0 replace, 1 copy, 2 skip, 3 cancel,
        /// for that row or, with isapplyToAll, for all rows not yet marked 1. Every path ends in
        /// AddNewDeviceFromLib, at once or after the last duplicate, so non-duplicates are still
        /// imported. count advances after each answer so the next call refers to the next row.
        /// </summary>
        public void DoDelgate(int index, bool isapplyToAll)
        {
            switch (index)
            {
                case 0: //Replace
                    {
                        if (count < dtCopy.Rows.Count)
                        {
                            if (isapplyToAll)
                            {
                                //全部替换 且将所有不能添加的添加为新设备
                                Thread th = new Thread(ReplaceAllDeviceFromLib);
                                th.IsBackground = true;
                                th.Start();
                                cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
                            }
                            else
                            {
                                //该条替换 且将所有不能添加的添加为新设备                                
                                Thread th = new Thread(ReplaceOneDeviceFromLib);
                                th.IsBackground = true;
                                // count is copied before count++ below, so the worker receives the
                                // row that was just answered.
                                int i = count;
                                th.Start(i);
                                cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
                            }
                        }
                        count++;
                        break;
                    }
                case 1: //Copy
                    if (count < dtCopy.Rows.Count)
                    {
                        if (isapplyToAll)
                        {
                            //更改该设备的备用型号同时添加
                            Thread th = new Thread(CopyAllDeviceFromLib);
                            th.IsBackground = true;
                            th.Start();
                            cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
                        }
                        else
                        {
                            //更改该设备到备用型号同时添加                            
                            Thread th = new Thread(CopyOneDeviceFromLib);
                            th.IsBackground = true;
                            int i = count;
                            th.Start(i);
                            cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
                        }
                    }
                    count++;
                    break;
                case 2: //Skip
                    if (count < dtCopy.Rows.Count)
                    {
                        if (isapplyToAll)
                        {
                            //跳过所有存在的设备 只添加剩余设备
                            for (int i = 0; i < dtCopy.Rows.Count; i++)
                            {
                                if (!dtCopy.Rows[i]["status"].ToString().Contains("1"))
                                {
                                    cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
                                }
                            }
                            Thread th1 = new Thread(AddNewDeviceFromLib);
                            th1.IsBackground = true;
                            th1.Start();
                        }
                        else if (count + 1 == dtCopy.Rows.Count)
                        {
                            Thread th1 = new Thread(AddNewDeviceFromLib);
                            th1.IsBackground = true;
                            th1.Start();
                        }
                        else
                        {
                            cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
                            // Otherwise the row is marked handled and the next duplicate is shown
                            // on this thread; no worker starts.
                            dtCopy.Rows[count]["status"] = "1";
                            SetQueryMode(dtCopy.Rows[count + 1]);
                        }
                    }
                    count++;
                    break;
                // Cancel still imports dtAddNew; it only leaves out the duplicates not yet
                // answered, counting them toward the progress.
                case 3: //Cancel
                    for (int i = 0; i < dtCopy.Rows.Count; i++)
                    {
                        if (!dtCopy.Rows[i]["status"].ToString().Contains("1"))
                        {
                            cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
                        }
                    }
                    Thread th2 = new Thread(AddNewDeviceFromLib);
                    th2.IsBackground = true;
                    th2.Start();
                    break;
            }
        }

        /// <summary>
        /// Worker for a single replace: marks the row handled, then imports the new devices after
        /// the last duplicate, closes everything after a cancel, or shows the next duplicate on the
        /// UI thread and waits for the next DoDelgate call.
        /// </summary>
        public void ReplaceOneDeviceFromLib(object obj)
        {
            int rowIndex = (int)obj;
            ReplaceDevice(dtCopy.Rows[rowIndex]);
            cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
            dtCopy.Rows[rowIndex]["status"] = "1";
            if (rowIndex + 1 == dtCopy.Rows.Count)
            {
                AddNewDeviceFromLib();
            }
            else
            {
                if (isCancelImport)
                {
                    CloseImportStatusBox();
                    ClearTable();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() => { SetQueryMode(dtCopy.Rows[rowIndex + 1]); }));
                }
            }
        }

        /// <summary>
        /// Touches overlay controls, so it must run on the UI thread; workers reach it through
        /// Invoke.
        /// </summary>
        public void SetQueryMode(DataRow row)
        {
            string text = GetQueryText(row);
            cmd.m_OpaqueLayer.replaceCtrl.SetText(text);
            cmd.m_OpaqueLayer.replaceCtrl.SetQueryMode();
        }

        /// <summary>
        /// Same flow as ReplaceOneDeviceFromLib, adding the duplicate as a renamed copy instead of
        /// replacing it.
        /// </summary>
        public void CopyOneDeviceFromLib(object obj)
        {
            int rowIndex = (int)obj;
            string copyModelName = FindModelName(dtCopy.Rows[rowIndex], 2, dtCopy.Rows[rowIndex]["model_name"].ToString());
            CopyDevice(copyModelName, dtCopy.Rows[rowIndex]);
            cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
            dtCopy.Rows[rowIndex]["status"] = "1";
            if (rowIndex + 1 == dtCopy.Rows.Count)
            {
                AddNewDeviceFromLib();
            }
            else
            {
                if (isCancelImport)
                {
                    CloseImportStatusBox();
                    ClearTable();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() => { SetQueryMode(dtCopy.Rows[rowIndex + 1]); }));
                }
            }
        }

        /// <summary>
        /// Queries My Library for devices matching the selected rows, 30 OR-ed matches per query,
        /// and merges the hits into dtCopy. A row with custom ids matches by names only; others
        /// match by ids or by names. Merging into the clone of newdt keeps dtCopy's schema.
        /// </summary>
        public void FindCopy()
        {
            string sql = "select mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,ioNum,irNum,relayNum,rs232Num,rs422Num,source,create_date from T_Model_Info where ";
            string sql1 = sql;
            int i;
            DataTable dt = new DataTable();
            for (i = 0; i < dtAdd.Rows.Count && !isCancelImport; i++)
            {
                if (i % BATCH_SIZE == 0)
                {
                    sql1 += GetSql(dtAdd.Rows[i], true, false);

                }
                else
                {
                    sql1 += GetSql(dtAdd.Rows[i], false, false);
                }
                if ((i + 1) % BATCH_SIZE == 0)
                {
                    dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql1);
                    dtCopy.Merge(dt);
                    sql1 = sql;
                    count = 0;
                }
                else if (i == dtAdd.Rows.Count - 1)
                {
                    dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql1);
                    dtCopy.Merge(dt);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so values stay literal inside quoted SQL and DataTable filter
        /// strings: it's becomes it''s. Null and empty pass through unchanged.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one row's term for FindCopy (isFindAddNew false, joined with or) or FindNew
        /// (true, NOT(...) joined with and). If any id is at or above CUSTOM_START_ID only names
        /// and version are compared. Example for ids 12, 3, 456 at version 1 as a later FindNew
        /// term: and NOT ( (mfr_id=12 and dev_type_id=3 and model_id=456 and version=1) or (
        /// mfr_name=... ) ).
        /// </summary>
        public string GetSql(DataRow row, bool isFirst, bool isFindAddNew)
        {
            string sql = string.Empty;
            string mfr_id = row["mfr_id"].ToString();
            string mfr_name = EscapeQuote(row["mfr_name"].ToString());
            string dev_type_id = row["dev_type_id"].ToString();
            string dev_type_name = EscapeQuote(row["dev_type_name"].ToString());
            string model_id = row["model_id"].ToString();
            string model_name = EscapeQuote(row["model_name"].ToString());
            string version = row["version"].ToString();
            int mfr_id_temp = int.Parse(mfr_id);
            int dev_type_id_temp = int.Parse(dev_type_id);
            int model_id_temp = int.Parse(model_id);
            if (mfr_id_temp >= ImportDeviceControl.CUSTOM_START_ID || dev_type_id_temp >= ImportDeviceControl.CUSTOM_START_ID || model_id_temp >= ImportDeviceControl.CUSTOM_START_ID)
            {
                if (isFirst)
                {
                    if (isFindAddNew)
                    {
                        sql = string.Format("NOT(mfr_name='{0}' and dev_type_name='{1}' and model_name='{2}' and version={3})", mfr_name, dev_type_name, model_name, version);
                    }
                    else
                    {
                        sql = string.Format("mfr_name='{0}' and dev_type_name='{1}' and model_name='{2}' and version={3}", mfr_name, dev_type_name, model_name, version);
                    }
                }
                else
                {
                    if (isFindAddNew)
                    {
                        sql = string.Format("and NOT(mfr_name='{0}' and dev_type_name='{1}' and model_name='{2}' and version={3})", mfr_name, dev_type_name, model_name, version);
                    }
                    else
                    {
                        sql = string.Format("or (mfr_name='{0}' and dev_type_name='{1}' and model_name='{2}' and version={3})", mfr_name, dev_type_name, model_name, version);
                    }
                }
            }
            else
            {
                if (isFirst)
                {
                    if (isFindAddNew)
                    {
                        sql = string.Format("NOT ( (mfr_id={0} and dev_type_id={1} and model_id={2} and version={3}) or ( mfr_name='{4}' and dev_type_name='{5}' and model_name='{6}' and version={3}) )", mfr_id, dev_type_id, model_id, version, mfr_name, dev_type_name, model_name);
                    }
                    else
                    {
                        sql = string.Format("( mfr_id={0} and dev_type_id={1} and model_id={2} and version={3} ) or ( mfr_name='{4}' and dev_type_name='{5}' and model_name='{6}' and version={3} )", mfr_id, dev_type_id, model_id, version, mfr_name, dev_type_name, model_name);
                    }
                }
                else
                {
                    if (isFindAddNew)
                    {
                        sql = string.Format("and NOT ( (mfr_id={0} and dev_type_id={1} and model_id={2} and version={3}) or ( mfr_name='{4}' and dev_type_name='{5}' and model_name='{6}' and version={3}) )", mfr_id, dev_type_id, model_id, version, mfr_name, dev_type_name, model_name);
                    }
                    else
                    {
                        sql = string.Format("or ( ( mfr_id={0} and dev_type_id={1} and model_id={2} and version={3} ) or ( mfr_name='{4}' and dev_type_name='{5}' and model_name='{6}' and version={3} ) )", mfr_id, dev_type_id, model_id, version, mfr_name, dev_type_name, model_name);
                    }
                }
            }
            return sql;
        }

        /// <summary>
        /// Guarded by the static isFristAdd so a click during a running import does nothing. The
        /// three work tables are cloned from newdt so they share its schema, then the checked rows
        /// are copied into dtAdd.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            if (isFristAdd)
            {
                isFristAdd = false;
                isCancelImport = false;
                menuStatusEvent(false);
                dtCopy = newdt.Clone();
                dtAddNew = newdt.Clone();
                dtAdd = newdt.Clone();
                //把使用者选择的数据加入临时表中，等待查询和导入
                foreach (DataGridViewRow dvr in this.dataGridView.Rows)
                {
                    // EditedFormattedValue includes a check the user toggled but has not committed
                    // yet, such as in the current cell.
                    if ((bool)dvr.Cells[0].EditedFormattedValue)
                    {
                        int rowIndex = dvr.Index;
                        // The grid row index doubles as the newdt row index because the grid is
                        // bound to newdt.
                        dtAdd.Rows.Add(newdt.Rows[rowIndex].ItemArray);
                    }
                }
                // Nothing checked: menus are re-enabled and the guard reset so the next click
                // works.
                if (dtAdd.Rows.Count == 0)
                {
                    menuStatusEvent(true);
                    isFristAdd = true;
                    return;
                }
                //显示进度条和按钮
                cmd.ShowOpaqueLayer(this, 200, Width, Height, showControl.replaceControl);
                if (!isCreateEvent)
                {
                    cmd.m_OpaqueLayer.replaceCtrl.doEvent += DoDelgate;
                    isCreateEvent = true;
                }
                cmd.m_OpaqueLayer.replaceCtrl.ImportCount = 0;
                cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.IMPORT_DEVICE));
                cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.DATA_PREPARED_WAIT_MESSAGE));
                cmd.m_OpaqueLayer.replaceCtrl.SetPrepareWaitingMode();
                cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
                // The rest runs on a background thread; overlay updates from there go through
                // Invoke.
                Thread th = new Thread(AddToMyDatabase);
                th.IsBackground = true;
                th.Start();
            }
        }

        /// <summary>
        /// Same as closing: hides this control and raises showevent with 5 in the other-library
        /// mode and 3 otherwise.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (controlID == "Other Database")
            {
                showevent(5);
            }
            else
            {
                showevent(3);
            }
        }

        /// <summary>
        /// Only My Library keeps the edit button following the current row; with no rows it is
        /// hidden.
        /// </summary>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (controlID == "My Database" && dataGridView.Rows.Count > 0)
            {
                AddButtionToDataGrid();
            }
            else if (controlID == "My Database" && dataGridView.Rows.Count == 0)
            {
                ClearButtonOnDgv();
            }
        }

        /// <summary>
        /// Places editbtn at the right edge of the current row, left of the vertical scrollbar, or
        /// hides it when the row is scrolled out. Y counts whole rows: with row height 24, scroll
        /// offset 48 and current row 5, Y is 1 + 24 * (5 - 2) = 73.
        /// </summary>
        public void AddButtionToDataGrid()
        {
            if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentCell.RowIndex >= 0)
            {
                if (!isCreateButton)
                {
                    editbtn.Size = new Size(64, 22);
                    dataGridView.Controls.Add(editbtn);
                    isCreateButton = true;
                }
                int locationY = 0;
                int height = dataGridView.RowTemplate.Height;

                if (CheckRowIsVisible(this.dataGridView.CurrentCell.RowIndex))
                {
                    locationY = 1 + height * (this.dataGridView.CurrentCell.RowIndex - this.dataGridView.VerticalScrollingOffset / height);
                    editbtn.Visible = true;
                }
                else
                {
                    editbtn.Visible = false;
                }

                int scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
                editbtn.Location = new Point(dataGridView.Width - scrollBarWidth - editbtn.Width, locationY);
            }
        }

        /// <summary>
        /// Works in whole rows of RowTemplate.Height: offset 48 at height 24 makes row 2 the first
        /// shown, and a 250-pixel grid counts 10 rows plus one partial, 11. Rows 2 to 13 then count
        /// as visible, row 14 not.
        /// </summary>
        public bool CheckRowIsVisible(int rowIndex) //判断指定行是否可见
        {
            int rowHeight = dataGridView.RowTemplate.Height;
            int firstDisplayRowIndex = dataGridView.VerticalScrollingOffset / rowHeight;
            int displayRows = dataGridView.Height / rowHeight;
            if (dataGridView.Height % rowHeight > 0)
            {
                displayRows++;
            }
            if (rowIndex - firstDisplayRowIndex < 0 || rowIndex - firstDisplayRowIndex > displayRows)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The subscriber receives every field of one device plus isCreateNew; Edit passes false.
        /// </summary>
        public delegate void EditDevice(bool isCreateNew, string brand, string category, string model, string version, string fwVersion, string type, string mode, int mfr_id, int dev_type_id, int model_id, string protocol);

        public event EditDevice editEvent;

        /// <summary>
        /// Reads the current grid row from newdt by index and raises editEvent; the three ids are
        /// parsed with Convert.ToInt32, so a non-numeric id throws.
        /// </summary>
        public void Edit()
        {
            int selIndex = dataGridView.CurrentRow.Index;
            editEvent(false, newdt.Rows[selIndex]["mfr_name"].ToString(),
            newdt.Rows[selIndex]["dev_type_name"].ToString(),
            newdt.Rows[selIndex]["model_name"].ToString(),
            newdt.Rows[selIndex]["version"].ToString(),
            newdt.Rows[selIndex]["source"].ToString(),
            newdt.Rows[selIndex]["ctrlTyp"].ToString(),
            newdt.Rows[selIndex]["input_mode"].ToString(),
            Convert.ToInt32(newdt.Rows[selIndex]["mfr_id"].ToString()),
            Convert.ToInt32(newdt.Rows[selIndex]["dev_type_id"].ToString()),
            Convert.ToInt32(newdt.Rows[selIndex]["model_id"].ToString()),
            newdt.Rows[selIndex]["protocol_type"].ToString());
        }

        public void EditBtn_Click(object sender,EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Deletes the current device from My Library, removes it from newdt so the view keeps its
        /// filter and sort, selects the row above, and reloads modelInfoDataTable for later tab
        /// switches. When the last row lies within 15 rows of posScroll, posScroll moves up one: 40
        /// rows with posScroll 30 give 39 - 30 = 9, so posScroll becomes 29.
        /// </summary>
        public void Delete()
        {
            if (dataGridView.RowCount > 0)
            {
                try
                {
                    int selIndex = dataGridView.CurrentRow.Index;
                    int mfr_id = Convert.ToInt32(newdt.Rows[selIndex]["mfr_id"].ToString());
                    int dev_type_id = Convert.ToInt32(newdt.Rows[selIndex]["dev_type_id"].ToString());
                    int model_id = Convert.ToInt32(newdt.Rows[selIndex]["model_id"].ToString());
                    int version = Convert.ToInt32(newdt.Rows[selIndex]["version"].ToString());
                    string type = newdt.Rows[selIndex]["ctrlTyp"].ToString();
                    DeleteDevice(mfr_id, dev_type_id, model_id, version, type, newdt.Rows[selIndex]["source"].ToString());
                    int lastIndex = dataGridView.RowCount - 1;
                    if (lastIndex - posScroll >= 0 && lastIndex - posScroll <= 15)
                    {
                        scrollInBottom = true;
                    }
                    else
                    {
                        scrollInBottom = false;
                    }
                    if (scrollInBottom && posScroll >= 1)
                    {
                        posScroll--;
                    }
                    newdt.Rows.RemoveAt(selIndex);

                    // For the first row selIndex - 1 is -1, which ChangeDataGridHighLightRow
                    // ignores.
                    ChangeDataGridHighLightRow(selIndex - 1, true);
                    GetModelInfoTable();
                    dataGridView.DataSource = newdt;
                    if (modelInfoDataTable.Rows.Count == 0)
                    {
                        ShowEmptyString();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Confirmation wrapper around Delete; does nothing on an empty grid.
        /// </summary>
        public void DeleteDevice()
        {
            if (dataGridView.RowCount == 0)
                return;
            MessageControl msgControl = new MessageControl();
            msgControl.MessageInfo = lang.GetString(DataBase_Generator.English_Mapping_Table.DELETE_DEVICE_WARING);
            msgControl.TitleInfo = lang.GetString(DataBase_Generator.English_Mapping_Table.ATTENTION);
            msgControl.ShowMode = MessageControl.DialogButtons.OKCancel;
            if (msgControl.ShowDialog() == DialogResult.OK)
            {
                Delete();
            }
        }

        /// <summary>
        /// Deletes the model row directly, then the actions, config and datasheet rows through
        /// AddToMyDataDao using the versioned key and the versionless key with source.
        /// </summary>
        public void DeleteDevice(int mfr_id, int dev_type_id, int model_id, int version, string type,string source)
        {
            string sql = string.Format(("delete from T_Model_Info where mfr_id={0} and dev_type_id={1} and model_id={2} and version={3}"), mfr_id, dev_type_id, model_id, version);
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql);
            string index = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString() + "_" + version.ToString();
            AddToMyDataDao.DeleteAllAction(type, index);
            AddToMyDataDao.DeleteCfgTable(index);
            AddToMyDataDao.DeleteDataSheetTable(mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString(), source);

        }

        private void QuatatoBox_Click(object sender, EventArgs e)
        {
            showevent(1);
        }

        private void CreateBox_Click(object sender, EventArgs e)
        {
            showevent(0);
        }

        /// <summary>
        /// Inserts a copy of the current My Library device named model-Copy right below it, so X1
        /// becomes X1-Copy; names of BATCH_SIZE (30) characters or more are refused. A name already
        /// used for the same brand, category id and source is refused with a warning. Otherwise the
        /// new model_id comes from QueryModelInfoID, the row goes into newdt and the grid, and its
        /// data is copied within My Library.
        /// </summary>
        public void Duplicate()
        {
            if (this.dataGridView.RowCount > 0)
            {
                int selIndex = this.dataGridView.CurrentCell.RowIndex;
                DataRow newdrCopy = newdt.NewRow();
                string name = dataGridView.Rows[selIndex].Cells["model_name"].Value.ToString() + "-Copy";
                if (name.Length >= BATCH_SIZE)
                {
                    GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.UNABLE_DUPLICATE_DEVICE), "Attention");
                    return;
                }
                //为这一行添加数据
                for (int i = 0; i < newdt.Columns.Count; i++)
                {
                    newdrCopy[i] = newdt.Rows[selIndex][i];
                }
                // my_index is the original's versioned key, taken before model_name changes; after
                // the copy it is rebuilt without version for the datasheet.
                string my_index = newdt.Rows[selIndex]["mfr_id"].ToString() + "_" + newdt.Rows[selIndex]["dev_type_id"].ToString() + "_" + newdt.Rows[selIndex]["model_id"].ToString() + "_" + newdt.Rows[selIndex]["version"].ToString();
                newdrCopy["model_name"] = name;
                //检查型号是否存在
                DataTable dt = new DataTable();
                if (!AddToMyDataDao.QueryisHaveDevice(newdrCopy["mfr_name"].ToString(), Convert.ToInt32(newdrCopy["dev_type_id"].ToString()), newdrCopy["model_name"].ToString(), newdrCopy["source"].ToString(), out dt))
                {
                    int model_id = AddToMyDataDao.QueryModelInfoID(name, "model_name", "model_id", AccessHelper.connMy);
                    newdrCopy["model_id"] = model_id;
                    newdt.Rows.InsertAt(newdrCopy, selIndex + 1);
                    dataGridView.DataSource = newdt;
                    ChangeDataGridHighLightRow(selIndex + 1, false);
                    DataRow NewRow = newdt.Rows[selIndex + 1];
                    CopyDeviceFromMyLib(NewRow, my_index);
                    my_index = newdt.Rows[selIndex]["mfr_id"].ToString() + "_" + newdt.Rows[selIndex]["dev_type_id"].ToString() + "_" + newdt.Rows[selIndex]["model_id"].ToString();
                    string dataSheet_index = NewRow["mfr_id"].ToString() + "_" + NewRow["dev_type_id"].ToString() + "_" + NewRow["model_id"].ToString();
                    AddToMyDataDao.InsertDataSheetTable(my_index, dataSheet_index, NewRow["source"].ToString(), AccessHelper.connMy);
                    GetModelInfoTable();
                }
                else
                {
                    string text = lang.GetString(DataBase_Generator.English_Mapping_Table.UNABLE_COPY_DEVICE) + String.Format("' {0} ,{1} ,{2}, {3} '", newdrCopy["mfr_name"].ToString(), newdrCopy["dev_type_name"].ToString(), newdrCopy["model_name"].ToString(), newdrCopy["version"].ToString()) + lang.GetString(DataBase_Generator.English_Mapping_Table.DEVICE_EXIST_LIBRARY);
                    GlobalHelper.ShowWarning(text, "Attention");
                }
            }
        }

        /// <summary>
        /// Writes the model row for the copy, then copies every interface's actions and config from
        /// the original key _index to the copy's key.
        /// </summary>
        public void CopyDeviceFromMyLib(DataRow Row, string _index)
        {
            AddToMyDataDao.InsertModelInfo(Row["mfr_name"].ToString(), Convert.ToInt32(Row["mfr_id"].ToString()), Row["dev_type_name"].ToString(), Convert.ToInt32(Row["dev_type_id"].ToString()), Row["model_name"].ToString(), Convert.ToInt32(Row["model_id"].ToString()),
            Row["ctrlTyp"].ToString(), Row["version"].ToString(), Row["ioNum"].ToString(), Row["irNum"].ToString(), Row["relayNum"].ToString(), Row["rs232Num"].ToString(), Row["rs422Num"].ToString(), Row["rs485Num"].ToString(), Row["source"].ToString(), Row["create_date"].ToString(), Row["input_mode"].ToString(), Row["protocol_type"].ToString(), AccessHelper.connMy);
            //添加Action
            string index = Row["mfr_id"].ToString() + "_" + Row["dev_type_id"].ToString() + "_" + Row["model_id"].ToString() + "_" + Row["version"].ToString();
            AddAllAction(Row["ctrlTyp"].ToString(), _index, index, AccessHelper.connMy);
        }

        private void CopyBox_Click(object sender, EventArgs e)
        {
            copyBox.Enabled = false;
            Duplicate();
            copyBox.Enabled = true;
        }

        /// <summary>
        /// Selects the row, makes its first cell current and moves the edit button; negative
        /// indices are ignored. After a delete the old selection is not cleared first.
        /// </summary>
        public void ChangeDataGridHighLightRow(int RowIndex, bool isDelete)
        {
            if (RowIndex >= 0)
            {
                if (!isDelete)
                {
                    dataGridView.ClearSelection();
                }
                dataGridView.Rows[RowIndex].Selected = true;
                dataGridView.CurrentCell = dataGridView.Rows[RowIndex].Cells[0];
                AddButtionToDataGrid();
            }
        }

        /// <summary>
        /// Shows the waiting overlay around a Search that runs synchronously on the UI thread, then
        /// hides it and realigns the headers.
        /// </summary>
        public void SearchDevice()
        {
            cmd.ShowOpaqueLayer(this, 200, Width, Height, showControl.replaceControl);
            cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.SEARCH_DEVICE));
            cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.SEARCH_DEVICE_WAIT_MESSAGE));
            cmd.m_OpaqueLayer.replaceCtrl.SetIRWaitingMode();
            cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
            Search();
            cmd.HideOpaqueLayer();
            SetButtonLocation();
        }

        private void Search_Click(object sender, EventArgs e)
        {
            SearchDevice();
        }

        /// <summary>
        /// Keeps only the characters GlobalHelper.InputFilter accepts, one at a time; null or empty
        /// input gives an empty string.
        /// </summary>
        public string FilterSearchText(string text)
        {
            string outStr = string.Empty;
            if (String.IsNullOrEmpty(text))
            {
                return outStr;
            }
            char[] c = text.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (GlobalHelper.InputFilter(c[i].ToString()))
                {
                    outStr += c[i].ToString();
                }
            }
            return outStr;
        }

        /// <summary>
        /// Refilters newdt from the current tab and sort, then keeps rows matching the words; an
        /// empty box only restores the tab view. Each word, after FilterSearchText, must appear in
        /// brand, category or model, and words filtered to nothing are skipped. Rows whose
        /// datasheet description contains the words come first, then name matches not already among
        /// them.
        /// </summary>
        public void Search()
        {
            posScroll = 0;
            if (String.IsNullOrEmpty(textBox.Text.Trim()))
            {
                SelectModelInfoDataTable(index);
                ChangeModelInfoDataTableSort(_index);
                if (newdt.Rows.Count == 0)
                {
                    ClearButtonOnDgv();
                }

            }
            else
            {
                if (!String.IsNullOrEmpty(textBox.Text.Trim()))
                {
                    DataTable dt1 = newdt.Clone();
                    string[] readFromText = textBox.Text.Trim().Split(' ');
                    string sqlText = string.Empty;
                    DataRow[] dr = null;
                    string sql = string.Empty;
                    bool isFirst = true;
                    for (int i = 0; i < readFromText.Length; i++)
                    {
                        readFromText[i] = FilterSearchText(readFromText[i]);
                        if (!String.IsNullOrEmpty(readFromText[i]))
                        {
                            if (isFirst)
                            {
                                // The first word also adds the exclusion of three dev_type_id
                                // values, so searches never return those types; when no word is
                                // left sqlText stays empty and newdt is not changed.
                                sql = string.Format("(dev_type_id <> 7 and dev_type_id <> 29 and dev_type_id <> 34) ");
                                sqlText += sql;
                                sql = string.Format("and (mfr_name like '%{0}%' or dev_type_name like '%{1}%' or  model_name like '%{2}%') ", readFromText[i], readFromText[i], readFromText[i]);
                                isFirst = false;
                            }
                            else
                            {
                                sql = string.Format("and (mfr_name like '%{0}%' or dev_type_name like '%{1}%' or  model_name like '%{2}%' )", readFromText[i], readFromText[i], readFromText[i]);
                            }
                            sqlText += sql;
                        }
                    }
                    if (!String.IsNullOrEmpty(sqlText))
                    {
                        // The tab filter and sort run first, so both parts of the result come from
                        // the current view.
                        SelectModelInfoDataTable(index);
                        string ctrlType = string.Empty;
                        switch (index)
                        {
                            case 1: ctrlType = "UART"; break;
                            case 2: ctrlType = "IO"; break;
                            case 3: ctrlType = "IR"; break;
                            case 4: ctrlType = "RELAY"; break;
                            case 5: ctrlType = "LAN"; break;
                        }
                        ChangeModelInfoDataTableSort(_index);

                        DataTable tableOne = new DataTable();//存储开始的数据
                        tableOne = newdt.Copy();

                        // The computed column builds the versionless key
                        // mfr_id_dev_type_id_model_id, the same form as the datasheet's
                        // action_index, so the two tables can be joined on it.
                        var dataColumn = new DataColumn("action_index");
                        dataColumn.Expression = string.Format("{0}+'_'+{1}+'_'+{2}", "mfr_id", "dev_type_id", "model_id");
                        tableOne.Columns.Add(dataColumn);
                        DataTable tableFinal = new DataTable(); //存储最终的数据
                        tableFinal = newdt.Clone();
                        DataTable tableTwoBefore = GetDataSheetTable(readFromText);
                        if (index == 0)
                        {
                            // On the All tab every joined row is kept; Distinct drops repeats
                            // caused by several datasheet rows sharing one key, since anonymous
                            // types compare their values.
                            var RResult = tableTwoBefore.AsEnumerable().Join(tableOne.AsEnumerable(), y => y["action_index"], x => x["action_index"], (y, x) => new
                            {
                                mfr_name = x["mfr_name"],
                                mfr_id = x["mfr_id"],
                                dev_type_name = x["dev_type_name"],
                                dev_type_id = x["dev_type_id"],
                                model_name = x["model_name"],
                                model_id = x["model_id"],
                                ctrlTyp = x["ctrlTyp"],
                                version = x["version"],
                                ioNum = x["ioNum"],
                                irNum = x["irNum"],
                                relayNum = x["relayNum"],
                                rs232Num = x["rs232Num"],
                                rs422Num = x["rs422Num"],
                                rs485Num = x["rs485Num"],
                                source = x["source"],
                                create_date = x["create_date"],
                                input_mode = x["input_mode"],
                                protocol_type = x["protocol_type"],
                            });
                            RResult = RResult.Distinct(); //去掉重复项
                            foreach (var p in RResult)
                            {
                                Console.WriteLine("{0}", p);
                                DataRow dataRow = tableFinal.NewRow();
                                dataRow["mfr_name"] = p.mfr_name;
                                dataRow["mfr_id"] = p.mfr_id;
                                dataRow["dev_type_name"] = p.dev_type_name;
                                dataRow["dev_type_id"] = p.dev_type_id;
                                dataRow["model_name"] = p.model_name;
                                dataRow["model_id"] = p.model_id;
                                dataRow["ctrlTyp"] = p.ctrlTyp;
                                dataRow["version"] = p.version;
                                dataRow["ioNum"] = p.ioNum;
                                dataRow["irNum"] = p.irNum;
                                dataRow["relayNum"] = p.relayNum;
                                dataRow["rs232Num"] = p.rs232Num;
                                dataRow["rs422Num"] = p.rs422Num;
                                dataRow["rs485Num"] = p.rs485Num;
                                dataRow["source"] = p.source;
                                dataRow["create_date"] = p.create_date;
                                dataRow["input_mode"] = p.input_mode;
                                dataRow["protocol_type"] = p.protocol_type;
                                tableFinal.Rows.Add(dataRow);
                            }
                        }
                        else
                        {
                            // On the other tabs only joined rows whose ctrlTyp contains the tab's
                            // code are kept.
                            var R = tableTwoBefore.AsEnumerable().Join(tableOne.AsEnumerable(), y => y["action_index"], x => x["action_index"], (y, x) => new { x, y }).Where(c => c.x.Field<String>("ctrlTyp").Contains(ctrlType))
                             .Select(c => new
                             {
                                 mfr_name = c.x["mfr_name"],
                                 mfr_id = c.x["mfr_id"],
                                 dev_type_name = c.x["dev_type_name"],
                                 dev_type_id = c.x["dev_type_id"],
                                 model_name = c.x["model_name"],
                                 model_id = c.x["model_id"],
                                 ctrlTyp = c.x["ctrlTyp"],
                                 version = c.x["version"],
                                 ioNum = c.x["ioNum"],
                                 irNum = c.x["irNum"],
                                 relayNum = c.x["relayNum"],
                                 rs232Num = c.x["rs232Num"],
                                 rs422Num = c.x["rs422Num"],
                                 rs485Num = c.x["rs485Num"],
                                 source = c.x["source"],
                                 create_date = c.x["create_date"],
                                 input_mode = c.x["input_mode"],
                                 protocol_type = c.x["protocol_type"],
                             });
                            R = R.Distinct();
                            foreach (var p in R)
                            {
                                Console.WriteLine("{0}", p);
                                DataRow dataRow = tableFinal.NewRow();
                                dataRow["mfr_name"] = p.mfr_name;
                                dataRow["mfr_id"] = p.mfr_id;
                                dataRow["dev_type_name"] = p.dev_type_name;
                                dataRow["dev_type_id"] = p.dev_type_id;
                                dataRow["model_name"] = p.model_name;
                                dataRow["model_id"] = p.model_id;
                                dataRow["ctrlTyp"] = p.ctrlTyp;
                                dataRow["version"] = p.version;
                                dataRow["ioNum"] = p.ioNum;
                                dataRow["irNum"] = p.irNum;
                                dataRow["relayNum"] = p.relayNum;
                                dataRow["rs232Num"] = p.rs232Num;
                                dataRow["rs422Num"] = p.rs422Num;
                                dataRow["rs485Num"] = p.rs485Num;
                                dataRow["source"] = p.source;
                                dataRow["create_date"] = p.create_date;
                                dataRow["input_mode"] = p.input_mode;
                                dataRow["protocol_type"] = p.protocol_type;
                                tableFinal.Rows.Add(dataRow);
                            }
                        }

                        for (int i = 0; i < tableFinal.Rows.Count; i++)
                        {
                            // tableFinal is a clone of newdt, so it has the Type column, filled
                            // here for display.
                            tableFinal.Rows[i]["Type"] = tableFinal.Rows[i]["ctrlTyp"].ToString().Replace("UART", "Serial").Replace("LAN", "Ethernet").Replace("IO", "DO").Replace("RELAY", "Relay");
                        }

                        foreach (DataRow row in tableFinal.Rows)
                        {
                            dt1.ImportRow(row);
                        }

                        // Name matches come from newdt; a row already found through the datasheet
                        // is skipped by comparing mfr_id, dev_type_id, model_id and version as
                        // text.
                        dr = newdt.Select(sqlText);
                        bool flag = false;
                        for (int i = 0; i < dr.Length; i++)
                        {
                            for (int j = 0; j < tableFinal.Rows.Count; j++)
                            {
                                if (tableFinal.Rows[j]["mfr_id"].ToString().Equals(dr[i]["mfr_id"].ToString()) && tableFinal.Rows[j]["dev_type_id"].ToString().Equals(dr[i]["dev_type_id"].ToString())
                                && tableFinal.Rows[j]["model_id"].ToString().Equals(dr[i]["model_id"].ToString()) && tableFinal.Rows[j]["version"].ToString().Equals(dr[i]["version"].ToString()))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            if (!flag)
                            {
                                dt1.ImportRow(dr[i]);
                            }
                            flag = false;
                        }
                        newdt = dt1;
                        dataGridView.DataSource = newdt;
                        if (newdt.Rows.Count == 0)
                        {
                            ClearButtonOnDgv();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps posScroll at the latest scroll value and moves the edit button along with the
        /// rows.
        /// </summary>
        private void DataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            posScroll = e.NewValue;
            if (controlID == "My Database")
            {
                AddButtionToDataGrid();
            }
        }

        private void ExportSelectedDevice_Click(object sender, EventArgs e)
        {
            exportSelectedDevice();
        }

        /// <summary>
        /// Exports every row currently shown to the given file; the template file temp must exist
        /// in the startup folder. The export runs on a worker behind the _cmd overlay.
        /// </summary>
        public void ExportMyData(string name)
        {
            if (dataGridView.RowCount == 0)
            {
                GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY_EMPTY), "Attention");
                return;
            }
            dtAdd = newdt.Clone();
            // Uses the grid's row count, so the rows taken are newdt's rows in display order.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                dtAdd.Rows.Add(newdt.Rows[i].ItemArray);
            }
            if (!File.Exists(Application.StartupPath + "\\temp"))
            {
                GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_LIBRARY_FAILED), "Attention");
                return;
            }
            fileName = name;
            menuStatusEvent(false);
            _cmd.ShowOpaqueLayer(this, 200, Width, Height, showControl.replaceControl);
            _cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_LIBRARY));
            _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.DATA_PREPARED_WAIT_MESSAGE));
            _cmd.m_OpaqueLayer.replaceCtrl.SetPrepareWaitingMode();
            _cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
            //设置进度条最大值
            _cmd.m_OpaqueLayer.replaceCtrl.TotalCount = dtAdd.Rows.Count;
            _cmd.m_OpaqueLayer.replaceCtrl.ImportCount = 0;
            isCancelImport = false;
            Thread th = new Thread(exportDevice);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Like ExportMyData but for checked rows only and a file chosen in a save dialog; a
        /// handler returning true from replaceOpeningLibraryEvent for that path stops the export.
        /// </summary>
        public void exportSelectedDevice()
        {
            dtAdd = newdt.Clone();
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if ((bool)dataGridView.Rows[i].Cells["check"].EditedFormattedValue)
                {
                    dtAdd.Rows.Add(newdt.Rows[i].ItemArray);
                }
            }
            if (!File.Exists(Application.StartupPath + "\\temp"))
            {
                GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_LIBRARY_FAILED), "Attention");
                return;
            }
            if (dtAdd.Rows.Count == 0)
            {
                GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_DEVICE_PROMPT), "Attention");
                return;
            }
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "vkd file|*.vkd";
            file.FilterIndex = 1;
            file.RestoreDirectory = true;
            if (file.ShowDialog() == DialogResult.OK)
            {
                if (replaceOpeningLibraryEvent(file.FileName))
                {
                    return;
                }
                fileName = file.FileName;
                menuStatusEvent(false);
                _cmd.ShowOpaqueLayer(this, 200, Width, Height, showControl.replaceControl);
                _cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_LIBRARY));
                _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.DATA_PREPARED_WAIT_MESSAGE));
                _cmd.m_OpaqueLayer.replaceCtrl.SetPrepareWaitingMode();
                _cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
                //设置进度条最大值
                _cmd.m_OpaqueLayer.replaceCtrl.TotalCount = dtAdd.Rows.Count;
                _cmd.m_OpaqueLayer.replaceCtrl.ImportCount = 0;
                isCancelImport = false;
                Thread th = new Thread(exportDevice);
                th.IsBackground = true;
                th.Start();
            }
        }

        /// <summary>
        /// Starts from a fresh copy of the template database at Program.temp, rebuilds
        /// T_Action_Info there from the quatato library, loads the caches from My Library, writes
        /// each device with ExportMyDevice, then closes the temp database, encrypts it into
        /// fileName and deletes it.
        /// </summary>
        public void exportDevice()
        {
            if (File.Exists(Program.temp))
            {
                File.Delete(Program.temp);
            }
            File.Copy(Application.StartupPath + "\\temp", Program.temp);
            if (!AccessHelper.OpenTemp(Program.temp))
            {
                return;
            }
            if (!isCancelImport)
            {
                List<string> nameList = AccessHelper.GetTableNameList(AccessHelper.connTemp);
                // An existing T_Action_Info is dropped first so CreateTable does not meet a table
                // of the same name.
                if (nameList.Contains("t_action_info"))
                {
                    AccessHelper.DeleteTable(AccessHelper.connTemp, "T_Action_Info");
                }
                string[] columnsNames = new string[] { "action_id long primary key", "action_name TEXT(70)" };
                AccessHelper.CreateTable(AccessHelper.connTemp, "T_Action_Info", columnsNames);
                // Access's bracketed database source reads the table from another database file
                // inside one insert statement.
                string sql = string.Format("insert into T_Action_Info select * from [;database={0};pwd=DB_PASSWORD_PLACEHOLDER].T_Action_Info", Program.quatatoLibrary);
                AccessHelper.ExecuteNonQuery(AccessHelper.connTemp, CommandType.Text, sql);

                //查询工作表数据
                FindDataSheetTable(ref DataSheetTable, false);
                //查询Cfg表数据
                FindActionTable("select cfgIndex,devCfg,advancedCfg from T_DevCfg where ", ref DevCfgTable, null, true, false);
                //根据modelInfoTable表中的内容查找对应的ActionTable信息    
                FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,tested,group_name,misc from T_UARTAction where ", ref URActionTable, "08", false, false);
                FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_IRAction where ", ref IRActionTable, "04", false, false);
                FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_IOAction where ", ref IOActionTable, "01", false, false);
                FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,group_name,misc from T_RelayAction where ", ref RelayActionTable, "02", false, false);
                FindActionTable("select action_id,action_index,action_name,action_cmd,action_cfg,action_param,action_type,return_message,tested,group_name,misc from T_LANAction where ", ref LanActionTable, "16", false, false);
            }
            if (!isCancelImport)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    _cmd.m_OpaqueLayer.replaceCtrl.SetImportWaitingMode();
                    _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.DEVICE_IMPORTED_WAIT_MESSAGE));
                }));
            }
            // A cancel stops the loop, but the partial database is still closed, encrypted to
            // fileName and the temp file removed.
            for (int i = 0; i < dtAdd.Rows.Count && !isCancelImport; i++)
            {
                ExportMyDevice(dtAdd.Rows[i]);
                _cmd.m_OpaqueLayer.replaceCtrl.ImportCount++;
            }
            AccessHelper.CloseTemp();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            EncryDecryFile.encryFiles(Program.temp, fileName);
            if (File.Exists(Program.temp))
            {
                File.Delete(Program.temp);
            }
            // Runs on a worker, so the overlay and menus are updated through Invoke.
            this.Invoke(new MethodInvoker(() =>
            {
                _cmd.HideOpaqueLayer();
                menuStatusEvent(true);
            }));
            ClearTable();
        }

        /// <summary>
        /// Reapplies texts, title, tooltips, layout and visibility after a language change; the
        /// other-library title is LibName followed by the translated library word.
        /// </summary>
        public void TranslateUI()
        {
            TranslateUIMultiLanguage();
            if (controlID == "My Database")
            {
                if (dataGridView.Rows.Count > 0)
                {
                    AddButtionToDataGrid();
                }
                labelTitle.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.MY_LIBRARY);
            }
            else if (controlID == "quatatoLibrary")
            {
                labelTitle.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUATATO_LIBRARY);
            }
            else
            {
                labelTitle.Text = name + lang.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY);
            }
            InitButtonLocation();
            SetButtonLocation();
            SetToolTip();
            ShowOrHideButton();
            ShowEmptyString();
        }

        /// <summary>
        /// Enter in the search box runs the same search as the button.
        /// </summary>
        private void SearchBar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SearchDevice();
            }
        }

        /// <summary>
        /// Counts the checked rows first, so nothing is confirmed when none are checked; the
        /// deletion runs on a worker behind the _cmd overlay.
        /// </summary>
        private void DeleteSelectDevice_Click(object sender, EventArgs e)
        {
            int num = 0;
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if ((bool)dataGridView.Rows[i].Cells["check"].EditedFormattedValue)
                {
                    num++;
                }
            }
            if (num == 0)
            {
                GlobalHelper.ShowWarning(lang.GetString(DataBase_Generator.English_Mapping_Table.DELETE_DEVICE_PROMPT), "Attention");
                return;
            }
            MessageControl msgControl = new MessageControl();
            msgControl.MessageInfo = lang.GetString(DataBase_Generator.English_Mapping_Table.DELETE_DEVICE_WARING);
            msgControl.TitleInfo = lang.GetString(DataBase_Generator.English_Mapping_Table.ATTENTION);
            msgControl.ShowMode = MessageControl.DialogButtons.OKCancel;
            if (msgControl.ShowDialog() == DialogResult.OK)
            {
                menuStatusEvent(false);
                _cmd.ShowOpaqueLayer(this, 200, Width, Height, showControl.replaceControl);
                _cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(lang.GetString(DataBase_Generator.English_Mapping_Table.ATTENTION));
                _cmd.m_OpaqueLayer.replaceCtrl.SetWaitingText(lang.GetString(DataBase_Generator.English_Mapping_Table.WAITING) + "...");
                _cmd.m_OpaqueLayer.replaceCtrl.SetIRWaitingMode();
                _cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
                Thread th = new Thread(DeleteSelectedDevice);
                th.IsBackground = true;
                th.Start();
            }
        }

        /// <summary>
        /// Deletes each checked row's device by its index into newdt, which is not changed inside
        /// the loop, so grid indices stay aligned. Then the list is reloaded and, on the UI thread,
        /// Search reruns so tab, sort and search text apply to the reduced list; the first
        /// remaining row is selected and scrolled into view.
        /// </summary>
        public void DeleteSelectedDevice()
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if ((bool)dataGridView.Rows[i].Cells["check"].EditedFormattedValue)
                {
                    int mfr_id = Convert.ToInt32(newdt.Rows[i]["mfr_id"].ToString());
                    int dev_type_id = Convert.ToInt32(newdt.Rows[i]["dev_type_id"].ToString());
                    int model_id = Convert.ToInt32(newdt.Rows[i]["model_id"].ToString());
                    int version = Convert.ToInt32(newdt.Rows[i]["version"].ToString());
                    string type = newdt.Rows[i]["ctrlTyp"].ToString();
                    DeleteDevice(mfr_id, dev_type_id, model_id, version, type,newdt.Rows[i]["source"].ToString());
                }
            }
            GetModelInfoTable();
            this.Invoke(new MethodInvoker(() =>
            {
                Search();
                ShowEmptyString();
                SetCheckBoxValue(false);
                if (newdt.Rows.Count != 0)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView.Rows[0].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                    posScroll = 0;
                    AddButtionToDataGrid();
                }
                _cmd.HideOpaqueLayer();
                menuStatusEvent(true);
            }));
        }

        public void SetCheckBoxValue(bool value)
        {
            checkBox.Checked = value;
        }

        private void Lan_Click(object sender, EventArgs e)
        {
            if (index != 5)
            {
                posScroll = 0;
                ChangeToCommonColor(index);
                index = 5;
                ChangeToHighlightColor(index);
                SelectModelInfoDataTable(index);
                ChangeToBrandHighlight();
                SetColumn0Value();
                if (controlID == "My Database" && newdt.Rows.Count <= 0)
                {
                    ClearButtonOnDgv();
                }
                textBox.Text = string.Empty;
                SetButtonLocation();
            }
        }

        /// <summary>
        /// Painting only the background and content leaves out the border, error icon and focus
        /// rectangle of every cell.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Handled = true;//添加这一句使得增加前景色的时候不使用默认的绘制前景色
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);//调用背景色绘制，避免绘制背景色的时候重复绘制一次
            e.PaintContent(e.CellBounds);
        }

        /// <summary>
        /// Double clicks on the check column are ignored, and only My Library opens the editor.
        /// </summary>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (controlID == "My Database")
            {
                if (dataGridView.CurrentCell.ColumnIndex != 0)
                {
                    Edit();
                }

            }
        }

        /// <summary>
        /// Recentres the empty-library hint and keeps close and search 10 pixels from the right
        /// edge, with the search box filling the space to their left. The two bottom buttons are
        /// centred as a pair with a 10-pixel gap: width 800 with two 100-pixel buttons gives x 295
        /// and 405. The grid fills the height down to panelButton.
        /// </summary>
        private void ImportDeviceControl_Resize(object sender, EventArgs e)
        {
            SetButtonLocation();
            if (controlID == "My Database" && dataGridView.RowCount > 0)
            {
                AddButtionToDataGrid();
            }
            int location_x = (this.Width - labelString1.Width) / 2;
            labelString1.Location = new Point(location_x, labelString1.Location.Y);
            labelString2.Location = new Point(location_x, labelString2.Location.Y);
            closeBox.Location = new Point(this.Width - closeBox.Width - 10, closeBox.Location.Y);
            btnSearch.Location = new Point(this.Width - btnSearch.Width - 10, btnSearch.Location.Y);
            textBox.Size = new Size(btnSearch.Location.X - 20, textBox.Height);
            panel1.Size = new Size(textBox.Width, textBox.Height);
            if (controlID == "My Database")
            {
                int location_x_edit_and_delete = (this.Width - btnExport.Width - btnDelete.Width - 10) / 2;
                btnExport.Location = new Point(location_x_edit_and_delete, btnExport.Location.Y);
                btnDelete.Location = new Point(this.Width - location_x_edit_and_delete - btnDelete.Width, btnDelete.Location.Y);
            }
            else
            {
                int location_x_import_and_cancel = (this.Width - btnImport.Width - btnCancel.Width - 10) / 2;
                btnImport.Location = new Point(location_x_import_and_cancel, btnExport.Location.Y);
                btnCancel.Location = new Point(this.Width - location_x_import_and_cancel - btnCancel.Width, btnImport.Location.Y);
            }
            dataGridView.Size = new Size(this.Width, panelButton.Location.Y - dataGridView.Location.Y);
        }

        public void TranslateUIMultiLanguage()
        {
            labelAll.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.ALL);
            labelBrand.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.BRAND);
            labelCategories.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.CATEGORY);
            labelModel.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.MODEL);
            labelType.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.TYPE);
            labelVersion.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.VERSION);
            labelString1.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY_EMPTY);
            labelString2.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.ADD_DEVICE_DESC);
            btnSearch.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.SEARCH);
            editbtn.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.EDIT);
            btnImport.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.ADD_TO_MY_LIBRARY);
            btnCancel.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.CANCEL);
            btnDelete.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.DELETE_SELECTED_DEVICE);
            btnExport.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.EXPORT_SELECTED_DEVICE);
        }

        /// <summary>
        /// Writes C# source lines to ImportDataLog that would fill a dictionary with the size,
        /// location, font size and boldness of this control's direct children and of the children
        /// of the listed panels.
        /// </summary>
        public void GetInMainUI()
        {
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> ImportFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getImportFormUI()");
            ImportDataLog.WriteCS("{");
            foreach (Control c in this.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in panelTitle.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in panelSearch.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in panelButton.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in allPanel.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in relayPanel.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            foreach (Control c in panel1.Controls)
            {
                ImportDataLog.WriteCS("ImportFormUI.Add(\"" + c.Name + "\",new SetFormProperty(new System.Drawing.Size(" +
                                      c.Size.Width + "," + c.Size.Height + "),new System.Drawing.Point(" + c.Location.X + "," + c.Location.Y + ")," + c.Font.Size + "," + c.Font.Bold + "));");
            }
            ImportDataLog.WriteCS("}");
        }

        /// <summary>
        /// Scales the designer's child controls for the current DPI.
        /// </summary>
        private void GetOutMainUI()
        {
            DpiScaleUtils.AdjustChildCompDpi(this);
        }

        /// <summary>
        /// Returning true marks a key as handled: every key is swallowed while an import runs, and
        /// Tab is swallowed unless Program.ImportTab is set.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!isFristAdd)
            {
                return true;
            }
            if (keyData == Keys.Tab && !Program.ImportTab)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Asks the hosting MainForm to open another library.
        /// </summary>
        private void otherDbBox_Click(object sender, EventArgs e)
        {
            MainForm main = this.ParentForm as MainForm;
            main.OpenLibrary();
        }
    }
}
