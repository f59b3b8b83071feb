/*
 * Runs the editor for one device entry: the general fields (brand, category, model, version), five
 * function checkboxes, one tab per checked function holding a command grid and a matching settings
 * panel, and Save, Save As and Cancel. InitPage is the entry point. It rebuilds every grid through
 * InitControl and FunctionControlInit, fills the fields, and for an existing entry calls SetType
 * and then LoadActionData, which reads action rows and configuration rows through AddToMyDataDao.
 * The static configuration models are handed by ref to the grids and settings panels, replaced
 * when stored settings load, and read back by SaveData through the GetXxxCfg methods. The field
 * index names the visible tab (0 serial, 1 IR, 2 DO, 3 relay, 4 LAN, -1 none), and TYPE collects
 * slash-terminated tokens for the enabled functions; both must agree with the checkboxes. Every
 * confirmation goes through RemoveFunctionTip, whose dialog calls back into Close, Show,
 * UpdateData, FunctionRemove and ChanegIRFunction.
 */
using Database_Generator.DataModel;
using Database_Generator.Helper;
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Database_Generator.EditMessages;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class EditControl : UserControl
    {
        /// <summary>
        /// The serial, IR and LAN grids are all SerialControl instances told apart by the mode
        /// string passed to the constructor. FunctionControlInit builds fresh instances on every
        /// InitPage, so references held from an earlier page are stale.
        /// </summary>
        private SerialControl serialControl;
        private SerialControl IRControl;
        private SerialControl ethernetControl;
        /// <summary>
        /// DO and relay grids are RelayControl instances built with "DO" and "Relay". They convert
        /// and save their rows through their own AnylizeActionCmd and SaveData.
        /// </summary>
        private RelayControl DOControl;
        private RelayControl relayControl;
        /// <summary>
        /// Full-size overlays built once in EditControl_Load; they are hidden until the IR grid or
        /// btnSummary asks for them.
        /// </summary>
        private QuickLearnControl quickLearnControl;
        private SummaryControl summaryControl;
        /// <summary>
        /// True when InitPage opened a blank entry. It hides Save As, and it decides whether
        /// SaveData deletes the old rows before inserting, and whether the IR category-change
        /// warning applies.
        /// </summary>
        private bool isCreateNew;
        private CategoryLoader categoryLoader = new CategoryLoader();
        /// <summary>
        /// Position of a ComboboxItem added to comboCategory when the entry's dev_type_id is not in
        /// the loader list, or -1 when none was added. DisposeObjects removes that item, so the
        /// next page starts from the plain list.
        /// </summary>
        private int customCategoryIdx = -1;
        /// <summary>
        /// dev_type_id used by isHaveDevice. InitPage sets it for an existing entry and
        /// isHaveDevice refreshes it from the selected combo item.
        /// </summary>
        private int categoryId;
        /// <summary>
        /// Host of the opaque dialog layer. The same instance is reused for every confirmation,
        /// which is why handler subscription is guarded by isCreateEvent.
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// Visible tab: 0 serial, 1 IR, 2 DO, 3 relay, 4 LAN. InitControl sets it to -1, and every
        /// switch on it ignores values outside 0 to 4.
        /// </summary>
        public int index;
        /// <summary>
        /// Trimmed key of the entry as it was loaded; empty for a new entry.
        /// IsDeviceAlreadyInMyData and btnSaveAs_Click compare the fields against these values, and
        /// SaveData uses them to find the old rows it deletes.
        /// </summary>
        private string brand = string.Empty;
        private string category = string.Empty;
        private string model = string.Empty;
        private string fwVersion = string.Empty;
        /// <summary>
        /// Description text with every line break normalised to CRLF by InitPage. SummaryControl
        /// edits it, and SaveData passes it through GlobalHelper.AnalyizeZhuanYi before storing it.
        /// </summary>
        private string summary = string.Empty;
        /// <summary>
        /// Untruncated "brand category model" string used as the summary window title, whereas
        /// labelTitle may be cut short with an ellipsis.
        /// </summary>
        private string SummaryLalTitle = string.Empty;
        private string ctrlTyp = string.Empty;

        /// <summary>
        /// Values exactly as InitPage received them, with the ids turned into strings. They are
        /// never changed by edits, so SaveData can still delete the original rows after the user
        /// renames brand, category, model or version.
        /// </summary>
        private string oriBrand = string.Empty;
        private string oriBrandId = string.Empty;
        private string oriDevType = string.Empty;
        private string oriDevTypeId = string.Empty;
        private string oriModel = string.Empty;
        private string oriModelId = string.Empty;
        private string oriFwVersion = string.Empty;

        /// <summary>
        /// Static HEX/ASCII input modes of the serial and LAN grids. InitPage parses them from the
        /// stored "serial;ethernet" string, and the grids update them through
        /// NotifyChangeHexAsciiEvent. GetCtrlTyp writes the grid modes back in the same layout.
        /// </summary>
        private static string serialMode = "ASCII";
        private static string ethernetMode = "ASCII";

        /// <summary>
        /// Static configuration models shared by reference with the grids and settings panels. Load
        /// methods replace them with freshly parsed objects, and ShowSettingsPanel then rebuilds
        /// the panels so they bind to the new objects.
        /// </summary>
        public static Database_Generator.DataModel.DoCfgModel m_doCfg;
        public static Database_Generator.DataModel.RelayCfgModel m_relayCfg;
        public static Database_Generator.DataModel.IrCfgModel m_irCfg;
        public static Database_Generator.DataModel.SerialCfgModel m_serialCfg;
        public static Database_Generator.DataModel.EthernetCfgModel m_ethernetCfg;
        /// <summary>
        /// Advanced settings for serial and LAN, built from JSON by AdvancedCfg.create.
        /// AddCopiedScript appends pasted scripts to whichever one belongs to the current tab.
        /// </summary>
        public static Database_Generator.DataModel.AdvancedCfg m_serialAdvCfg;
        public static Database_Generator.DataModel.AdvancedCfg m_ethernetAdvCfg;

        /// <summary>
        /// Settings panels recreated on every ShowSettingsPanel call. Only those whose token was in
        /// the mode string exist, and the tab-click handlers bring them to the front without a null
        /// check.
        /// </summary>
        public SerialSettingsPanel m_serialSettingsPanel;
        public Database_Generator.SettingsPanel.IrSettingsPanel m_irSettingsPanel;
        public Database_Generator.SettingsPanel.EthernetSettingsPanel m_ethernetPanel;
        public Database_Generator.SettingsPanel.SimpleSettingsPanel m_doSettingsPanel;
        public Database_Generator.SettingsPanel.SimpleSettingsPanel m_relaySettingsPanel;

        /// <summary>
        /// LAN protocol name, such as "TELNET", "HTTP(S)" or "ONVIF". ShowSettingsPanel defaults it
        /// to TELNET with port 23 when empty. Port receives the ethernet port when a grid asks for
        /// test data.
        /// </summary>
        public static string Protocol = string.Empty;
        public static string Port = string.Empty;

        /// <summary>
        /// Dirty flag set by field edits, checkbox clicks and the settings panels'
        /// notifyCfgChangeEvent; IsEdit also sets it from grid edit state. Show to MyData and a
        /// successful Save reset it.
        /// </summary>
        private bool bValueChanged = false;
        /// <summary>
        /// Set by LoadLANSettingData once stored LAN settings have loaded, and passed to
        /// ethernetControl.ChangeDataGridUI when the protocol changes.
        /// </summary>
        private bool isChange = false;
        /// <summary>
        /// Enabled functions as "Serial/", "IR/", "DO/", "RELAY/" and "LAN/" tokens in the order
        /// they were enabled. The tab-click handlers test it with Contains, and CheckboxUnchecked
        /// removes one token at a time.
        /// </summary>
        private string TYPE;
        /// <summary>
        /// Static flag set just before the Cancel confirmation opens. While it is true,
        /// ProcessCmdKey swallows every command key.
        /// </summary>
        public static bool isFristCancel = false;

        /// <summary>
        /// One-shot flag meaning the category changed while IR data exists. IsCategoryChange reads
        /// and clears it, so each set value blocks exactly one tab switch.
        /// </summary>
        private bool isCategoryChange = false;
        /// <summary>
        /// Category text at the moment IR was enabled or a category change was accepted.
        /// ComboCategory_Leave compares against it, and ChanegIRFunction restores it when the
        /// change is refused.
        /// </summary>
        private string categoryLast;
        public static int repeatTime = 3;
        /// <summary>
        /// Ensures the replace-dialog handlers are added only once. Each extra += on a multicast
        /// event would make a handler run once more per dialog result.
        /// </summary>
        private bool isCreateEvent = false;
        /// <summary>
        /// Records that the device-exists warning came from Save As, so that SaveData(true, ...)
        /// updates the existing row for the target instead of deleting the original entry.
        /// </summary>
        private bool isSaveAsReplaceEvent = false;
        /// <summary>
        /// Events invoked without null checks. The host must subscribe showevent (control index),
        /// enableSelectControlleEvent and menuStatusEvent (MainForm.MENUSTATUS values) before
        /// InitPage or any tab action runs.
        /// </summary>
        public event EditControl.ShowControl showevent;
        public delegate void ShowControl(int controlIndex);
        public event EditControl.EnableSelectController enableSelectControlleEvent;
        public delegate void EnableSelectController(bool value);
        public event EditControl.SetMenuStatus menuStatusEvent;
        public delegate void SetMenuStatus(int status);
        Language lang = new Language();
        /// <summary>
        /// Text of the model, brand and category fields after the last accepted change. The input
        /// filters restore these on a rejected character, and the dirty checks compare against
        /// them.
        /// </summary>
        private string lastModel = string.Empty;
        private string lastBrand = string.Empty;
        private string lastCategory = string.Empty;
        /// <summary>
        /// Function whose checkbox was just cleared ("Serial", "IR", "DO", "RELAY" or "LAN"). It is
        /// kept so that CheckboxUnchecked and FunctionRemove still know it after the confirmation
        /// dialog returns.
        /// </summary>
        private string type = string.Empty;

        public EditControl()
        {
            this.InitializeComponent();
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Parks focus on a static label, so that no input field or grid keeps focus and its Enter
        /// or Leave handlers do not fire on the next click.
        /// </summary>
        public void LabelFocus() 
        {
            label11.Focus(); 
        }

        /// <summary>
        /// Order matters: GetOutMainUI scales and realigns the tab labels first, and the two
        /// overlays are created last so they take the control's final size and sit above the
        /// designer controls in the Controls collection.
        /// </summary>
        private void EditControl_Load(object sender, EventArgs e)
        {
            GetOutMainUI();

            LoadComboData();
            QuickLearnControlInit();
            SummaryControlInit();
            TranslateUIMultiLanguage();
        }
        /// <summary>
        /// Covers the whole control and is anchored on all four sides so it resizes with it.
        /// ExitSummary hides it again and copies its text back only when saving.
        /// </summary>
        public void SummaryControlInit()
        {
            summaryControl = new SummaryControl();
            summaryControl.Location = new Point(0, 0);
            summaryControl.Size = this.Size;
            summaryControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(summaryControl);
            summaryControl.Visible = false;
            summaryControl.exitSummaryEvent += new SummaryControl.ExitSummaryFunction(ExitSummary);
        }
        /// <summary>
        /// Returns from the summary overlay. The menu always returns to Default, but summary is
        /// replaced only when isSave is true, so closing without saving keeps the previous text.
        /// </summary>
        public void ExitSummary(bool isSave)
        {
            summaryControl.Visible = false;
            this.Visible = true;
            menuStatusEvent(MainForm.MENUSTATUS.Default);
            if (isSave)
            {
                summary = summaryControl.GetText();
            }
        }
        /// <summary>
        /// Quick-learn overlay over the whole control. refreshIREvent copies the learned list back
        /// into the IR grid, and menuStatusEvent switches the main menu between quick and learn
        /// states.
        /// </summary>
        public void QuickLearnControlInit()
        {
            quickLearnControl = new QuickLearnControl();
            quickLearnControl.Location = new Point(0, 0);
            quickLearnControl.Size = this.Size;
            quickLearnControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(quickLearnControl);
            quickLearnControl.Visible = false;
            quickLearnControl.refreshIREvent += new QuickLearnControl.RefreshIRFunction(RefreshIRFunction);
            quickLearnControl.menuStatusEvent += new QuickLearnControl.SetMenuStatus(SetQuickModeMenu);
        }
        /// <summary>
        /// Maps the overlay's flag to the main menu: true gives MENUSTATUS.Quick, false gives
        /// MENUSTATUS.Learn.
        /// </summary>
        public void SetQuickModeMenu(bool value)
        {
            if (value)
            {
                menuStatusEvent(MainForm.MENUSTATUS.Quick);
            }
            else
            {
                menuStatusEvent(MainForm.MENUSTATUS.Learn);
            }

        }
        /// <summary>
        /// Pulls the quick-learn function table back into the IR grid, then restores the default
        /// menu, which ShowQuickLearnControl had set to Quick.
        /// </summary>
        public void RefreshIRFunction()
        {
            DataTable dt = quickLearnControl.GetIRFunctionList();
            IRControl.SetFunctionList(dt);
            menuStatusEvent(MainForm.MENUSTATUS.Default);
        }
        /// <summary>
        /// The models are created before the grids because each SerialControl receives its model by
        /// ref at construction; creating them afterwards would leave the grids holding the previous
        /// page's objects. All five grids go into gridPanel, and the Dock = Fill at the end
        /// overrides the Location and Size set here.
        /// </summary>
        public void FunctionControlInit()
        {
            m_ethernetCfg = new DataModel.EthernetCfgModel();
            m_irCfg = new DataModel.IrCfgModel();
            m_relayCfg = new DataModel.RelayCfgModel();
            m_doCfg = new DataModel.DoCfgModel();
            m_serialCfg = new DataModel.SerialCfgModel();

            m_serialAdvCfg = new AdvancedCfg();
            m_ethernetAdvCfg = new AdvancedCfg();

            serialControl = new SerialControl("Serial",this,ref m_serialCfg);
            serialControl.NotifyChangeHexAsciiEvent += new ChangeHexAsciiDelegate(setHexAsciiModeSerial);

            // IR reuses the SerialControl grid with mode "IR"; InitPage turns its edit flag off
            // and LoadActionData fixes its mode to HEX.
            IRControl = new SerialControl("IR",this, ref m_irCfg);
            IRControl.Location = new Point(0, pictureBox2.Location.Y);
            serialControl.Location = new Point(0, pictureBox2.Location.Y);
            IRControl.Size = serialControl.Size;
            gridPanel.Controls.Add(IRControl);
            gridPanel.Controls.Add(serialControl);

            DOControl = new RelayControl("DO");
            relayControl = new RelayControl("Relay");
            DOControl.Location = new Point(0, pictureBox2.Location.Y);
            relayControl.Location = new Point(0, pictureBox2.Location.Y);
            DOControl.Size = serialControl.Size;
            gridPanel.Controls.Add(DOControl);
            gridPanel.Controls.Add(relayControl);

            ethernetControl = new SerialControl("Ethernet", this,ref m_ethernetCfg);
            ethernetControl.NotifyChangeHexAsciiEvent += new ChangeHexAsciiDelegate(setHexAsciiModeEthernet);
            ethernetControl.Location = new Point(0, pictureBox2.Location.Y);
            gridPanel.Controls.Add(ethernetControl);

            // Event wiring differs per grid: only serial and LAN report edit state (editShow) and
            // menu status with the HEX/ASCII change; IR alone opens quick learn; LAN alone asks
            // for test data; DO and relay report only title and category changes.
            serialControl.setTitleEvent += new SerialControl.SetTitleText(SetTitle);
            serialControl.categoryEvent += new SerialControl.IsCategoryChange(IsCategoryChange);
            serialControl.menuStatusEvent += new SerialControl.SetMenuStatus(SettingMenuStatus);
            serialControl.editShow += new SerialControl.SetEditShow(EnablePageControls);

            IRControl.setTitleEvent += new SerialControl.SetTitleText(SetTitle);
            IRControl.menuStatusEvent += new SerialControl.SetMenuStatus(SettingMenuStatus);
            IRControl.categoryEvent += new SerialControl.IsCategoryChange(IsCategoryChange);
            IRControl.showQuickLearnEvent += new SerialControl.ShowQuickLearnControl(ShowQuickLearnControl);
            IRControl.Visible = false;

            DOControl.setTitleEvent += new RelayControl.SetTitleText(SetTitle);
            DOControl.categoryEvent += new RelayControl.IsCategoryChange(IsCategoryChange);

            relayControl.setTitleEvent += new RelayControl.SetTitleText(SetTitle);
            relayControl.categoryEvent += new RelayControl.IsCategoryChange(IsCategoryChange);

            DOControl.Visible = false;
            relayControl.Visible = false;

            ethernetControl.setTitleEvent += new SerialControl.SetTitleText(SetTitle);
            ethernetControl.categoryEvent += new SerialControl.IsCategoryChange(IsCategoryChange);
            ethernetControl.getLANTestDataEvent += new SerialControl.GetLANTestingData(GetLanTestingData);
            ethernetControl.menuStatusEvent += new SerialControl.SetMenuStatus(SettingMenuStatus);
            ethernetControl.editShow += new SerialControl.SetEditShow(EnablePageControls);
            ethernetControl.Visible = false;

            serialControl.Dock = DockStyle.Fill;
            IRControl.Dock = DockStyle.Fill;
            DOControl.Dock = DockStyle.Fill;
            relayControl.Dock = DockStyle.Fill;
            ethernetControl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Copies the ethernet port into the static Port so a LAN test can read it. Nothing happens
        /// before FunctionControlInit has created m_ethernetCfg.
        /// </summary>
        public void GetLanTestingData() 
        {
            if (m_ethernetCfg!=null)
            {
                Port = m_ethernetCfg.port;
            }           
        }
        /// <summary>
        /// Opens the quick-learn overlay only when the IR grid has at least one function row; with
        /// an empty grid nothing happens and the menu stays as it was.
        /// </summary>
        public void ShowQuickLearnControl()
        {
            int size = GetQuickModeTable();
            if (size > 0)
            {
                menuStatusEvent(MainForm.MENUSTATUS.Quick);
                quickLearnControl.Visible = true;
                quickLearnControl.BringToFront();
            }
        }
        /// <summary>
        /// Reinitialises the overlay and hands it the IR function table only when the table has
        /// rows. It returns the row count, which ShowQuickLearnControl uses as its gate.
        /// </summary>
        public int GetQuickModeTable()
        {
            DataTable functionTable = IRControl.GetIRFunctionList();
            if (functionTable.Rows.Count > 0)
            {
                quickLearnControl.ControlInit();
                quickLearnControl.SetFunctionList(functionTable);
            }
            return functionTable.Rows.Count;
        }
        /// <summary>
        /// Grid callback: true restores the Default menu, false sets Disable while a grid blocks
        /// other actions.
        /// </summary>
        public void SettingMenuStatus(bool value)
        {
            if (value)
            {
                menuStatusEvent(MainForm.MENUSTATUS.Default);
            }
            else
            {
                menuStatusEvent(MainForm.MENUSTATUS.Disable);
            }

        }
        /// <summary>
        /// Asks the host to show control index 4. SaveData calls it after writing so the host can
        /// reload its list.
        /// </summary>
        public void RefreshMyData()
        {
            showevent(4);
        }
        /// <summary>
        /// Turns the stored type string into checked boxes and TYPE tokens, checking UART, IR, IO,
        /// RELAY and LAN in that order. The first token found becomes the highlighted, visible tab,
        /// and later ones only get the common colour. Note the renaming: UART becomes "Serial/" and
        /// IO becomes "DO/". TYPE is appended to, so InitControl must have cleared it first.
        /// Example: "IR/LAN" gives TYPE "IR/LAN/", index 1, IR visible and the LAN label in common
        /// colour.
        /// </summary>
        public void SetType(string type)
        {
            bool isFirst = false;
            if (type.Contains("UART"))
            {
                TYPE += "Serial/";
                checkSerial.Checked = true;
                index = 0;
                ChangeToHighlightColor(index);
                ChangeToVisible(index);
                panelCombo.Visible = true;

                isFirst = true;
            }
            if (type.Contains("IR"))
            {
                TYPE += "IR/";
                checkIR.Checked = true;
                if (!isFirst)
                {
                    index = 1;
                    ChangeToHighlightColor(index);
                    ChangeToVisible(index);
                    panelCombo.Visible = true;

                    isFirst = true;
                }
                else
                {
                    ChangeToCommonColor(1);
                }
            }
            if (type.Contains("IO"))
            {
                TYPE += "DO/";
                checkDO.Checked = true;
                if (!isFirst)
                {
                    index = 2;
                    ChangeToHighlightColor(index);
                    ChangeToVisible(index);
                    panelCombo.Visible = true;
                    // This call builds panels only for the tokens collected so far. LoadActionData
                    // ends with ShowSettingsPanel(TYPE) on the full string, so the final panel set
                    // includes every function.
                    ShowSettingsPanel(TYPE);
                    isFirst = true;
                }
                else
                {
                    ChangeToCommonColor(2);
                }

            }
            if (type.Contains("RELAY"))
            {
                TYPE += "RELAY/";
                checkRelay.Checked = true;
                if (!isFirst)
                {
                    index = 3;
                    ChangeToHighlightColor(index);
                    ChangeToVisible(index);
                    ShowSettingsPanel(TYPE);
                    panelCombo.Visible = true;
                    isFirst = true;
                }
                else
                {
                    ChangeToCommonColor(3);
                }

            }
            if (type.Contains("LAN"))
            {
                TYPE += "LAN/";
                checkEthernet.Checked = true;
                if (!isFirst)
                {
                    index = 4;
                    ChangeToHighlightColor(index);
                    ChangeToVisible(index);
                    panelCombo.Visible = true;
                    ShowSettingsPanel(TYPE);

                    isFirst = true;
                }
                else
                {
                    ChangeToCommonColor(4);
                }
            }
        }

        /// <summary>
        /// Entry point each time the editor opens. It records the original key, lays out the
        /// buttons, rebuilds the grids, fills the fields without raising dirty events, parses the
        /// input modes and, for an existing entry, loads types, actions and settings. The ids
        /// arrive as ints and are stored as strings for SaveData.
        /// </summary>
        public void InitPage(bool isCreateNew, string brand, string category, string model, string version, string fwVersion, string type, string input_mode, int mfr_id, int dev_type_id, int model_id, string protocol, string description)
        {
            oriBrand = brand;
            oriBrandId = mfr_id.ToString();
            oriDevType = category;
            oriDevTypeId = dev_type_id.ToString();
            oriModel = model;
            oriModelId = model_id.ToString();
            oriFwVersion = fwVersion;

            // Right-aligns the buttons against Cancel with 5 px gaps. Example: Cancel at X 600
            // with Save As and Save 80 px wide puts Save As at 515 and Save at 430. For a new
            // entry Save As is hidden and Save takes the 515 slot.
            btnSave.Visible = true;
            btnSaveAs.Visible = true;
            btnSaveAs.Location = new Point(btnCancel.Location.X - 5 - btnSaveAs.Width, btnCancel.Location.Y);
            btnSave.Location = new Point(btnSaveAs.Location.X - 5 - btnSave.Width, btnCancel.Location.Y);
            // Detached so that setting textModel.Text below runs neither the input filter nor the
            // dirty check; the handler is attached again as the last step of this method.
            this.textModel.TextChanged -= new System.EventHandler(this.textModel_TextChanged);
            if (isCreateNew)
            {
                btnSaveAs.Visible = false;
                btnSave.Location = new Point(btnCancel.Location.X - 5 - btnSave.Width, btnCancel.Location.Y);
                // A new entry starts from empty models, and the previous page's grids are removed
                // from gridPanel before InitControl adds fresh ones.
                m_doCfg = new DataModel.DoCfgModel();
                m_ethernetCfg = new DataModel.EthernetCfgModel();
                m_irCfg = new DataModel.IrCfgModel();
                m_relayCfg = new DataModel.RelayCfgModel();
                m_serialCfg = new DataModel.SerialCfgModel();
                gridPanel.Controls.Clear();
            }
            // Clears four shared GlobalHelper strings so that values left by a previously edited
            // entry do not carry over.
            GlobalHelper.IRLEARN_VK2100IP = "";
            GlobalHelper.IRTEST_VK2100IP = "";
            GlobalHelper.SERIAL_VK2100IP = "";
            GlobalHelper.ETHERNET_VK2100IP = "";

            isCategoryChange = false;
            this.isCreateNew = isCreateNew;
            //control
            this.comboBrand.SelectedIndexChanged -= new System.EventHandler(comboBrand_SelectedIndexChanged);
            this.comboBrand.Text = brand;
            this.comboBrand.SelectedIndexChanged += new System.EventHandler(comboBrand_SelectedIndexChanged);
            this.comboCategory.SelectedIndexChanged -= new System.EventHandler(comboCategory_SelectedIndexChanged);
            // The category name is looked up again by dev_type_id, so the combo shows the loader's
            // text for that id even if the passed name differs. comboCategory is a DropDownList,
            // so assigning Text selects only an existing item, and SelectedIndex stays -1
            // otherwise.
            if (category == null)
            {
                this.comboCategory.SelectedIndex = 0;
            }
            else
            {
                List<ComboboxItem> list = categoryLoader.getCategoryList();
                foreach (ComboboxItem item in list)
                {
                    if (item.Value.ToString() == dev_type_id.ToString())
                    {
                        category = item.Text;
                        break;
                    }
                }
                this.comboCategory.Text = category;
            }
            // An id the loader does not list gets its own item. Its position is kept in
            // customCategoryIdx so DisposeObjects can remove it later.
            if (this.comboCategory.SelectedIndex == -1)
            {
                customCategoryIdx = this.comboCategory.Items.Add(new ComboboxItem(category, dev_type_id));
                this.comboCategory.SelectedIndex = customCategoryIdx;
            }
            this.comboCategory.SelectedIndexChanged += new System.EventHandler(comboCategory_SelectedIndexChanged);
            this.textModel.Text = model;
            this.textVersion.Text = fwVersion;
            // input_mode holds "serial;ethernet;" as written by GetCtrlTyp, with an empty part
            // meaning ASCII. Example: "HEX;;" splits into three parts and gives serial HEX and
            // ethernet ASCII. ";HEX;" gives ASCII and HEX. A string without ';' sets only the
            // serial mode, and ethernet falls back to ASCII.
            if (input_mode!="")
            {
                if (input_mode.Split(';').Length>1)
                {
                    serialMode = (input_mode.Split(';')[0]==""?"ASCII":input_mode.Split(';')[0]);
                    ethernetMode = (input_mode.Split(';')[1]==""?"ASCII":input_mode.Split(';')[1]);
                }
                else if (input_mode.Split(';').Length == 1)
                {
                    serialMode = input_mode.Split(';')[0];
                    ethernetMode = "ASCII";
                }
                
            }
            else
            {
                serialMode = "ASCII";
                ethernetMode = "ASCII";
            }
            // InitControl replaces all five grids, so the ControlInit calls that follow work on
            // the new instances.
            InitControl();

            this.serialControl.ControlInit();
            this.IRControl.ControlInit();
            this.IRControl.IsEdit = false;
            this.ClearLANSetting();
            this.ethernetControl.ControlInit();
            this.DOControl.ControlInit();
            this.relayControl.ControlInit();
            // Normalises line breaks to CRLF. Existing CRLF pairs are first hidden behind a marker
            // so the LF-to-CRLF pass cannot turn them into CR CR LF. Example: "a\nb\r\nc" becomes
            // "a\r\nb\r\nc".
            this.summary = description.Replace("\r\n", "@+++++@");
            this.summary = this.summary.Replace("\n", "\r\n");
            this.summary = this.summary.Replace("@+++++@", "\r\n");

            this.summary = GlobalHelper.ShowZhuanYiInSummary(summary);
            // The controller selector stays disabled until a tab is highlighted, because
            // ChangeToHighlightColor raises the event again with that tab's value.
            enableSelectControlleEvent(false);
            if (!isCreateNew)
            {
                // Protocol is assigned before SetType because ShowSettingsPanel reads it when LAN
                // comes first. The action key is mfr_devtype_model_version, for example
                // "3_7_12_1", and LoadActionData appends a per-function suffix to it.
                this.brand = brand.Trim();
                this.category = category.Trim();
                this.lastCategory = category;
                this.categoryId = dev_type_id;
                this.model = model.Trim();
                this.fwVersion = fwVersion.Trim();
                //load last type
                Protocol = protocol;
                SetType(type);
                string mfr_dev_model_ID = mfr_id.ToString() + "_" + dev_type_id.ToString() + "_" + model_id.ToString() + "_" + version;
                string query = string.Empty;
                this.LoadActionData(mfr_dev_model_ID);
            }
            this.labelTitle.Text = "";
            // The title grows one character at a time, and the label's width is checked before
            // each character. Once the width passes the limit (310 px, or 450 px when Save As is
            // hidden and there is more room) it appends "..." and stops. This only cuts early if
            // the label's width follows its text.
            int LabelWidth = 310;
            if (!btnSaveAs.Visible)
            {
                LabelWidth = 450;
            }
            string title = brand + " " + category + " " +model;
            SummaryLalTitle = brand + " " + category + " " + model;
            this.labelTitle.Text = "";
            foreach (var item in title)
            {
                int temp = labelTitle.Width;
                if (temp > LabelWidth)
                {
                    labelTitle.Text = labelTitle.Text + "...";
                    break;
                }
                else
                {
                    labelTitle.Text = labelTitle.Text + item.ToString();
                }
            }
            // The tooltip always carries the full, untrimmed-length title, so a title cut with
            // "..." can still be read.
            toolTipEdit.SetToolTip(this.labelTitle, (this.comboBrand.Text.Trim() + " " + this.comboCategory.Text.Trim() + " " + this.textModel.Text.Trim()));
            // Baselines for the input filters and dirty checks. They are taken after the fields
            // are filled, so loading does not count as an edit.
            lastModel = this.textModel.Text;
            lastBrand = this.comboBrand.Text;
            lastCategory = this.comboCategory.Text;
            this.textModel.TextChanged += new System.EventHandler(this.textModel_TextChanged);
        }
        /// <summary>
        /// Resets the page to "nothing enabled": new grids, no current tab, empty TYPE and key, all
        /// boxes cleared, all tabs greyed. It also empties Protocol, so a later ShowSettingsPanel
        /// falls back to TELNET unless InitPage restores a stored protocol after this call.
        /// </summary>
        public void InitControl()
        {
            FunctionControlInit();
            index = -1;
            TYPE = string.Empty;
            isChange = false;

            this.brand = string.Empty;
            this.category = string.Empty;
            this.model = string.Empty;
            this.fwVersion = string.Empty;
            Protocol = string.Empty;
            this.checkSerial.Checked = false;
            this.checkIR.Checked = false;
            this.checkDO.Checked = false;
            this.checkRelay.Checked = false;
            this.checkEthernet.Checked = false;
            this.panelCombo.Visible = false;
            this.serialControl.Visible = false;
            this.IRControl.Visible = false;
            this.DOControl.Visible = false;
            this.relayControl.Visible = false;
            this.ethernetControl.Visible = false;
            ChangeToDisableColor(0);
            ChangeToDisableColor(1);
            ChangeToDisableColor(2);
            ChangeToDisableColor(3);
            ChangeToDisableColor(4);
        }

        /// <summary>
        /// Handler for the ethernet panel's protocol change. It stores the new protocol in the
        /// static Protocol and lets the LAN grid reshape its columns, passing isChange so the grid
        /// knows whether stored LAN settings were loaded.
        /// </summary>
        private void setEthernetProtocol(string protocol)
        {
            Protocol = protocol;
            ethernetControl.ChangeDataGridUI(isChange,Protocol);
        }

        /// <summary>
        /// Recreates every settings panel named in mode from the current static models, dropping
        /// the old panels. It runs again after each load or checkbox change, which is how panels
        /// pick up models that load methods replaced. The switch at the end assumes the panel for
        /// index was built here, so index must name a function whose token is in mode.
        /// </summary>
        public void ShowSettingsPanel(string mode)
        {
            for (int i = settingsPanel.Controls.Count - 1; i >= 0; i--)
            {
                settingsPanel.Controls[i].Dispose();
            }
            settingsPanel.Controls.Clear();
            settingsPanel.Visible = true;

            if (mode.Contains("Serial"))
            {
                m_serialSettingsPanel = new SerialSettingsPanel(ref m_serialCfg,ref m_serialAdvCfg);
                m_serialSettingsPanel.notifyCfgChangeEvent += new ChangeCfgDelegate(setCfgChanged);
                settingsPanel.Controls.Add(m_serialSettingsPanel);
            }
            if (mode.Contains("IR"))
            {
                m_irSettingsPanel = new Database_Generator.SettingsPanel.IrSettingsPanel(ref m_irCfg);
                m_irSettingsPanel.notifyCfgChangeEvent += new ChangeCfgDelegate(setCfgChanged);
                settingsPanel.Controls.Add(m_irSettingsPanel);
            }
            if (mode.Contains("LAN"))
            {
                // An empty Protocol means no stored LAN settings exist, so TELNET on port "23"
                // becomes the starting point shown in the panel.
                List<string> actionList = ethernetControl.getActionList();
                if (Protocol == string.Empty)
                {
                    Protocol = "TELNET";
                    m_ethernetCfg.port = "23";
                }
                m_ethernetPanel = new Database_Generator.SettingsPanel.EthernetSettingsPanel(Protocol,ref m_ethernetCfg, ref actionList,ref m_ethernetAdvCfg);
                m_ethernetPanel.NotifyProtocolChangeEvent += new ChangeEthernetProtocolDelegate(setEthernetProtocol);
                m_ethernetPanel.notifyCfgChangeEvent += new ChangeCfgDelegate(setCfgChanged);
                m_ethernetPanel.GetActionEvent += new GetHttpActionDelegate(GetHttpActionList);
                settingsPanel.Controls.Add(m_ethernetPanel);
                //set Ethernet grid UI for HTTP
                ethernetControl.ChangeDataGridUI(false, Protocol);
            }
            if (mode.Contains("DO"))
            {
                // The DO and relay panels take a CfgModel by ref, and a ref argument must match
                // the parameter type exactly, so the model is first copied into a local typed as
                // CfgModel. The panel still works on the same object as m_doCfg.
                DataModel.CfgModel m_IOCfg = m_doCfg;
                m_doSettingsPanel = new Database_Generator.SettingsPanel.SimpleSettingsPanel(ref m_IOCfg);
                m_doSettingsPanel.notifyCfgChangeEvent += new ChangeCfgDelegate(setCfgChanged);
                settingsPanel.Controls.Add(m_doSettingsPanel);
            }
            if (mode.Contains("RELAY"))
            {
                DataModel.CfgModel relayCfg = m_relayCfg;
                m_relaySettingsPanel = new Database_Generator.SettingsPanel.SimpleSettingsPanel(ref relayCfg);
                m_relaySettingsPanel.notifyCfgChangeEvent += new ChangeCfgDelegate(setCfgChanged);
                settingsPanel.Controls.Add(m_relaySettingsPanel);
            }

            switch (index)
            {
                case 0:
                    m_serialSettingsPanel.BringToFront();
                    serialControl.BringToFront();
                    break;
                case 1:
                    m_irSettingsPanel.BringToFront();
                    IRControl.BringToFront();
                    break;
                case 2:
                    m_doSettingsPanel.BringToFront();
                    DOControl.BringToFront();
                    break;
                case 3:
                    m_relaySettingsPanel.BringToFront();
                    relayControl.BringToFront();
                    break;
                case 4:
                    m_ethernetPanel.BringToFront();
                    ethernetControl.BringToFront();
                    break;
                default:
                    break;
            }
        }
        public void setCfgChanged(bool bChanged)
        {
            bValueChanged = bChanged;
        }

        /// <summary>
        /// Fills the category list from CategoryLoader and the brand list from the distinct
        /// mfr_name values. It runs once on Load; calling it again would add every item a second
        /// time. Brand suggestions come from the list items.
        /// </summary>
        public void LoadComboData()
        {  
            //category
            List<ComboboxItem> list = categoryLoader.getCategoryList();
            foreach (ComboboxItem item in list)
            {
                comboCategory.Items.Add(item);
            }
            //brand
            DataTable dtBrand = AddToMyDataDao.QueryDistinctColumn("mfr_name");
            foreach (DataRow dr in dtBrand.Rows)
            {
                comboBrand.Items.Add(dr["mfr_name"].ToString());
            }
            this.comboBrand.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.comboBrand.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
        /// <summary>
        /// Reads the stored serial settings for a key that already carries the "_08" suffix. Only
        /// the first column of the first row is used. With no row, the model built by
        /// FunctionControlInit stays. An empty advanced-settings string becomes "{}", so
        /// AdvancedCfg.create always receives a JSON object.
        /// </summary>
        public void LoadSerialSettingData(string index)
        {
            DataTable dt = AddToMyDataDao.QueryDeviceCfg(index);
            if (dt.Rows.Count > 0)
            {
                string SerialSet = dt.Rows[0][0].ToString().Trim();
                string[] strvalue = SerialSet.Split(',');
                m_serialCfg = new DataModel.SerialCfgModel();
                m_serialCfg.parse(SerialSet);
            }
            dt = AddToMyDataDao.QueryAdvancedCfg(index);
            if (dt.Rows.Count > 0)
            {
                string SerialSet = dt.Rows[0][0].ToString().Trim();
                if (SerialSet == null || SerialSet.Length == 0)
                {
                    SerialSet = "{}";
                }
                m_serialAdvCfg = Database_Generator.DataModel.AdvancedCfg.create(SerialSet);
            }
        }

        /// <summary>
        /// Returns the first exact match, or 0 when none is found, so a missing value cannot be
        /// told apart from a match at position 0.
        /// </summary>
        public int GetComboIndex(string[] list, string value)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == value)
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the first list entry that occurs anywhere inside value, or 0 when none does.
        /// Example: list {"RS232","RS485"} and value "RS485-2W" gives 1.
        /// </summary>
        public int GetComboTypeIndex(string[] list, string value)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (value.Contains(list[i]))
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// For each checked function, builds the suffixed key with GetTableName, reads its action
        /// rows, converts them for display, loads the grid and then loads that function's stored
        /// settings. IR rows are loaded as stored and the grid is fixed to HEX, while DO and relay
        /// rows are converted by their own controls. ShowSettingsPanel runs last, so every panel
        /// binds to the models the load methods just created.
        /// </summary>
        public void LoadActionData(string index)
        {
            string tableName = string.Empty;
            string mfr_dev_model_ID = string.Empty;
            if (this.checkSerial.Checked)
            {
                mfr_dev_model_ID = GetTableName("UART", index, ref tableName);
                DataTable dt = AddToMyDataDao.QueryAction(tableName, mfr_dev_model_ID);
                // Serial rows are converted using the mode parsed in InitPage, and the grid's mode
                // is set to match, so the converted text and the mode switch agree.
                AnylizeActionCmd(ref dt, serialMode,false);
                this.serialControl.DataGridLoadData(dt);
                this.serialControl.SetMode(serialMode);
                LoadSerialSettingData(mfr_dev_model_ID);    //Load Serial settings page data when there is action.              
            }
            if (this.checkIR.Checked)
            {
                mfr_dev_model_ID = GetTableName("IR", index, ref tableName);
                DataTable dt = AddToMyDataDao.QueryAction(tableName, mfr_dev_model_ID);
                this.IRControl.DataGridLoadData(dt);
                //set ir mode to hex
                this.IRControl.SetMode("HEX");

                LoadIRSettingData(mfr_dev_model_ID);    //Load IR settings page data when there is action.             
            }

            if (this.checkDO.Checked)
            {
                mfr_dev_model_ID = GetTableName("DO", index, ref tableName);
                DataTable dt = AddToMyDataDao.QueryAction(tableName, mfr_dev_model_ID);
                DataTable resultDT = DOControl.AnylizeActionCmd(dt);
                this.DOControl.DataGridLoadData(resultDT);
                LoadDoSettingData(mfr_dev_model_ID);    //Load DO settings page data when there is action.
            }
            if (this.checkRelay.Checked)
            {
                mfr_dev_model_ID = GetTableName("Relay", index, ref tableName);
                DataTable dt = AddToMyDataDao.QueryAction(tableName, mfr_dev_model_ID);
                DataTable resultDT = relayControl.AnylizeActionCmd(dt);
                this.relayControl.DataGridLoadData(resultDT);
                LoadRelaySettingData(mfr_dev_model_ID); //Load Relay settings page data when there is action.              
            }
            if (this.checkEthernet.Checked)
            {
                mfr_dev_model_ID = GetTableName("LAN", index, ref tableName);
                DataTable dt = AddToMyDataDao.QueryAction(tableName, mfr_dev_model_ID);
                // The final true marks the rows as LAN, which enables the HTTP(S) path in
                // AnylizeActionCmd when Protocol is "HTTP(S)".
                AnylizeActionCmd(ref dt, ethernetMode,true);
                this.ethernetControl.DataGridLoadData(dt);
                this.ethernetControl.SetMode(ethernetMode);
                this.ethernetControl.ChangeToFocusColor(this.ethernetControl.Mode);
                LoadLANSettingData(Protocol, mfr_dev_model_ID);    //Load Ethernet settings page data when there is action.               
            }       
            ShowSettingsPanel(TYPE);
        }
        /// <summary>
        /// Like the serial loader, but without advanced settings. The model is replaced only when a
        /// row exists.
        /// </summary>
        public void LoadIRSettingData(string index)
        {
            DataTable dt = AddToMyDataDao.QueryDeviceCfg(index);
            if (dt.Rows.Count > 0)
            {
                string IRSet = dt.Rows[0][0].ToString().Trim();
                m_irCfg = new DataModel.IrCfgModel();
                m_irCfg.parse(IRSet);
            }
        }
        public void LoadDoSettingData(string index)
        {
            DataTable dt = AddToMyDataDao.QueryDeviceCfg(index);
            if (dt.Rows.Count > 0)
            {
                string DOSet = dt.Rows[0][0].ToString().Trim();
                m_doCfg = new DataModel.DoCfgModel();
                m_doCfg.parse(DOSet);
            }
        }
        public void LoadRelaySettingData(string index)
        {
            DataTable dt = AddToMyDataDao.QueryDeviceCfg(index);
            if (dt.Rows.Count > 0)
            {
                string RelaySet = dt.Rows[0][0].ToString().Trim();
                m_relayCfg = new DataModel.RelayCfgModel();
                m_relayCfg.parse(RelaySet);
            }
        }
        /// <summary>
        /// Marks the LAN settings as loaded and parses the stored configuration. Under HTTP(S),
        /// httpProperties is created first, then the stored login and keep-alive action ids are
        /// turned into action names for display; an id with no name keeps whatever name was there.
        /// GetLANCfg performs the reverse lookup when saving. Advanced settings follow the same
        /// "{}" rule as serial.
        /// </summary>
        public void LoadLANSettingData(string protocol,string index)
        {
            isChange = true;
            DataTable dt = AddToMyDataDao.QueryDeviceCfg(index);
            if (dt.Rows.Count > 0)
            {
                string ethernetSet = dt.Rows[0][0].ToString().Trim();
                if (protocol.Equals("HTTP(S)"))
                {
                    if (m_ethernetCfg.httpProperties == null)
                    {
                        m_ethernetCfg.httpProperties = new DataModel.HttpProperties();
                    }
                    m_ethernetCfg.parse(ethernetSet);
                    //Get loginCmd name
                    if (m_ethernetCfg.httpProperties.loginCmdId != "")
                    {
                        string loginCmdName = AddToMyDataDao.QueryActionName(m_ethernetCfg.httpProperties.loginCmdId, AccessHelper.connMy);
                        if (loginCmdName != string.Empty)
                        {
                            m_ethernetCfg.httpProperties.loginCmd = loginCmdName;
                        }                       
                    }
                    //Get keepAliveCmd name
                    if (m_ethernetCfg.httpProperties.keepAliveCmdId != "")
                    {
                        string keepAliveCmdName = AddToMyDataDao.QueryActionName(m_ethernetCfg.httpProperties.keepAliveCmdId, AccessHelper.connMy);
                        if (keepAliveCmdName != string.Empty)
                        {
                            m_ethernetCfg.httpProperties.keepAliveCmd = keepAliveCmdName;
                        }
                    }
                }
                else
                {
                    m_ethernetCfg.parse(ethernetSet);
                }
                setHexAsciiModeEthernet(ethernetMode);
            }
            dt = AddToMyDataDao.QueryAdvancedCfg(index);
            if (dt.Rows.Count > 0)
            {
                string EthernetSet = dt.Rows[0][0].ToString().Trim();
                if (EthernetSet == null || EthernetSet.Length == 0)
                {
                    EthernetSet = "{}";
                }
                m_ethernetAdvCfg = Database_Generator.DataModel.AdvancedCfg.create(EthernetSet);
            }
        }
        /// <summary>
        /// Rebuilds a stored command for display. hexCmd holds text pieces separated by '@', each
        /// '@' being a variable slot. actionCfg holds "width,min~max" pairs, one pair per slot.
        /// actionPar holds one "(...)" or "[...]" group per slot. Both are passed by ref and
        /// trimmed of what was used, so that successive calls from AnylizeActionCmd (uri, param,
        /// header, body) read later groups.
        /// </summary>
        public string AnylizeCfg(string hexCmd, ref string actionCfg, ref string actionPar, string mode)
        {
            string[] actionCmd = hexCmd.Split('@');
            string[] cfgArray = actionCfg.Split(',');
            string[] parArray = actionPar.Split(']');
            string valueStr = string.Empty;
            string parValue = string.Empty;
            string parTemp = string.Empty;
            string valueTemp = string.Empty;
            bool isOrig = false;
            bool isSquare = false;
            bool isBrother = false;
            // All '(' positions are listed first and then all '['; the closing lists are built the
            // same way. Left and right are paired by list position, and the lefts are then sorted
            // by text position with each right reordered alongside, so group i is the i-th group
            // in the string.
            List<int> squareLBracket = GlobalHelper.FindPos(actionPar, '(');  //find '('
            squareLBracket.AddRange(GlobalHelper.FindPos(actionPar, '['));     //find '['

            List<int> squareRBracket = GlobalHelper.FindPos(actionPar, ')');
            squareRBracket.AddRange(GlobalHelper.FindPos(actionPar, ']'));
            List<int> squareLBracketTemp = new List<int>();
            List<int> squareRBracketTemp = new List<int>();
            List<int> squareRBracketUnsort = new List<int>();
            for (int i = 0; i < squareLBracket.Count; i++)
            {
                int offsetPos = squareRBracket[i];
                squareRBracketUnsort.Add(offsetPos);
                squareLBracketTemp.Add(squareLBracket[i]);
            }
            squareLBracketTemp.Sort();//sort
            foreach (int item in squareLBracketTemp)
            {
                int temp = squareLBracket.IndexOf(item);
                squareRBracketTemp.Add(squareRBracketUnsort[temp]);
            }


            bool bPar = true;
            if (actionPar.Length == 0)  //if has no par data,ignore par.
            {
                bPar = false;
            }
            int runTime = 0;
            // No '@' in the command means nothing to rebuild, and the caller receives an empty
            // string.
            List<int> offsetPoints = GlobalHelper.FindPos(hexCmd, '@');
            if (offsetPoints.Count == 0)
            {
                return "";
            }
            // With more slots than cfg pairs, only that many pieces are emitted. Otherwise every
            // piece is emitted. Example: "P0@P1@P2" with one pair gives runTime 1, so only P0 and
            // its group are produced.
            if (offsetPoints.Count > (cfgArray.Length / 2))
            {
                runTime = cfgArray.Length / 2;
            }
            else
            {
                runTime = actionCmd.Length;  // ignore '@'
            }


            string resultCmd = string.Empty;
            int offset = 0;
            for (int walker = 0; walker < runTime; walker++)
            {
                if (!mode.Equals("HEX"))
                {
                    resultCmd += GlobalHelper.HexToASCII(actionCmd[walker]);
                }
                else
                {
                    resultCmd += actionCmd[walker];
                }

                // The last piece has no slot after it, so it gets no value or group.
                if (walker < (actionCmd.Length - 1))
                {
                    if (bPar)
                    {
                        parTemp = actionPar.Substring(squareLBracketTemp[walker] + 1, (squareRBracketTemp[walker] - squareLBracketTemp[walker]) - 1);
                        // A '[' group preceded by '+' is flagged isOrig and later places its own
                        // text before the range. A "(...)" group is copied through unchanged. The
                        // check reads the character before '[', so a '[' group is expected not to
                        // open actionPar.
                        if (actionPar.Substring(squareLBracketTemp[walker], 1).Equals("["))
                        {
                            isBrother = true;
                            isSquare = false;
                            isOrig = false;
                            if (actionPar.Substring(squareLBracketTemp[walker]-1, 1).Equals("+"))
                                isOrig = true; 
                        }
                        else if (actionPar.Substring(squareLBracketTemp[walker], 1).Equals("("))
                        {
                            isSquare = true;
                            isBrother = false; 
                        }                                  
                    }
                    // ASCII mode pads the range with the width from the pair. A plain width n
                    // formats both ends as integers with "D n". A width "i.d" builds a "0…0.0…0"
                    // pattern. Examples: "3,1~100" gives "001-100"; "2.1,0~50" gives "00.0-50.0".
                    // A range of "0~0" gives no value at all.
                    if (mode.Equals("ASCII"))
                    {
                        string[] temp = cfgArray[offset + 1].Split('~');
                        string ZERO = string.Empty;
                        if (cfgArray[offset].IndexOf('.') == -1)
                        {
                            ZERO = "{0:D" + cfgArray[offset] + "}";
                            valueStr = String.Format(ZERO, Convert.ToInt32(temp[0])) + "-" + String.Format(ZERO, Convert.ToInt32(temp[1]));
                        }
                        else
                        {
                            string[] valueLength = cfgArray[offset].Split('.');
                            string intLength = string.Empty;
                            string decLength = string.Empty;
                            int counterTemp = Convert.ToInt32(valueLength[0]);
                            for (int counter = 0; counter < counterTemp; counter++)
                            {
                                intLength += "0";
                            }
                            counterTemp = Convert.ToInt32(valueLength[1]);
                            for (int counter = 0; counter < counterTemp; counter++)
                            {
                                decLength += "0";
                            }
                            ZERO = "{0:" + intLength + "." + decLength + "}";
                            valueStr = String.Format(ZERO, Convert.ToDecimal(temp[0])) + "-" + String.Format(ZERO, Convert.ToDecimal(temp[1]));
                        }
                        if ((!temp[0].Equals("0")) || (!temp[1].Equals("0")))
                        {
                            offset = offset + 2;
                        }
                        else
                        {
                            valueStr = "";
                            offset = offset + 2;
                        }
                    }
                    else
                    {
                        // HEX mode copies the bounds as written, "min-max", but only when neither
                        // bound is "0". Example: "2,0A~FF" gives "0A-FF", while "2,0~FF" gives an
                        // empty value.
                        string[] temp = cfgArray[offset + 1].Split('~');
                        if ((!temp[0].Equals("0")) && (!temp[1].Equals("0")))
                        {
                            valueStr = temp[0] + "-" + temp[1];
                            offset = offset + 2;
                        }
                        else
                        {
                            valueStr = "";
                            offset = offset + 2;
                        }
                    }
                    
                    // Assembles the bracket. With '+': "[par,value]". Without '+': "[value,par]".
                    // An empty part drops it and its comma. "(...)" groups keep only their own
                    // text. With no actionPar at all, the result is "[value]".
                    if (isBrother)
                    {
                        if (isOrig)
                        {
                            if (parTemp.Length != 0)
                            {
                                if (valueStr.Length != 0)
                                {
                                    parValue = "[" + parTemp + "," + valueStr + "]";
                                }
                                else
                                {
                                    parValue = "[" + parTemp + "]";
                                }
                            }
                            else
                            {
                                parValue = "[" + valueStr + "]";
                            }
                        }
                        else
                        {
                            if (parTemp.Length != 0)
                            {
                                if (valueStr.Length != 0)
                                {
                                    parValue = "[" + valueStr + "," + parTemp + "]";
                                }
                                else
                                {
                                    parValue = "[" + parTemp + "]";
                                }
                            }
                            else
                            {
                                parValue = "[" + valueStr + "]";
                            }
                        }

                    }
                    else if (isSquare)
                    {
                        parValue = "(" + parTemp + ")"; 
                    }
                    else
                    {
                        parValue = "[" + valueStr + "]";
                    }
                    resultCmd += parValue;
                }
            }
            // Drops the groups used by this call, plus the one separator character after them.
            // Example: "+[vol]" with one slot loses all 6 characters and becomes empty.
            if (actionPar.Length > 0)
            {
                actionPar = actionPar.Remove(0, squareRBracketTemp[offsetPoints.Count - 1] + 1);
                if (actionPar.Length > 0)
                {
                    actionPar = actionPar.Remove(0, 1);
                }
            }
            // Trims actionCfg only when it has at least twice as many commas as this call used
            // slots. The removal count is the position of comma number slots×2, minus one.
            if (actionCfg.Length > 0)
            {
                List<int> cfgOffset = GlobalHelper.FindPos(actionCfg, ',');
                if (cfgOffset.Count >= offsetPoints.Count * 2)
                {
                    actionCfg = actionCfg.Remove(0, cfgOffset[offsetPoints.Count * 2] - 1);
                }
            }

            return resultCmd;

        }

        /// <summary>
        /// Rewrites the action_cmd column in place for display. In HEX mode only rows with a cfg
        /// value change, and the rest stay raw hex. Otherwise, rows without a cfg value are
        /// converted with HexToASCII, rows with one go through AnylizeCfg, and both are then passed
        /// through ShowZhuanYiInCmd.
        /// </summary>
        public void AnylizeActionCmd(ref DataTable dt, string StringMode,bool bIsLan)
        {
            string actionCfg = string.Empty;
            string actionPar = string.Empty;
            string StrTemp = string.Empty;
            if (!StringMode.Equals("HEX"))
            {
                for (int count = 0; count < dt.Rows.Count; count++)
                {
                    actionCfg = dt.Rows[count]["action_cfg"].ToString();
                    actionPar = dt.Rows[count]["action_param"].ToString();
                    // For HTTP(S) LAN rows, action_cmd holds serialized HTTPConfigData. A part
                    // whose action_name entry contains "*" carries variables and goes through
                    // AnylizeCfg; the others are only converted. The order uri, param, header,
                    // body matters, because each AnylizeCfg call consumes leading groups from the
                    // shared actionCfg and actionPar.
                    if (bIsLan && Protocol == "HTTP(S)")
                    {
                        HTTPConfigData cfg = HTTPConfigData.create(dt.Rows[count]["action_cmd"].ToString());
                        if (!cfg.action_name.uri.Contains("*"))
                        {
                            cfg.action_cmd.command.uri = GlobalHelper.HexToASCII(cfg.action_cmd.command.uri);
                        }
                        else
                        {
                            cfg.action_cmd.command.uri = AnylizeCfg(cfg.action_cmd.command.uri, ref actionCfg, ref actionPar, StringMode);
                        }
                        if (!cfg.action_name.param.Contains("*"))
                        {
                             cfg.action_cmd.command.param = GlobalHelper.HexToASCII(cfg.action_cmd.command.param);
                        }
                        else
                        {
                            cfg.action_cmd.command.param = AnylizeCfg(cfg.action_cmd.command.param, ref actionCfg, ref actionPar, StringMode);
                        }
                        if (!cfg.action_name.header.Contains("*"))
                        {
                            cfg.action_cmd.command.header = GlobalHelper.HexToASCII(cfg.action_cmd.command.header);
                        }
                        else
                        {
                            cfg.action_cmd.command.header = AnylizeCfg(cfg.action_cmd.command.header, ref actionCfg, ref actionPar, StringMode);
                        }

                        if (!cfg.action_name.body.Contains("*"))
                        {
                            cfg.action_cmd.command.body = GlobalHelper.HexToASCII(cfg.action_cmd.command.body);
                        }
                        else
                        {
                            cfg.action_cmd.command.body = AnylizeCfg(cfg.action_cmd.command.body, ref actionCfg, ref actionPar, StringMode);
                        }
                        // ShowZhuanYiInCmd is applied to all four parts unless the content type is
                        // exactly "application/json", in which case the parts are left as
                        // converted. The result is serialized back with the "$http" tag.
                        if (cfg.action_cmd.setting.contenttype != "application/json")
                        {
                            cfg.action_cmd.command.uri = GlobalHelper.ShowZhuanYiInCmd(cfg.action_cmd.command.uri);
                            cfg.action_cmd.command.param = GlobalHelper.ShowZhuanYiInCmd(cfg.action_cmd.command.param);
                            cfg.action_cmd.command.header = GlobalHelper.ShowZhuanYiInCmd(cfg.action_cmd.command.header);
                            cfg.action_cmd.command.body = GlobalHelper.ShowZhuanYiInCmd(cfg.action_cmd.command.body);
                        }
                        StrTemp = cfg.toJsonString("$http");
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(actionCfg))
                        {
                            StrTemp = GlobalHelper.HexToASCII(dt.Rows[count]["action_cmd"].ToString());
                        }
                        else
                        {
                            StrTemp = AnylizeCfg(dt.Rows[count]["action_cmd"].ToString(), ref actionCfg, ref actionPar, StringMode);
                        }
                        StrTemp = GlobalHelper.ShowZhuanYiInCmd(StrTemp);
                    }
                    dt.Rows[count]["action_cmd"] = StrTemp;
                }
            }
            else
            {
                for (int count = 0; count < dt.Rows.Count; count++)
                {
                    actionCfg = dt.Rows[count]["action_cfg"].ToString();
                    actionPar = dt.Rows[count]["action_param"].ToString();
                    if (!string.IsNullOrEmpty(actionCfg))
                    {
                        string temp = AnylizeCfg(dt.Rows[count]["action_cmd"].ToString(), ref actionCfg, ref actionPar, StringMode);
                        dt.Rows[count]["action_cmd"] = temp;
                    }
                }
            }

        }
        /// <summary>
        /// Maps a function name to its action table and key suffix. Example: "UART" with "3_7_12_1"
        /// returns "3_7_12_1_08" and sets T_UARTAction. The names here ("Relay", "DO", "IR",
        /// "UART", "LAN") differ from the TYPE tokens. An unknown name returns the key unchanged
        /// and leaves tableName as it was.
        /// </summary>
        public string GetTableName(string type, string index, ref string tableName)
        {
            switch (type)
            {
                case "Relay":
                    index = index + "_02";
                    tableName = "T_RelayAction";
                    break;
                case "DO":
                    index = index + "_01";
                    tableName = "T_IOAction";
                    break;
                case "IR":
                    index = index + "_04";
                    tableName = "T_IRAction";
                    break;
                case "UART":
                    index = index + "_08";
                    tableName = "T_UARTAction";
                    break;
                case "LAN":
                    index = index + "_16";
                    tableName = "T_LANAction";
                    break;
                default:
                    break;
            }
            return index;
        }
        /// <summary>
        /// Returns true if the dirty flag is set or any checked function's grid reports an edit. A
        /// grid edit sets the flag, so it stays set until Show or Save clears it.
        /// </summary>
        public bool IsEdit()
        {
            if ((this.checkSerial.Checked && this.serialControl.IsDataGridEdit())
                || (this.checkIR.Checked && this.IRControl.IsDataGridEdit())
                || (this.checkDO.Checked && this.DOControl.IsDataGridEdit()) 
                || (this.checkRelay.Checked && this.relayControl.IsDataGridEdit())
                || (this.checkEthernet.Checked && this.ethernetControl.IsDataGridEdit()))
            {
                this.bValueChanged = true;
            }
            return this.bValueChanged;
        }

        /// <summary>
        /// The current tab is validated first, and an invalid or duplicate command keeps the user
        /// on the page. With unsaved changes, a "Cancel" confirmation opens and key shortcuts are
        /// blocked through isFristCancel; without changes the host returns to MyData directly.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || this.IsSameName())
            {
                return;// Mark it temporaly for old logic
            }
            else
            {
                this.SetTitle();
                if (this.IsEdit())
                {
                    isFristCancel = true;
                    this.RemoveFunctionTip(lang.GetString(English_Mapping_Table.SETTING_NOT_SAVED_PROMPT), lang.GetString(English_Mapping_Table.ATTENTION), "Cancel");
                }
                else
                {
                    Show((int)MainForm.ControlIndex.MyData);
                }
            }      
        }

        /// <summary>
        /// Releases the settings panels and grids created for the page and clears the loaded key.
        /// The category selection is reset with its handler detached, so no dirty flag is raised.
        /// The custom category item is removed only after the selection has moved off it.
        /// </summary>
        private void DisposeObjects()
        {
            if (this.m_serialSettingsPanel != null)
            {
                this.m_serialSettingsPanel.Dispose();
            }
            if (this.m_irSettingsPanel != null)
            {
                this.m_irSettingsPanel.Dispose();
            }
            if (this.m_ethernetPanel != null)
            {
                this.m_ethernetPanel.Dispose();
            }
            if (this.m_doSettingsPanel != null)
            {
                this.m_doSettingsPanel.Dispose();
            }
            if (this.m_relaySettingsPanel != null)
            {
                this.m_relaySettingsPanel.Dispose();
            }

            if (this.serialControl != null)
            {
                this.serialControl.Dispose();
            }
            if (this.IRControl != null)
            {
                this.IRControl.Dispose();
            }
            if (this.DOControl != null)
            {
                this.DOControl.Dispose();
            }
            if (this.relayControl != null)
            {
                this.relayControl.Dispose();
            }
            if (this.ethernetControl != null)
            {
                this.ethernetControl.Dispose();
            }
            category = string.Empty;
            brand = string.Empty;
            model = string.Empty;
            fwVersion = string.Empty;

            this.comboCategory.SelectedIndexChanged -= new System.EventHandler(this.comboCategory_SelectedIndexChanged);
            this.comboCategory.SelectedIndex = -1;
            this.comboCategory.SelectedIndexChanged += new System.EventHandler(this.comboCategory_SelectedIndexChanged);
            if (customCategoryIdx != -1)
            {
                this.comboCategory.Items.RemoveAt(customCategoryIdx);
                customCategoryIdx = -1;
            }
        }
        /// <summary>
        /// Forwards the index to the host. Returning to MyData also clears the dirty flag and
        /// disposes the page's controls. The replace dialog calls this through its showevent.
        /// </summary>
        public void Show(int index)
        {
            this.showevent(index);
            if (index == (int)MainForm.ControlIndex.MyData)
            {
                this.bValueChanged = false;
                this.DisposeObjects();
            }
        }
        /// <summary>
        /// Called when the replace dialog closes: it restores the Default menu that
        /// RemoveFunctionTip had disabled and hides the opaque layer.
        /// </summary>
        public void Close()
        {
            this.menuStatusEvent(MainForm.MENUSTATUS.Default);
            this.cmd.HideOpaqueLayer();
        }
        /// <summary>
        /// Each getter serialises the current static model. The model it reads is whichever object
        /// the last load or FunctionControlInit put there.
        /// </summary>
        public string GetSerialCfg()
        {
            string cfgString = m_serialCfg.generate();
            return cfgString;
        }
 
        public string GetIRCfg()
        {
            string cfgString = m_irCfg.generate();
            return cfgString;
        }
        public string GetDOCfg()
        {
            string  cfgString = m_doCfg.generate();
            return cfgString;
        }
        public string GetRelayCfg()
        {
            string cfgString = m_relayCfg.generate();
            return cfgString;
        }
        public List<string> GetHttpActionList()
        {
            return ethernetControl.getActionList();
        }
        /// <summary>
        /// oriCfg is the previously stored configuration that SaveData found on the update path;
        /// other paths pass an empty string. For HTTP(S), the login and keep-alive action names are
        /// turned back into ids, the reverse of LoadLANSettingData. For other protocols
        /// httpProperties is set to null before generating.
        /// </summary>
        public string GetLANCfg(string oriCfg)
        {
            m_ethernetCfg.oriCfg = oriCfg;
            string cfgString = string.Empty;

            // HTTP
            if (Protocol == "HTTP(S)")
            {
                if(m_ethernetCfg.httpProperties!=null)
                {
                    //Get loginCmdId
                    if (m_ethernetCfg.httpProperties.loginCmd != "")
                    {
                        m_ethernetCfg.httpProperties.loginCmdId = AddToMyDataDao.QueryActionIdByName(m_ethernetCfg.httpProperties.loginCmd, AccessHelper.connMy);
                    }
                    //Get keepAliveCmdId
                    if (m_ethernetCfg.httpProperties.keepAliveCmd != "")
                    {
                        m_ethernetCfg.httpProperties.keepAliveCmdId = AddToMyDataDao.QueryActionIdByName(m_ethernetCfg.httpProperties.keepAliveCmd, AccessHelper.connMy);
                    }
                }
                
            }
            else
            {
                m_ethernetCfg.httpProperties = null;
            }

            cfgString = m_ethernetCfg.generate();
            
            return cfgString;
        }
        /// <summary>
        /// Writes the edited entry in one of three ways. isReplace (called from UpdateData after
        /// the device-exists warning) overwrites the existing target. An update of a loaded entry
        /// (not new, not Save As) deletes the old rows first. Otherwise a new version is inserted.
        /// Callers: Save passes (false,false) for a loaded entry and (false,true) for a new one;
        /// Save As passes (false,false) when the key is unchanged and (false,true) when it changed.
        /// </summary>
        public void SaveData(bool isReplace,bool isSaveAs)
        {
            //backup .vkd file
            string backupFile = Program.backUp + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + "_backup.vkd";
            File.Copy(Program.myLibrary, backupFile, false);
            int ioNum = 0;
            int irNum = 0;
            int relayNum = 0;
            int rs232Num = 0;
            string mode = string.Empty;
            string protocol = string.Empty;
            // Collects the type string ("IR/UART/..."), the per-function counts, the
            // "serial;ethernet;" mode string and the LAN protocol from the checkboxes and grids.
            string type = GetCtrlTyp(ref ioNum, ref irNum, ref relayNum, ref rs232Num, ref mode, ref protocol);

            int intmfr_id = 0;
            int intdev_type_id = 0;
            int intmodel_id = 0;
            string mfr_dev_model_ID = string.Empty;
            string result = string.Empty;
            //dataTable summary
            summary = GlobalHelper.AnalyizeZhuanYi(summary);

            string oriCfg = string.Empty;

            //query ID
            intmfr_id = AddToMyDataDao.QueryModelInfoID(comboBrand.Text.Trim(), "mfr_name", "mfr_id", AccessHelper.connMy);
            intdev_type_id = AddToMyDataDao.QueryModelInfoID(comboCategory.Text.Trim(), "dev_type_name", "dev_type_id", AccessHelper.connMy);
            intmodel_id = AddToMyDataDao.QueryModelInfoID(textModel.Text.Trim(), "model_name", "model_id", AccessHelper.connMy);

            string dataSheetSpecID = intmfr_id.ToString() + "_" + intdev_type_id.ToString() + "_" + intmodel_id.ToString();

            bool isUpdate = false;
            // origin ID
            string oriID = string.Empty;
            string oriDataSheetSpecID = string.Empty;
            // The original key is built only when all seven original values are present, meaning
            // the page was opened on an existing entry. Its version part comes from GetVersion on
            // the original names and firmware version.
            if (oriBrandId != string.Empty && oriBrandId != null
                && oriDevTypeId != string.Empty && oriDevTypeId != null
                && oriModelId != string.Empty && oriModelId != null
                && oriBrand != string.Empty && oriBrand != null
                && oriDevType != string.Empty && oriDevType != null
                && oriModel != string.Empty && oriModel != null
                && oriFwVersion != string.Empty && oriFwVersion != null)
            {

                oriID = oriBrandId + "_" + oriDevTypeId + "_" + oriModelId
                    + "_" + AddToMyDataDao.GetVersion(oriBrand, oriDevType, oriModel, oriFwVersion);
                oriDataSheetSpecID = oriBrandId + "_" + oriDevTypeId + "_" + oriModelId;
            }

            if (isReplace)
            {
                // Resolves the target's internal version from its firmware version and falls back
                // to GetVersion when nothing matches. Everything stored under the target key is
                // deleted before it is rewritten.
                string iResult = "";
                iResult = AddToMyDataDao.GetCurVersion(intmfr_id, intdev_type_id, intmodel_id, textVersion.Text.Trim());
                if (iResult == "")
                    iResult = AddToMyDataDao.GetVersion(intmfr_id, intdev_type_id, intmodel_id);

                result = intmfr_id.ToString() + "_" + intdev_type_id.ToString() + "_" + intmodel_id.ToString()
                    + "_" + iResult;
                AddToMyDataDao.DeleteAllAction("RELAY/IO/IR/UART/LAN", result);
                AddToMyDataDao.DeleteCfgTable(result);
                AddToMyDataDao.DeleteDataSheetTable(dataSheetSpecID, textVersion.Text.Trim());

                // When Save As raised the warning, the target's model-info row is updated in
                // place. Otherwise the original entry's model-info row is removed, the target's
                // row is updated, and the original's actions, configuration and data sheet are
                // deleted.
                if (isSaveAsReplaceEvent)
                {
                    AddToMyDataDao.UpdateModelInfo(type, ioNum, irNum, relayNum, rs232Num, "user",
                        DateTime.UtcNow.ToString("yyyyMMdd-HHmmss"), mode, protocol, intmfr_id,
                        intdev_type_id, intmodel_id, textVersion.Text.Trim(), Convert.ToInt32(iResult));
                }
                else
                {
                    iResult = AddToMyDataDao.GetCurVersion(intmfr_id, intdev_type_id, intmodel_id, textVersion.Text.Trim());
                    if (iResult == "")
                        iResult = AddToMyDataDao.GetVersion(intmfr_id, intdev_type_id, intmodel_id);
                    result = intmfr_id.ToString() + "_" + intdev_type_id.ToString() + "_" + intmodel_id.ToString()
                        + "_" + iResult;
                    DataTable dt = new DataTable();
                    AddToMyDataDao.QueryisHaveDevice(oriBrand, Convert.ToInt32(oriDevTypeId), oriModel, oriFwVersion, out dt);
                    AddToMyDataDao.DeleteModelInfoById(oriBrandId, oriDevTypeId, oriModelId, oriFwVersion);

                    AddToMyDataDao.UpdateModelInfo(type, ioNum, irNum, relayNum, rs232Num, "user",
                       DateTime.UtcNow.ToString("yyyyMMdd-HHmmss"), mode, protocol, intmfr_id,
                       intdev_type_id, intmodel_id, textVersion.Text.Trim(), Convert.ToInt32(iResult));

                    if (oriID != string.Empty)
                    {
                        AddToMyDataDao.DeleteAllAction("RELAY/IO/IR/UART/LAN", oriID);
                        AddToMyDataDao.DeleteCfgTable(oriID);
                        AddToMyDataDao.DeleteDataSheetTable(oriDataSheetSpecID, oriFwVersion);

                    }

                }
                isSaveAsReplaceEvent = false;

                // One data-sheet row is written with the next sequence number for this brand,
                // category and model, whichever branch ran above.
                AddToMyDataDao.InsertDataSheetTable(dataSheetSpecID, iResult,
                    textVersion.Text.Trim(), summary, "",
                    AddToMyDataDao.GetDataSheetSequence(dataSheetSpecID, AccessHelper.connMy), AccessHelper.connMy);
            }
            else
            {
                // Update of a loaded entry: its rows are found through the trimmed names kept by
                // InitPage and deleted. The stored LAN configuration is read first into oriCfg so
                // that GetLANCfg receives it. Rows under the original key are also deleted.
                if (!isCreateNew && !isSaveAs)
                {
                    isUpdate = true;
                    int delete_mfr_id = 0;
                    int delete_dev_type_id = 0;
                    int delete_model_id = 0;
                    delete_mfr_id = AddToMyDataDao.QueryModelInfoID(brand, "mfr_name", "mfr_id", AccessHelper.connMy);
                    delete_dev_type_id = AddToMyDataDao.QueryModelInfoID(category, "dev_type_name", "dev_type_id", AccessHelper.connMy);
                    delete_model_id = AddToMyDataDao.QueryModelInfoID(model, "model_name", "model_id", AccessHelper.connMy);
                    string delete_mfr_dev_model_ID = delete_mfr_id.ToString() + "_" + delete_dev_type_id.ToString() + "_" + delete_model_id.ToString()
                        + "_" + AddToMyDataDao.GetVersion(brand, category, model, fwVersion);
                    AddToMyDataDao.DeleteModelInfoById(oriBrandId, oriDevTypeId, oriModelId, oriFwVersion);
                    AddToMyDataDao.DeleteAllAction("RELAY/IO/IR/UART/LAN", delete_mfr_dev_model_ID);
                    DataTable dataCfg = AddToMyDataDao.QueryDeviceCfg(delete_mfr_dev_model_ID + "_16");
                    if (dataCfg.Rows.Count > 0)
                    {
                        string ClearProtocol = string.Empty;   // UNUSED
                        oriCfg = dataCfg.Rows[0][0].ToString().Trim();
                    }
                    AddToMyDataDao.DeleteCfgTable(delete_mfr_dev_model_ID);
                    AddToMyDataDao.DeleteDataSheetTable(delete_mfr_id.ToString() + "_" + delete_dev_type_id.ToString() + "_" + delete_model_id.ToString()
                        , fwVersion);
                    if (oriID != string.Empty)
                    {
                        AddToMyDataDao.DeleteAllAction("RELAY/IO/IR/UART/LAN", oriID);
                        AddToMyDataDao.DeleteCfgTable(oriID);
                        AddToMyDataDao.DeleteDataSheetTable(oriDataSheetSpecID, oriFwVersion);
                    }
                }
                //new data
                string resusltVersion = AddToMyDataDao.GetVersion(intmfr_id, intdev_type_id, intmodel_id);
                result = intmfr_id.ToString() + "_" + intdev_type_id.ToString() + "_" + intmodel_id.ToString()
                   + "_" + resusltVersion;

                AddToMyDataDao.InsertModelInfo(comboBrand.Text.Trim(), intmfr_id, comboCategory.Text.Trim(), intdev_type_id, textModel.Text.Trim(), intmodel_id, type,
                    resusltVersion, ioNum.ToString(), irNum.ToString(), relayNum.ToString(), rs232Num.ToString(), "0", "0", textVersion.Text.Trim(),
                    DateTime.UtcNow.ToString("yyyyMMdd-HHmmss"), mode, protocol, AccessHelper.connMy);

                AddToMyDataDao.InsertDataSheetTable(dataSheetSpecID, resusltVersion,
                                textVersion.Text.Trim(), summary, "",
                                AddToMyDataDao.GetDataSheetSequence(dataSheetSpecID, AccessHelper.connMy), AccessHelper.connMy);
            }

            // Grid rows and configurations are written under the key computed above. The host then
            // reloads, and the backup is removed.
            SaveDeviceData(type, result, oriCfg, isUpdate);
            RefreshMyData();
            File.Delete(backupFile);
        }
        /// <summary>
        /// Saves each function named in the type string under index plus its suffix, the same
        /// suffixes GetTableName reads back. The serial and LAN advanced settings are serialised to
        /// JSON with null fields left out. The matching settings panel must exist, which holds
        /// because checking a function builds its panel. The key is finally passed to
        /// MainForm.sendmsg.
        /// </summary>
        public void SaveDeviceData(string type, string index, string oriCfg, bool bUpdate)
        {
            if (type.Contains("UART"))
            {
                this.serialControl.SaveSerialData(index + "_08", false);
                //Save cfg
                string mfrDevModelID_CtrlType = index + "_08";
                string cfg=GetSerialCfg();
                string advancedCfg = string.Empty;
                if (m_serialSettingsPanel.GetAdvancedCfg() != null)
                {
                    advancedCfg = Newtonsoft.Json.JsonConvert.SerializeObject(m_serialSettingsPanel.GetAdvancedCfg(), new JsonSerializerSettings
                           {
                               NullValueHandling = NullValueHandling.Ignore
                           });
                }
                AddToMyDataDao.EditInsertCfgTable(mfrDevModelID_CtrlType, cfg, advancedCfg);
            }
            if (type.Contains("IR"))
            {
                this.IRControl.SaveIRData(index + "_04");
                string mfrDevModelID_CtrlType = index + "_04";
                string cfg = GetIRCfg();
                AddToMyDataDao.EditInsertCfgTable(mfrDevModelID_CtrlType, cfg, "");
            }
            if (type.Contains("IO"))
            {
                this.DOControl.SaveData(index + "_01");
                string mfrDevModelID_CtrlType = index + "_01";
                string cfg = GetDOCfg();
                AddToMyDataDao.EditInsertCfgTable(mfrDevModelID_CtrlType, cfg, "");
            }
            if (type.Contains("RELAY"))
            {
                this.relayControl.SaveData(index + "_02");
                string mfrDevModelID_CtrlType = index + "_02";
                string cfg = GetRelayCfg();
                AddToMyDataDao.EditInsertCfgTable(mfrDevModelID_CtrlType, cfg, "");
            }
            if (type.Contains("LAN"))
            {
                this.ethernetControl.SaveSerialData(index + "_16", true);
                string mfrDevModelID_CtrlType = index + "_16";
                string cfg = GetLANCfg(oriCfg);
                string advancedCfg = string.Empty;
                if (m_ethernetPanel.GetAdvancedCfg() != null)
                {
                    advancedCfg = Newtonsoft.Json.JsonConvert.SerializeObject(m_ethernetPanel.GetAdvancedCfg(), new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                }
                
                AddToMyDataDao.EditInsertCfgTable(mfrDevModelID_CtrlType, cfg, advancedCfg);
            }
            MainForm.sendmsg = index;
        }
        /// <summary>
        /// A visible auto-test form is disposed first so it cannot run while the entry is written.
        /// Checks run in order: current-tab commands, required fields, at least one function, key
        /// clash. Save As visibility tells a loaded entry from a new one. The page is disposed
        /// after saving; SaveData's refresh already moved the host away.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            //Stop doing auto test command
            if (this.serialControl.m_testCommandForm != null)
            {
                if (this.serialControl.m_testCommandForm.Visible)
                {
                    this.serialControl.m_testCommandForm.Dispose();
                }
            }         

            if (this.IsSerialCmdInvalid() || IsSameName())
            {
                return;// Mark it temporaly for old logic
            }
            else
            {
                if (IsEmpty())
                {
                    return;
                }
                else if (!IsSelectType())
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.SELECT_TYPE),"Attention");//please select one type at least!
                    return;
                }
                else if (IsDeviceAlreadyInMyData())
                {
                    return;
                }
                else
                {
                    if (btnSaveAs.Visible)
                    {
                        this.SaveData(false,false);
                    }
                    else
                    {
                        this.SaveData(false,true);
                    }
                    this.bValueChanged = false;
                    this.DisposeObjects();
                }
            }
        }
        /// <summary>
        /// Rejects a trimmed name of 30 characters or more (29 passes, 30 fails), checking brand,
        /// category and model in that order. It warns and focuses the first field that is too long.
        /// </summary>
        public bool isOutOfLength()
        {
            if (this.comboBrand.Text.Trim().Length >= 30)
            {
                GlobalHelper.ShowWarning("The name length is too long, please input the Brand name again.","Attention");
                this.comboBrand.Focus();
                return true;
            }
            if (this.comboCategory.Text.Trim().Length >= 30)
            {
                GlobalHelper.ShowWarning("The name length is too long, please input the Category name again.","Attention");
                this.comboCategory.Focus();
                return true;
            }
            if (this.textModel.Text.Trim().Length >= 30)
            {
                GlobalHelper.ShowWarning("The name length is too long, please input the Model name again.","Attention");
                this.textModel.Focus();
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when at least one of the five function boxes is checked. The save paths check this
        /// before GetCtrlTyp builds the type string.
        /// </summary>
        public bool IsSelectType()
        {
            if (!this.checkSerial.Checked
                && !this.checkIR.Checked
                && !this.checkDO.Checked
                && !this.checkRelay.Checked
                && !this.checkEthernet.Checked)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the stored type string in the fixed order IR, UART, IO, RELAY, LAN, with each
        /// present function counted as 1. The mode string always has two slots. Example: serial in
        /// HEX with LAN in ASCII gives "UART/LAN" and "HEX;ASCII;"; IR alone gives "IR" and ";;".
        /// The trailing '/' is removed at the end.
        /// </summary>
        public string GetCtrlTyp(ref int ioNum, ref int irNum, ref int relayNum, ref int rs232Num, ref string mode, ref string protocol)
        {
            string type = string.Empty;
            if (this.checkIR.Checked)
            {
                irNum = 1;
                type += "IR/";
            }
            if (this.checkSerial.Checked)
            {
                rs232Num = 1;
                type += "UART/";
                mode = this.serialControl.Mode + ";";
            }
            else
            {
                mode = ";";
            }
            if (this.checkDO.Checked)
            {
                ioNum = 1;
                type += "IO/";
            }
            if (this.checkRelay.Checked)
            {
                relayNum = 1;
                type += "RELAY/";
            }
            if (this.checkEthernet.Checked)
            {
                protocol = Protocol;
                mode = mode + this.ethernetControl.Mode + ";";
                type += "LAN/";
            }
            else
            {
                mode = mode + ";";
            }
            string[] resultArray = type.Split('/');
            if (string.IsNullOrEmpty(resultArray[resultArray.Length - 1]))
            {
                type = type.Remove(type.Length - 1);
            }
            return type;
        }

        /// <summary>
        /// Adds one extended window style bit to the default creation parameters for this control's
        /// window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Builds the device-exists prompt text: "'brand ,category ,model, version' " followed by
        /// two localized messages. Brand, category, model and version come from the fields.
        /// </summary>
        public string GetQueryText()
        {
            string newBrand = this.comboBrand.Text.Trim();
            string newModel = this.textModel.Text.Trim();

            string query = string.Format("'{0} ,{1} ,{2}, {3}' ", newBrand, this.comboCategory.Text.Trim(), newModel, this.textVersion.Text.Trim()) + lang.GetString(English_Mapping_Table.DEVICE_EXIST_LIBRARY)+lang.GetString(English_Mapping_Table.REPLACE_DEVICE_WARNING);
            return query;
        }
        /// <summary>
        /// Refreshes categoryId from the selected category item, then asks the database whether
        /// brand, category, model and version already exist. If so it opens the "DeviceExist"
        /// dialog, records whether Save As triggered it, and returns true so the caller stops. The
        /// overwrite happens later, through the dialog's deviceExistEvent calling UpdateData.
        /// </summary>
        public bool isHaveDevice(bool fromSaveAsReplace)
        {
            if (this.comboCategory.SelectedIndex != -1)
            {
                ComboboxItem DeviceIndex = (ComboboxItem)this.comboCategory.SelectedItem;
                categoryId = Convert.ToInt32(DeviceIndex.Value.ToString());
            }
            DataTable dtResult = new DataTable();
            if(AddToMyDataDao.QueryisHaveDevice(this.comboBrand.Text.Trim(), categoryId, this.textModel.Text.Trim(), this.textVersion.Text.Trim(), out dtResult))
            {
                string query = GetQueryText();
                string title = lang.GetString(English_Mapping_Table.ATTENTION);
                RemoveFunctionTip(query, title, "DeviceExist");
                isSaveAsReplaceEvent = fromSaveAsReplace;
                return true;
            }           
            return false;
        }

        /// <summary>
        /// Confirmation from the device-exists dialog: closes the dialog and saves in replace mode.
        /// </summary>
        public void UpdateData()
        {
            this.menuStatusEvent(MainForm.MENUSTATUS.Default);
            this.cmd.HideOpaqueLayer();
            this.SaveData(true,false);
        }
        /// <summary>
        /// Result of the category-change warning. Accepting keeps the new category as the baseline
        /// and clears the IR edit flag; refusing puts the previous category text back.
        /// </summary>
        public void ChanegIRFunction(bool isChange)
        {
            this.SettingMenuStatus(true);
            if (isChange)
            {
                this.categoryLast = this.comboCategory.Text.Trim();
                this.IRControl.IsEdit = false;
            }
            else
            {
                this.comboCategory.Text = this.categoryLast;
            }
            this.cmd.HideOpaqueLayer();
        }
        /// <summary>
        /// Checks the database only when the key differs from the loaded one, compared without
        /// case, so saving an unchanged entry never reports a clash. For a new entry the loaded key
        /// is empty, so any filled-in key leads to the database check.
        /// </summary>
        public bool IsDeviceAlreadyInMyData()
        {
            return (!brand.ToLower().Equals(comboBrand.Text.ToLower())
                    || !category.ToLower().Equals(comboCategory.Text.ToLower())
                    || !model.ToLower().Equals(textModel.Text.ToLower())
                    || !fwVersion.ToLower().Equals(textVersion.Text.ToLower()))
                && this.isHaveDevice(false);
        }

        private void ComboBrand_Leave(object sender, EventArgs e)
        {
            this.SetTitle();
        }
        /// <summary>
        /// Applies only to a new entry with IR checked and the category changed since categoryLast.
        /// If the IR grid was edited, a warning opens and the dialog's answer decides. If not, the
        /// change is taken at once, and the one-shot flag is set when the IR tab is showing rows.
        /// </summary>
        private void ComboCategory_Leave(object sender, EventArgs e)
        {
            this.SetTitle();
            if (isCreateNew && checkIR.Checked && IRControl.IsEdit && comboCategory.Text.Trim()!=categoryLast)
            {
                isCategoryChange = true;
                RemoveFunctionTip(lang.GetString(English_Mapping_Table.RESET_IR_FUNCTION_WARNING), lang.GetString(English_Mapping_Table.ATTENTION), "Change Category");
            }
            else if (isCreateNew && checkIR.Checked && !IRControl.IsEdit && comboCategory.Text.Trim() != categoryLast)
            {
                if (this.index == 1)
                {
                    if (!IRControl.IsDataGridEmpty())
                    {
                        isCategoryChange = true;
                    }
                }
                categoryLast = comboCategory.Text.Trim();
            }
            else
            {
                isCategoryChange = false;
                categoryLast = comboCategory.Text;
            }
        }
        /// <summary>
        /// Requires brand, model and version, warns on the first empty one and focuses it. Category
        /// is not checked because the DropDownList always holds an item after InitPage.
        /// </summary>
        public bool IsEmpty()
        {
            if (string.IsNullOrEmpty(comboBrand.Text.Trim()))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.SELECT_BRAND), "Attention");//"Please select one Brand at least."
                this.comboBrand.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(textModel.Text.Trim()))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.MODEL_NAME_PROMPT), "Attention");
                this.textModel.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(textVersion.Text.Trim()))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.VERSION_PROMPT), "Attention");
                this.textVersion.Focus();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the truncated title and tooltip from the current fields, using the same width
        /// rule as InitPage, so renames show up when a field loses focus.
        /// </summary>
        public void SetTitle()
        {
            this.labelTitle.Text = "";
            string title = this.comboBrand.Text.Trim() + " " + this.comboCategory.Text.Trim() + " " + this.textModel.Text.Trim();
            SummaryLalTitle = this.comboBrand.Text.Trim() + " " + this.comboCategory.Text.Trim() + " " + this.textModel.Text.Trim();
            int LabelWidth = 310;
            if (!btnSaveAs.Visible)
            {
                LabelWidth = 450;
            }
            foreach (var item in title)
            {
                int temp = this.labelTitle.Width;
                if (temp > LabelWidth)
                {
                    this.labelTitle.Text = this.labelTitle.Text + "...";
                    break;
                }
                else
                    this.labelTitle.Text = this.labelTitle.Text + item.ToString();
            }
            toolTipEdit.SetToolTip(this.labelTitle, (this.comboBrand.Text.Trim() + " " + this.comboCategory.Text.Trim() + " " + this.textModel.Text.Trim()));
        }

        /// <summary>
        /// Tab clicks work only for enabled functions. The current tab is validated first. A
        /// pending category change uses up this click without switching. Clicking the tab already
        /// shown does nothing. Otherwise the old grid is hidden, the new one shown, and its
        /// settings panel and grid are brought to the front.
        /// </summary>
        private void Serial_Click(object sender, EventArgs e)
        {
            if (TYPE.Contains("Serial"))
            {
                this.labelSerial.Focus();
                if (this.IsSerialCmdInvalid() || IsSameName())
                {
                    return;// Mark it temporaly for old logic
                }
                else
                {
                    this.SetTitle();
                    if (this.IsCategoryChange())
                    {

                    }
                    else if (index == 0)
                        return;
                    else
                    {
                        ChangeToCommonColor(index);
                        ChangeToHide(index);
                        index = 0;
                        ChangeToHighlightColor(index);
                        ChangeToVisible(index);
                        panelCombo.Visible = true;
                        m_serialSettingsPanel.BringToFront();
                        serialControl.BringToFront();
                    }
                }
            }
        }
        private void IR_Click(object sender, EventArgs e)
        {
            if (TYPE.Contains("IR"))
            {
                this.labelIR.Focus();
                if (this.IsSerialCmdInvalid() || IsSameName())
                {
                    return;// Mark it temporaly for old logic
                }
                else
                {
                    this.SetTitle();
                    if (this.IsCategoryChange())
                    {
                       
                    }
                    else if (index == 1)
                        return;
                    else
                    {
                        ChangeToCommonColor(index);
                        ChangeToHide(index);
                        index = 1;
                        ChangeToHighlightColor(index);
                        ChangeToVisible(index);
                        panelCombo.Visible = true;
                        m_irSettingsPanel.BringToFront();
                        IRControl.BringToFront();
                    }
                }
            }
        }
        private void DO_Click(object sender, EventArgs e)
        {
            if (TYPE.Contains("DO"))
            {
                this.labelDO.Focus();
                if (this.IsSerialCmdInvalid() || IsSameName())
                {
                    return;// Mark it temporaly for old logic
                }
                else
                {
                    this.SetTitle();
                    if (this.IsCategoryChange())
                    {
                        
                    }
                    else if (index == 2)
                        return;
                    else
                    {
                        ChangeToCommonColor(index);
                        ChangeToHide(index);
                        index = 2;
                        ChangeToHighlightColor(index);
                        // The DO grid's combo box is prepared before the grid becomes visible and
                        // reset right after.
                        this.DOControl.GetComboBox();
                        ChangeToVisible(index);
                        this.DOControl.ResetComboBox();
                        panelCombo.Visible = true;
                        m_doSettingsPanel.BringToFront();
                        DOControl.BringToFront();
                    }
                }
            }
        }
        private void Relay_Click(object sender, EventArgs e)
        {
            if (TYPE.Contains("RELAY"))
            {
                this.labelRelay.Focus();
                if (this.IsSerialCmdInvalid() || IsSameName())
                {
                    return;// Mark it temporaly for old logic
                }
                else
                {
                    this.SetTitle();
                    if (this.IsCategoryChange())
                    {
                       
                    }
                    else if (index == 3)
                        return;
                    else
                    {
                        ChangeToCommonColor(index);
                        ChangeToHide(index);
                        index = 3;
                        ChangeToHighlightColor(index);
                        ChangeToVisible(index);
                        this.relayControl.ResetComboBox();
                        panelCombo.Visible = true;
                        m_relaySettingsPanel.BringToFront();
                        relayControl.BringToFront();
                    }
                }
            }
        }
        /// <summary>
        /// Gives a tab the focus image and dark text, and tells the host whether controller
        /// selection applies: enabled for serial, IR and LAN, disabled for DO and relay.
        /// </summary>
        public void ChangeToHighlightColor(int index)
        {
            switch (index)
            { 
                case 0:
                    this.labelSerial.Image = global::Database_Generator.Properties.Resources.tab_focus;
                    this.labelSerial.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelSerial.Cursor = System.Windows.Forms.Cursors.Hand;
                    enableSelectControlleEvent(true);
                    break;
                case 1:
                    this.labelIR.Image = global::Database_Generator.Properties.Resources.tab_focus;
                    this.labelIR.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelIR.Cursor = System.Windows.Forms.Cursors.Hand;
                    enableSelectControlleEvent(true);
                    break;
                case 2:
                    this.labelDO.Image = global::Database_Generator.Properties.Resources.tab_focus;
                    this.labelDO.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelDO.Cursor = System.Windows.Forms.Cursors.Hand;
                    enableSelectControlleEvent(false);
                    break;
                case 3:
                    this.labelRelay.Image = global::Database_Generator.Properties.Resources.tab_focus;
                    this.labelRelay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelRelay.Cursor = System.Windows.Forms.Cursors.Hand;
                    enableSelectControlleEvent(false);
                    break;
                case 4:
                    this.labelEthernet.Image = global::Database_Generator.Properties.Resources.tab_focus;
                    this.labelEthernet.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelEthernet.Cursor = System.Windows.Forms.Cursors.Hand;
                    enableSelectControlleEvent(true);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Active but not current: the common tab image with the same dark text and hand cursor.
        /// </summary>
        public void ChangeToCommonColor(int index)
        {
            switch (index)
            {
                case 0:
                    this.labelSerial.Image = global::Database_Generator.Properties.Resources.tab_active;
                    this.labelSerial.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelSerial.Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
                case 1:
                    this.labelIR.Image = global::Database_Generator.Properties.Resources.tab_active;
                    this.labelIR.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelIR.Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
                case 2:
                    this.labelDO.Image = global::Database_Generator.Properties.Resources.tab_active;
                    this.labelDO.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelDO.Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
                case 3:
                    this.labelRelay.Image = global::Database_Generator.Properties.Resources.tab_active;
                    this.labelRelay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelRelay.Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
                case 4:
                    this.labelEthernet.Image = global::Database_Generator.Properties.Resources.tab_active;
                    this.labelEthernet.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.labelEthernet.Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Disabled look for a function that is not checked: grey text (153,153,153), disable image
        /// and default cursor.
        /// </summary>
        public void ChangeToDisableColor(int index)
        {
            switch (index)
            {
                case 0:
                    this.labelSerial.Image = global::Database_Generator.Properties.Resources.tab_disable;
                    this.labelSerial.ForeColor = System.Drawing.Color.FromArgb(153,153,153);
                    this.labelSerial.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case 1:
                    this.labelIR.Image = global::Database_Generator.Properties.Resources.tab_disable;
                    this.labelIR.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    this.labelIR.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case 2:
                    this.labelDO.Image = global::Database_Generator.Properties.Resources.tab_disable;
                    this.labelDO.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    this.labelDO.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case 3:
                    this.labelRelay.Image = global::Database_Generator.Properties.Resources.tab_disable;
                    this.labelRelay.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    this.labelRelay.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case 4:
                    this.labelEthernet.Image = global::Database_Generator.Properties.Resources.tab_disable;
                    this.labelEthernet.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    this.labelEthernet.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Hides a single grid by tab number. Unknown numbers, including -1, are ignored.
        /// </summary>
        public void ChangeToHide(int index)
        {
            switch (index)
            {
                case 0:
                    this.serialControl.Visible = false;
                    break;
                case 1:
                    this.IRControl.Visible = false;
                    break;
                case 2:
                    this.DOControl.Visible = false;
                    break;
                case 3:
                    this.relayControl.Visible = false;
                    break;
                case 4:
                    this.ethernetControl.Visible = false;
                    break;
                default:
                    break;
            }
        }
        public void ChangeToVisible(int index)
        {
            switch (index)
            {
                case 0:
                    serialControl.Visible = true;
                    break;
                case 1:
                    IRControl.Visible = true;
                    break;
                case 2:
                    DOControl.Visible = true;
                    break;
                case 3:
                    relayControl.Visible = true;
                    break;
                case 4:
                    ethernetControl.Visible = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shared confirmation dialog. The menu is disabled and the opaque layer shown; the
        /// dialog's events are wired only on the first call. The mode is matched by substring, and
        /// "Cancel" is checked first, so a text containing it always gets the cancel layout.
        /// </summary>
        public void RemoveFunctionTip(string text, string titleText, string mode)
        {
            this.menuStatusEvent(MainForm.MENUSTATUS.Disable);
            this.cmd.ShowOpaqueLayer(this, 200, this.Width, this.Height, GlobalHelper.showControl.replaceControl);
            if (!isCreateEvent)
            {
                this.cmd.m_OpaqueLayer.replaceCtrl.closeEvent += new ReplaceDeviceControl.CloseWindow(Close);
                this.cmd.m_OpaqueLayer.replaceCtrl.showevent += new ReplaceDeviceControl.ShowControl(Show);
                this.cmd.m_OpaqueLayer.replaceCtrl.deviceExistEvent += new ReplaceDeviceControl.DeviceExist(UpdateData);
                this.cmd.m_OpaqueLayer.replaceCtrl.removeEvent += new ReplaceDeviceControl.FunctionRemove(FunctionRemove);
                this.cmd.m_OpaqueLayer.replaceCtrl.changeActionEvent += new ReplaceDeviceControl.ChangeIRFunction(ChanegIRFunction);
                isCreateEvent = true;
            }

            if (mode.Contains("Cancel"))
            {
                this.cmd.m_OpaqueLayer.replaceCtrl.SetAttentionCancelMode();
            }
            else if (mode.Contains("DeviceExist"))
            {
                this.cmd.m_OpaqueLayer.replaceCtrl.SetWarningMode();
            }
            else if (mode.Contains("Remove"))
            {
                this.cmd.m_OpaqueLayer.replaceCtrl.SetAttentionRemoveMode();
            }
            else if(mode.Contains("Change Category"))
            {
                this.cmd.m_OpaqueLayer.replaceCtrl.SetChangeCategoryMode();
            }
            this.cmd.m_OpaqueLayer.replaceCtrl.SetTitelText(titleText);
            this.cmd.m_OpaqueLayer.replaceCtrl.SetText(text);
            this.cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();
        }
        /// <summary>
        /// Carries out disabling the function stored in type: clears its grid, removes its TYPE
        /// token, hides and greys its tab. If it was the current tab, the first remaining function
        /// becomes current. With no function left, the combo and settings areas are hidden and
        /// index keeps its old value. Finally the current tab's panel is brought forward.
        /// </summary>
        public void CheckboxUnchecked()
        {
            int num = -1;
            if (type.Contains("Serial"))
            {
                this.serialControl.ControlInit();
                TYPE = TYPE.Replace("Serial/", "");
                num = 0;
            }
            else if (type.Contains("IR"))
            {
                this.IRControl.ControlInit();
                TYPE = TYPE.Replace("IR/", "");
                IRControl.IsEdit = false;
                num = 1;
            }
            else if (type.Contains("DO"))
            {
                TYPE = TYPE.Replace("DO/", "");
                this.DOControl.ControlInit();
                this.DOControl.HiddenComboBox();
                num = 2;
            }
            else if (type.Contains("RELAY"))
            {
                TYPE = TYPE.Replace("RELAY/", "");
                this.relayControl.ControlInit();
                this.relayControl.HiddenComboBox();
                if (!this.checkDO.Checked && !this.checkSerial.Checked && !this.checkIR.Checked && !this.checkEthernet.Checked)
                {
                    this.panelCombo.Visible = false;
                }
                num = 3;
            }
            else if (type.Contains("LAN"))
            {
                this.ClearLANSetting();
                this.ethernetControl.ControlInit();
                TYPE = TYPE.Replace("LAN/", "");
                if (!this.checkIR.Checked && !this.checkSerial.Checked && !this.checkDO.Checked && !this.checkRelay.Checked)
                {
                    this.panelCombo.Visible = false;
                }
                num = 4;
            }
            if (!checkSerial.Checked && !checkIR.Checked && !checkEthernet.Checked && !checkDO.Checked && !checkRelay.Checked)
            {
                panelCombo.Visible = false;
                this.settingsPanel.Visible = false;
            }

            ChangeToHide(num);
            ChangeToDisableColor(num);
            if (this.index == num)
            {
                this._ShowFunctionControl();
            }

            if (string.IsNullOrEmpty(TYPE))
            {
                enableSelectControlleEvent(false);
            }


            switch (this.index)
            {
                case 0:
                    this.m_serialSettingsPanel.BringToFront();
                    break;
                case 1:
                    this.m_irSettingsPanel.BringToFront();
                    break;
                case 2:
                    this.m_doSettingsPanel.BringToFront();
                    break;
                case 3:
                    this.m_relaySettingsPanel.BringToFront();
                    break;
                case 4:
                    this.m_ethernetPanel.BringToFront();
                    break;
            }
        }
        public void ClearLANSetting()
        {
        }
        /// <summary>
        /// Dialog answer for disabling a function that still has rows. Confirming removes it.
        /// Refusing re-checks its box, and since TYPE still holds the token the tab stays usable.
        /// Setting Checked from code raises no Click, so the handler does not run again.
        /// </summary>
        public void FunctionRemove(bool isRemove)
        {
            if (isRemove)
            {
                CheckboxUnchecked();
            }
            else
            {
                if (type.Contains("Serial"))
                {
                    checkSerial.Checked = true;
                }
                else if (type.Contains("IR"))
                {
                    checkIR.Checked = true;
                }
                else if (type.Contains("DO"))
                {
                    checkDO.Checked = true;
                }
                else if (type.Contains("RELAY"))
                {
                    checkRelay.Checked = true;
                }
                else if (type.Contains("LAN"))
                {
                    checkEthernet.Checked = true;
                }
            }
            this.menuStatusEvent(MainForm.MENUSTATUS.Default);
            this.cmd.HideOpaqueLayer();
        }
        /// <summary>
        /// Only when exactly one function is checked, which means the one just enabled was the
        /// first, does it become the current tab. With more than one, the current tab stays and the
        /// new tab only gets the common colour.
        /// </summary>
        public void ShowFunctionControl(int value)
        {
            int num = 0;
            if (checkSerial.Checked)
            {
                num++;
            }
            if (checkIR.Checked)
            {
                num++;
            }
            if (checkDO.Checked)
            {
                num++;
            }
            if (checkRelay.Checked)
            {
                num++;
            }
            if (checkEthernet.Checked)
            {
                num++;
            }


            if (num == 1)
            {
                index = value;
                ChangeToHighlightColor(index);
                ChangeToVisible(index);
                if (value == 0)
                {
                    this.panelCombo.Visible = true;
                }
                if (value == 1)
                {
                    this.panelCombo.Visible = true;
                }
                if (value == 2)
                {
                    this.panelCombo.Visible = true;
                }
                if (value == 3)
                {
                    this.panelCombo.Visible = true;
                }
                if (value == 4)
                {
                    this.panelCombo.Visible = true;
                }

            }
        }
        /// <summary>
        /// Picks the first checked function in the order serial, IR, DO, relay, LAN as the current
        /// tab. It does nothing when none is checked.
        /// </summary>
        public void _ShowFunctionControl()
        {
            if (checkSerial.Checked || checkIR.Checked || checkDO.Checked || checkRelay.Checked || checkEthernet.Checked)
            {
                int index = 0;
                if (this.checkSerial.Checked)
                {
                    this.panelCombo.Visible = true;
                    index = 0;
                }
                else if (this.checkIR.Checked)
                {
                    this.panelCombo.Visible = true;
                    index = 1;
                }
                else if (this.checkDO.Checked)
                {
                    this.panelCombo.Visible = true;
                    index = 2;
                }
                else if (this.checkRelay.Checked)
                {
                    this.panelCombo.Visible = true;
                    index = 3;
                }
                else if (this.checkEthernet.Checked)
                {
                    this.panelCombo.Visible = true;
                    index = 4;
                }

                this.index = index;
                ChangeToHighlightColor(index);
                ChangeToVisible(index);
            }
        }
        public void ShowRemoveMessage(string text)
        {
            string title = lang.GetString(English_Mapping_Table.ATTENTION);
            RemoveFunctionTip(text , title, "Remove");
        }
        /// <summary>
        /// Click fires after the box has toggled. When checked, the token is added and the panels
        /// rebuilt. When cleared with rows present, a confirmation opens and FunctionRemove
        /// finishes the job. When cleared while empty, the function is removed at once along with
        /// its settings panel. Either way the page becomes dirty.
        /// </summary>
        private void CheckSerial_Click(object sender, EventArgs e)
        {
            if (checkSerial.Checked)
            {
                this.TYPE += "Serial/";
                ChangeToCommonColor(0);
                ShowFunctionControl(0);
                ShowSettingsPanel(TYPE);
            }
            if (!checkSerial.Checked && !serialControl.IsDataGridEmpty())
            {
                type = "Serial";
                this.ShowRemoveMessage(lang.GetString(English_Mapping_Table.REMOVE_SERIAL_FUNCTION_WARNING));
            }
            else if (!checkSerial.Checked)
            {
                type = "Serial";
                this.CheckboxUnchecked(); 
                this.settingsPanel.Controls.Remove(this.m_serialSettingsPanel);
            }
            this.bValueChanged = true;
        }

        private void CheckIR_Click(object sender, EventArgs e)
        {
            // For a new entry, enabling IR records the current category as the baseline for the IR
            // category-change check.
            if (isCreateNew && checkIR.Checked)
            {
                categoryLast = comboCategory.Text.Trim();
            }
            if (checkIR.Checked)
            {
                this.TYPE += "IR/";
                ChangeToCommonColor(1);
                ShowFunctionControl(1);
                ShowSettingsPanel(TYPE);
            }
            if (!checkIR.Checked && !IRControl.IsDataGridEmpty())
            {
                type = "IR";
                this.ShowRemoveMessage(lang.GetString(English_Mapping_Table.REMOVE_IR_FUNCTION_WARNING));
            }
            else if (!checkIR.Checked)
            {
                type = "IR";
                this.CheckboxUnchecked();
                this.settingsPanel.Controls.Remove(this.m_irSettingsPanel);
            }
            this.bValueChanged = true;
        }
        public void LoadDefaultAction()
        {
        }
        private void CheckDO_Click(object sender, EventArgs e)
        {
            if (this.checkDO.Checked)
            {
                this.TYPE += "DO/";
                ChangeToCommonColor(2);
                ShowFunctionControl(2);
                ShowSettingsPanel(TYPE);
            }
            if (!this.checkDO.Checked && !this.DOControl.IsDataGridEmpty())
            {
                type = "DO";
                this.ShowRemoveMessage(lang.GetString(English_Mapping_Table.REMOVE_DO_FUNCTION_WARING));
            }
            else if (!checkDO.Checked)
            {
                type = "DO";
                this.CheckboxUnchecked();
                this.settingsPanel.Controls.Remove(this.m_doSettingsPanel);
            }
            this.bValueChanged = true;
        }
        private void CheckRelay_Click(object sender, EventArgs e)
        {
            if (this.checkRelay.Checked)
            {
                this.TYPE += "RELAY/";
                ChangeToCommonColor(3);
                ShowFunctionControl(3);
                ShowSettingsPanel(TYPE);
            }
            if (!checkRelay.Checked && !relayControl.IsDataGridEmpty())
            {
                type = "RELAY";
                this.ShowRemoveMessage(lang.GetString(English_Mapping_Table.REMOVE_RELAY_FUNCTION_WARING));
            }
            else if (!checkRelay.Checked)
            {
                type = "RELAY";
                this.CheckboxUnchecked();
                this.settingsPanel.Controls.Remove(this.m_relaySettingsPanel);
            }
            this.bValueChanged = true;
        }

        private void Repeat_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Underscore, dot, semicolon and double quote pass straight through. Any other single
        /// character must be a letter, digit, backspace, whitespace, parenthesis or hyphen, or it
        /// is rejected with a warning. Example: '#' is refused. The dirty flag is set even for a
        /// refused key.
        /// </summary>
        private void Version_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '_' || e.KeyChar == '.' || e.KeyChar == ';' || e.KeyChar == '"' || e.KeyChar == '"')
            {
                return;
            }
            string pattern = @"^[0-9A-Za-z\b\s()-]*$";
            Match match = Regex.Match(e.KeyChar.ToString(), pattern);
            if (!match.Success)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INVALID_CHAR_WARNING),"Attention");
                e.Handled = true;
            }
            bValueChanged = true;
        }

        /// <summary>
        /// Asks only the current tab's grid whether two rows share a name; with no current tab (-1)
        /// the answer is false.
        /// </summary>
        public bool IsSameName()
        {
            bool isNameSame = false;
            if (index == 0)
            {
                if (serialControl.IsSameName(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 1)
            {
                if (IRControl.IsSameName(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 2)
            {
                if (DOControl.IsSameName(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 3)
            {
                if (relayControl.IsSameName(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 4)
            {
                if (ethernetControl.IsSameName(false))
                {
                    isNameSame = true;
                }
            }
            return isNameSame;
        }

        /// <summary>
        /// Focus entering any editor first re-validates the current tab's commands and names. A
        /// pending category change is then consumed.
        /// </summary>
        private void CheckSerial_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void CheckIR_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            this.IsSameName();
        }

        private void ComboCategory_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void TextBoxModel_Enter(object sender, EventArgs e)
        {
            this.SetTitle();
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.isCategoryChange)
            {
                this.isCategoryChange = false;
            }
        }

        private void TextBoxVersion_Enter(object sender, EventArgs e)
        {
            this.SetTitle();
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.isCategoryChange)
            {
                this.isCategoryChange = false;
            }
        }

        private void ComboBrand_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            // When a pending category change was consumed here, comboBrand is hidden and shown
            // again.
            if (this.IsCategoryChange())
            {
                this.comboBrand.Visible = false;
                this.comboBrand.Visible = true;
            }
        }

        private void Repeat_Enter(object sender, EventArgs e)
        {

            if (IsSameName())
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void DataBit_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void StopBit_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void Parity_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void FlowControl_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        private void comboType_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (IsSameName())
            {
                
            }
        }

        private void Baud_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }
        private void CheckDO_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {

            }
        }

        private void CheckRelay_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {

            }
        }
        /// <summary>
        /// Reads and clears the one-shot flag, so each category change blocks at most one action.
        /// </summary>
        public bool IsCategoryChange()
        {
            if (this.isCategoryChange)
            {
                this.isCategoryChange = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Forwards to the current tab's grid. DO and relay use Delete rather than DeleteRange.
        /// </summary>
        public void Duplicate()
        {
            if (this.index == 0)
            {
                this.serialControl.DuplicateRange();
            }
            else if (this.index == 1)
            {
                this.IRControl.DuplicateRange();
            }
            else if (this.index == 2)
            {
                this.DOControl.DuplicateRange();
            }
            else if (this.index == 3)
            {
                this.relayControl.DuplicateRange();
            }
            else if (this.index == 4)
            {
                this.ethernetControl.DuplicateRange();
            }
        }
        public void Delete()
        {
            if (this.index == 0)
            {
                this.serialControl.DeleteRange();
            }
            else if (this.index == 1)
            {
                this.IRControl.DeleteRange();
            }
            else if (this.index == 2)
            {
                this.DOControl.Delete();
            }
            else if (this.index == 3)
            {
                this.relayControl.Delete();
            }
            else if (this.index == 4)
            {
                this.ethernetControl.DeleteRange();
            }
        }
        /// <summary>
        /// Copy and paste of actions exist only for the serial and LAN grids; other tabs ignore the
        /// request.
        /// </summary>
        public void PasteAction() {
            if (this.index == 0)
            {
                this.serialControl.PasteAction();
            }
            else if (this.index == 4)
            {
                this.ethernetControl.PasteAction();
            }
        }
        public void CopyAction() 
        {
            if (this.index == 0)
            {
                this.serialControl.CopyToClipboard();
            }
            else if(this.index == 4){
                this.ethernetControl.CopyToClipboard();
            }
        }

        /// <summary>
        /// e must be a ScriptListEventArgs, or the cast throws. Scripts go into the current tab's
        /// advanced settings, serial or LAN only. A clashing name gets "-Copy" appended until it is
        /// unique; for example "Init" becomes "Init-Copy-Copy" when both names exist. Past 70
        /// characters the loop warns and returns, and scripts already added stay.
        /// </summary>
        public void AddCopiedScript(object sender,EventArgs e) 
        {
            ScriptListEventArgs args = (ScriptListEventArgs)e;
            List<ScriptModel> modelList = args.scriptList;

            Database_Generator.DataModel.AdvancedCfg advCfg;
            if (this.index == 0)
            {
                advCfg = m_serialAdvCfg;
            }
            else  if (this.index == 4)
            {
                advCfg = m_ethernetAdvCfg;
            }
            else
            {
                return;
            }

            if (advCfg.scriptList == null)
            {
                advCfg.scriptList = new List<ScriptModel>();
            }

            foreach (ScriptModel item in modelList)
            {
                ScriptModel newItem = new ScriptModel(item);
                bool isScriptNameExisted = advCfg.IsScripNameExists(item.name);
                if (isScriptNameExisted)
                {
                    string tmpValue = item.name;
                    while(isScriptNameExisted){
                        tmpValue += "-Copy";
                        if (tmpValue.Length > 70)
                        {
                            GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME), "Attention");
                            return;
                        }
                        isScriptNameExisted = advCfg.IsScripNameExists(tmpValue);
                    }
                    newItem.name = tmpValue;
                }
                advCfg.scriptList.Add(newItem);
             
            }

            GlobalHelper.ShowMessageBox("One or more scripts have been copied to Listen.");
        }

        /// <summary>
        /// Asks the current tab's grid to check its commands. DO and relay take no argument, while
        /// the other grids receive false. Any report makes the result true, and callers then stay
        /// on the page.
        /// </summary>
        public bool IsSerialCmdInvalid()
        {
            bool isNameSame = false;
            if (index == 0)
            {
                if (serialControl.TurnToInvalidCmd(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 4)
            {
                if (ethernetControl.TurnToInvalidCmd(false))
                {
                    isNameSame = true;
                }
            }
            else if (index == 2)
            {
                if (DOControl.TurnToInvalidCmd())
                {
                    isNameSame = true;
                }
            }
            else if (index == 3)
            {
                if (relayControl.TurnToInvalidCmd())
                {
                    isNameSame = true;
                }
            }
            else if (index == 1)
            {
                if (IRControl.TurnToInvalidCmd(false))
                {
                    isNameSame = true;
                }
            }
            return isNameSame;
        }

        /// <summary>
        /// Entering Save or Cancel uses up a pending category change, so it does not block the next
        /// tab click.
        /// </summary>
        private void Save_Enter(object sender, EventArgs e)
        {
            this.IsCategoryChange();
        }

        private void Cancel_Enter(object sender, EventArgs e)
        {
            this.IsCategoryChange();
        }

        /// <summary>
        /// Re-applies text in the current language to this page and each child view. The null
        /// checks cover the time before Load creates the overlays and before InitPage creates the
        /// grids.
        /// </summary>
        public void TranslateUI()
        {
            this.TranslateUIMultiLanguage();
            if (serialControl != null)
            {
                serialControl.TranslateUI();
            }
            if (IRControl != null)
            {
                IRControl.TranslateUI();
            }
            if (DOControl != null)
            {
                DOControl.TranslateUI();
            }
            if (relayControl != null)
            {
                relayControl.TranslateUI();
            }
            if (ethernetControl != null)
            {
                ethernetControl.TranslateUI();
            }
            if (quickLearnControl != null)
            {
                quickLearnControl.TranslateUI();
            }
            if (summaryControl != null)
            {
                summaryControl.TranslateUI();
            }
        }

        private void CheckEthernet_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        /// <summary>
        /// Same flow as CheckSerial_Click for LAN. ShowSettingsPanel also creates the default
        /// TELNET settings when no protocol is set yet.
        /// </summary>
        private void CheckEthernet_Click(object sender, EventArgs e)
        {
            if (this.checkEthernet.Checked)
            {
                this.TYPE += "LAN/";
                ChangeToCommonColor(4);
                ShowFunctionControl(4);
                ShowSettingsPanel(TYPE);
            }
            if (!checkEthernet.Checked && !ethernetControl.IsDataGridEmpty())
            {
                type = "LAN";
                this.ShowRemoveMessage(lang.GetString(English_Mapping_Table.REMOVE_ETHERNET_FUNCTION_WARNING));
            }
            else if (!checkEthernet.Checked)
            {
                type = "LAN";
                this.CheckboxUnchecked();
                this.settingsPanel.Controls.Remove(this.m_ethernetPanel);
            }
            this.bValueChanged = true;
        }

        private void labelEthernet_Click(object sender, EventArgs e)
        {
            if (TYPE.Contains("LAN"))
            {
                this.labelEthernet.Focus();
                if (this.IsSerialCmdInvalid() || IsSameName())
                {
                    return;// Mark it temporaly for old logic
                }
                else
                {
                    this.SetTitle();
                    if (this.IsCategoryChange())
                    {
                        
                    }
                    else if (index == 4)
                        return;
                    else
                    {
                        ChangeToCommonColor(index);
                        ChangeToHide(index);
                        index = 4;
                        ChangeToHighlightColor(index);
                        ChangeToVisible(index);
                        panelCombo.Visible = true;
                        // Controller selection is turned off when the protocol is ONVIF and on for
                        // every other protocol.
                        this.m_ethernetPanel.BringToFront();
                        if (Protocol == "ONVIF")
                        {
                            enableSelectControlleEvent(false);
                        }
                        else
                        {
                            enableSelectControlleEvent(true);
                        }
                        ethernetControl.BringToFront();
                    }
                }
            }
        }

        private void comboProtocol_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.IsCategoryChange())
            {
                
            }
        }

        public void SetLANCombo(bool isUseDefault)
        {
        }

        private void comboProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ethernetControl.Visible)
            {
            }
        }

        /// <summary>
        /// Static accessors for the HEX/ASCII modes. The setters are also subscribed to the grids'
        /// NotifyChangeHexAsciiEvent, and the values persist across pages until InitPage parses a
        /// new input_mode.
        /// </summary>
        public static void setHexAsciiModeSerial(string Mode)
        {
            serialMode = Mode;
        }
        public static string getHexAsciiModeSerial()
        {
            return serialMode;
        }
        public static void setHexAsciiModeEthernet(string Mode)
        {
            ethernetMode = Mode;
        }
        public static string getHexAsciiModeEthernet()
        {
            return ethernetMode;
        }

        private void textPort_Enter(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
                return;
            if (this.isCategoryChange)
            {
                this.isCategoryChange = false;
            }
        }

        /// <summary>
        /// Accepts exactly one digit or backspace per key; any other character is rejected with a
        /// warning.
        /// </summary>
        private void textPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            string pattern = @"^[0-9\b]$";
            Match match = Regex.Match(e.KeyChar.ToString(), pattern);
            if (!match.Success)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NUMBER_WARNING), "Attention");//"Can only input number."
                e.Handled = true;
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
            {
                return;
            }
            else
            {
                if (IsEmpty())
                {
                    return;
                }
                else if (!IsSelectType())
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.SELECT_TYPE), "Attention");//please select one type at least!
                    return;
                }
                else if ((brand.Equals(comboBrand.Text)) && (category.Equals(comboCategory.Text)) && (model.Equals(textModel.Text)) && (fwVersion.Equals(textVersion.Text)))
                {
                    SaveData(false,false);
                }
                else if (this.isHaveDevice(true))
                {
                    return;
                }
                else
                {
                    SaveData(false,true);
                    this.DisposeObjects();
                }
            }
        }

        /// <summary>
        /// Opens the summary overlay on top, with the menu disabled. The untruncated title and the
        /// current text are passed in, and the overlay's change notice is routed to setCfgChanged
        /// so summary edits count as unsaved.
        /// </summary>
        private void btnSummary_Click(object sender, EventArgs e)
        {
            if (this.IsSerialCmdInvalid() || IsSameName())//IsSerialCmdInvalid Mark it temporaly for old logic
            {
                return;
            }
            else
            {
                this.menuStatusEvent(MainForm.MENUSTATUS.Disable);
                summaryControl.notifyCfgChangeEvent -= new ChangeCfgDelegate(this.setCfgChanged);
                summaryControl.notifyCfgChangeEvent += new ChangeCfgDelegate(this.setCfgChanged);
                this.summaryControl.Visible = true;
                this.summaryControl.SetTitle(SummaryLalTitle);
                this.summaryControl.SetText(this.summary);
                this.summaryControl.BringToFront();
                this.summaryControl.SetFocus();
            }
        }
        /// <summary>
        /// Fixed labels in the current language. labelTitle gets the "add new device" text here,
        /// and InitPage later replaces it with the entry's title.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            this.labelTitle.Text = lang.GetString(English_Mapping_Table.ADD_NEW_DEVICE);
            this.btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            this.btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            this.label11.Text = lang.GetString(English_Mapping_Table.GENERAL);
            this.label10.Text = lang.GetString(English_Mapping_Table.FUNCTION_LIST);
            this.label2.Text = lang.GetString(English_Mapping_Table.BRAND);
            this.label3.Text = lang.GetString(English_Mapping_Table.CATEGORY);
            this.label4.Text = lang.GetString(English_Mapping_Table.MODEL);
            this.label5.Text = lang.GetString(English_Mapping_Table.VERSION);
            this.btnSummary.Text = lang.GetString(English_Mapping_Table.HISTORY);
            this.label15.Text = lang.GetString(English_Mapping_Table.TYPE);
            this.btnSaveAs.Text = lang.GetString(English_Mapping_Table.SAVE_AS);
            this.label12.Text = lang.GetString(English_Mapping_Table.SETTINGS);
        }

        /// <summary>
        /// Opens the scan dialog for the current tab. Serial uses the RS232 view only when the
        /// duplex mode is "rs232" and flow control is "n", and RS485 otherwise. IR has its own
        /// view. LAN maps the protocol to a view; WEBSOCKET matches without case, and any unlisted
        /// protocol falls back to TCP.
        /// </summary>
        public void SearchControll()
        {
            if (index == 0)
            {
                using (ScanController dialog = new ScanController())
                {
                    dialog.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                    if (m_serialCfg.duplexMode.Equals("rs232") && m_serialCfg.flowControl.Equals("n"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.RS232;
                    }
                    else
                    {
                        dialog.PortMode = ScanController.ShowPortMode.RS485;
                    }
                    dialog.ShowDialog();
                }

            }
            if (index == 1)
            {
                 using (ScanController dialog = new ScanController())
                {
                    dialog.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                    dialog.PortMode = ScanController.ShowPortMode.IRSELECT;
                    dialog.ShowDialog();
                }
            }
            else if (index == 4)
            {
                 using (ScanController dialog = new ScanController())
                {
                    dialog.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                    if (Protocol.Equals("TELNET"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.TELNET;
                    }
                    else if (Protocol.Equals("PJLINK"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.PJLINK;
                    }
                    else if (Protocol.Equals("ONVIF"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.ONVIF;
                    }
                    else if (Protocol.Equals("UDP"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.UDP;
                    }
                    else if (Protocol.Equals("HTTP(S)"))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.HTTP;
                    }
                    else if (Protocol.Equals("WEBSOCKET",StringComparison.OrdinalIgnoreCase))
                    {
                        dialog.PortMode = ScanController.ShowPortMode.WEBSOCKET;
                    }
                    else
                    {
                        dialog.PortMode = ScanController.ShowPortMode.TCP;
                    }
                    dialog.ShowDialog();
                }
            }
        }
        /// <summary>
        /// The handler detaches itself while it may rewrite Text, to avoid running again. Deleting
        /// characters leaves a substring of the old text and skips the filter. Otherwise the
        /// character just before the caret goes through InputFilter. Example: "AB" becomes "AB#"
        /// with caret 3; if '#' is refused the text returns to "AB" with caret 2. The dirty flag is
        /// set only when the old text was non-empty.
        /// </summary>
        private void textModel_TextChanged(object sender, EventArgs e)
        {
            this.textModel.TextChanged -= new System.EventHandler(this.textModel_TextChanged);

            if (!lastModel.Contains(textModel.Text))
            {

                int pos = textModel.SelectionStart;
                string strChanged = pos == 0 ? string.Empty : textModel.Text.Substring(pos - 1, 1);
                if (pos > 0 && !GlobalHelper.InputFilter(strChanged))
                {
                    this.textModel.Text = lastModel;
                    this.textModel.SelectionStart = pos - 1;
                }
            }
            if (!(lastModel == string.Empty) && !(lastModel.Equals(textModel.Text)))
            {
                bValueChanged = true;
            }
            lastModel = this.textModel.Text;
            this.textModel.TextChanged += new System.EventHandler(this.textModel_TextChanged);

        }

        /// <summary>
        /// TextUpdate fires on user typing. The filter works as for the model box, but any
        /// difference from the last text marks the page dirty, with no empty-text exception.
        /// </summary>
        private void comboBrand_TextUpdate(object sender, EventArgs e)
        {
            if (!lastBrand.Contains(comboBrand.Text))
            {

                int pos = comboBrand.SelectionStart;
                if (pos == 0)
                    return;
                string strChanged = comboBrand.Text.Substring(pos - 1, 1);
                if (!GlobalHelper.InputFilter(strChanged))
                {
                    this.comboBrand.Text = lastBrand;
                    this.comboBrand.SelectionStart = pos - 1;
                }
            }
            if (!(lastBrand.Equals(comboBrand.Text)))
            {
                bValueChanged = true;
            }
            lastBrand = this.comboBrand.Text;
        }

        /// <summary>
        /// Same character filter for the category text, but it only updates the baseline and never
        /// marks the page dirty; dirtiness comes from SelectedIndexChanged.
        /// </summary>
        private void comboCategory_TextUpdate(object sender, EventArgs e)
        {
            if (!lastCategory.Contains(comboCategory.Text))
            {
                int pos = comboCategory.SelectionStart;
                if (pos == 0)
                    return;
                string strChanged = comboCategory.Text.Substring(pos - 1, 1);
                if (!GlobalHelper.InputFilter(strChanged))
                {
                    this.comboCategory.Text = lastCategory;
                    this.comboCategory.SelectionStart = pos - 1;
                }
            }
            lastCategory = this.comboCategory.Text;
        }
        /// <summary>
        /// A new category counts as an edit only if a previous category existed and the text
        /// differs, so the first selection after the baseline is cleared does not raise the flag.
        /// </summary>
        private void comboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(lastCategory == string.Empty) && !(lastCategory.Equals(comboCategory.Text)))
            {
                bValueChanged = true;
            }
            lastCategory = this.comboCategory.Text;
        }

        /// <summary>
        /// Every selection change marks the page dirty, which is why InitPage detaches this handler
        /// while it assigns the loaded brand.
        /// </summary>
        private void comboBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            bValueChanged = true; ;
        }
        /// <summary>
        /// Writes C# source lines through ImportDataLog: a dictionary named EditFormUI plus one Add
        /// per control, recording name, size, location, font size and bold. It covers the control's
        /// direct children and those of panelTitle and panelCombo.
        /// </summary>
        public void GetInMainUI() 
        {
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> EditFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getEditFormUI()"); 
            ImportDataLog.WriteCS("{");
            foreach (Control dg in this.Controls)
            {
                ImportDataLog.WriteCS("EditFormUI.Add(\"" +dg.Name 
                    + "\",new SetFormProperty(new System.Drawing.Size(" + dg.Size.Width + "," + dg.Size.Height 
                    + "),new System.Drawing.Point(" + dg.Location.X + "," + dg.Location.Y 
                    + ")," + dg.Font.Size + "," + dg.Font.Bold + "));");
            }
            foreach (Control dg in this.panelTitle.Controls)
            {
                ImportDataLog.WriteCS("EditFormUI.Add(\"" + dg.Name
                    + "\",new SetFormProperty(new System.Drawing.Size(" + dg.Size.Width + "," + dg.Size.Height
                    + "),new System.Drawing.Point(" + dg.Location.X + "," + dg.Location.Y
                    + ")," + dg.Font.Size + "," + dg.Font.Bold + "));");
            }
            foreach (Control dg in this.panelCombo.Controls)
            {
                ImportDataLog.WriteCS("EditFormUI.Add(\"" + dg.Name
                    + "\",new SetFormProperty(new System.Drawing.Size(" + dg.Size.Width + "," + dg.Size.Height
                    + "),new System.Drawing.Point(" + dg.Location.X + "," + dg.Location.Y
                    + ")," + dg.Font.Size + "," + dg.Font.Bold + "));");
            }
            ImportDataLog.WriteCS("}"); 
        }
        /// <summary>
        /// Scales child controls for the current DPI first, then forces the separators back to 1
        /// px. Each tab label is moved so its bottom sits 3 px below the top of pictureBox2.
        /// Example: line at Y 100 and label height 30 gives label Y 73, bottom 103.
        /// </summary>
        private void GetOutMainUI() 
        {
            DpiScaleUtils.AdjustChildCompDpi(this);

            pictureBox2.Height = 1;
            pictureBox3.Height = 1;
            pictureBox4.Height = 1;
            verticalSeperator.Width = 1;

            labelSerial.Location = new Point(labelSerial.Location.X, pictureBox2.Location.Y - labelSerial.Height + 3);
            labelIR.Location = new Point(labelIR.Location.X, pictureBox2.Location.Y - labelIR.Height + 3);
            labelDO.Location = new Point(labelDO.Location.X, pictureBox2.Location.Y - labelDO.Height + 3);
            labelRelay.Location = new Point(labelRelay.Location.X, pictureBox2.Location.Y - labelRelay.Height + 3);
            labelEthernet.Location = new Point(labelEthernet.Location.X, pictureBox2.Location.Y - labelEthernet.Height + 3);

            
        }
        /// <summary>
        /// Replaces the static model whose type equals the object's exact runtime type; a subclass
        /// would match none of the checks. The cast goes through object.
        /// </summary>
        private void _child_NotifyParentEvent(Database_Generator.DataModel.CfgModel cfgModel)
        {
            if (cfgModel.GetType() == typeof(Database_Generator.DataModel.SerialCfgModel))
            {
                m_serialCfg = (Database_Generator.DataModel.SerialCfgModel)(object)cfgModel;
            }
            if (cfgModel.GetType() == typeof(Database_Generator.DataModel.IrCfgModel))
            {
                m_irCfg = (Database_Generator.DataModel.IrCfgModel)(object)cfgModel;
            }
            if (cfgModel.GetType() == typeof(Database_Generator.DataModel.DoCfgModel))
            {
                m_doCfg = (Database_Generator.DataModel.DoCfgModel)(object)cfgModel;
            }
            if (cfgModel.GetType() == typeof(Database_Generator.DataModel.RelayCfgModel))
            {
                m_relayCfg = (Database_Generator.DataModel.RelayCfgModel)(object)cfgModel;
            }
            if (cfgModel.GetType() == typeof(Database_Generator.DataModel.EthernetCfgModel))//notify editCtrl cfgModel changes
            {
                m_ethernetCfg = (Database_Generator.DataModel.EthernetCfgModel)(object)cfgModel;
            }
        }

        /// <summary>
        /// Turns the page's navigation on or off as a whole: buttons, function boxes and tab
        /// labels. The serial and LAN grids call it through editShow to lock the page.
        /// </summary>
        public void EnablePageControls(bool enabled)
        {
            this.btnSave.Enabled = enabled;
            this.btnSaveAs.Enabled = enabled;
            this.btnCancel.Enabled = enabled;
            this.btnSummary.Enabled = enabled;
            this.checkSerial.Enabled = enabled;
            this.checkIR.Enabled = enabled;
            this.checkDO.Enabled = enabled;
            this.checkRelay.Enabled = enabled;
            this.checkEthernet.Enabled = enabled;
            this.labelSerial.Enabled = enabled;
            this.labelIR.Enabled = enabled;
            this.labelDO.Enabled = enabled;
            this.labelRelay.Enabled = enabled;
            this.labelEthernet.Enabled = enabled;
        }

        /// <summary>
        /// Returning true marks the key as handled, so while the Cancel confirmation is pending no
        /// shortcut reaches the page or its children.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (isFristCancel == true)
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
   
        }

        private void btnShowPanel_Click(object sender, EventArgs e)
        {
            if (leftPanel.Visible)
            {
                this.leftPanel.Visible = false;
            }
            else
            {
                this.leftPanel.Visible = true;
            }
        }

        /// <summary>
        /// Toggles the left panel and swaps the button image: the "show" image while the panel is
        /// hidden and the "hide" image while it is visible.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (leftPanel.Visible)
            {
                this.btnShow.BackgroundImage = global::Database_Generator.Properties.Resources.btn_DBG_Black_show;
                this.leftPanel.Visible = false;
            }
            else
            {
                this.leftPanel.Visible = true;
                this.btnShow.BackgroundImage = global::Database_Generator.Properties.Resources.btn_DBG_Black_hide;
            }
        }
    }
}
