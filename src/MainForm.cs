/*
 * Runs the main window of the database tool. It swaps five page controls inside one panel: own
 * library, vendor library, another opened library, device editor and preferences. The string field
 * pageID records which page is showing, and HideControl and VisibleControl both read it, so pageID
 * must change between those two calls. Menu items are set per page by methods that first re-enable
 * everything and then switch items off. Opening another library decrypts the chosen file into the
 * one shared path Program.library, opens it through AccessHelper, checks its schema version and
 * records it in three recent-library slots (Program.Library_1..3 and menu items other1..3). Child
 * controls raise events back here to change pages, lock the menu or check names, and a confirmed
 * close shuts every connection and deletes the decrypted copy.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.Helper;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Database_Generator
{

    /*
     * 1、FileName:MainForm
     * 2、Content:Software main interface
     * 
     * 
     * 
     */
    public partial class MainForm : Form
    {
        #region +Declaration
        /// <summary>
        /// Alpha value passed to cmd.ShowOpaqueLayer when the welcome layer is drawn over the
        /// own-library control at startup.
        /// </summary>
        private int alpha = 200;
        /// <summary>
        /// Slot number (1, 2 or 3) of the recent-library item whose file is shown on the
        /// other-library page. The recent-library click handlers compare it with their own slot and
        /// skip reloading what is already open.
        /// </summary>
        private int libraryIndex;
        /// <summary>
        /// Number of recent-library slots in use, from 0 to 3. SwitchLibrary reads it to decide
        /// which slots shift when one is removed, and then lowers it by one.
        /// </summary>
        private int libCount;
        private string pageID = String.Empty;
        public string prePage = String.Empty;
        public OpaqueCommand cmd = new OpaqueCommand();
        public OpaqueCommand _cmd = new OpaqueCommand();
        private Language lang = new Language();
        /// <summary>
        /// Short names, without the localized library word, of the libraries that first filled the
        /// three recent slots. Nothing reads them: TranslateUIMultiLanguage rebuilds the slot
        /// captions from the slot paths.
        /// </summary>
        public string Library1 = String.Empty;
        public string Library2 = String.Empty;
        public string Library3 = String.Empty;
        /// <summary>
        /// Fill counter for the recent list. It starts at 1 and rises once for each newly opened
        /// file that is not already listed: 1 fills slot 3, 2 fills slot 2, 3 fills slot 1, and
        /// from 4 on UpdateLibrary shifts the slots. SwitchLibrary lowers it when a slot is
        /// dropped.
        /// </summary>
        int count = 1;

        public string PageID
        {
            get
            {
                return this.pageID;
            }
            set
            {
                this.pageID = value;
            }
        }
        #region The function of using c # to invoke C + +, may be useful
        /// <summary>
        /// Managed layout of the Win32 COPYDATASTRUCT sent with WM_COPYDATA. lpData is marshalled
        /// as an ANSI string, which is why sendMsg measures its size with Encoding.Default.
        /// </summary>
        public struct CopyDataStruct
        {
            public IntPtr dwData;       //Used to send a value of 32-bit
            public int cbData;          //Size characters (including the empty character) lpData is pointing to a character string
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;       //Sent character string  
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINTAPI
        {
            public int x;
            public int y;
        }
        /// <summary>
        /// Mirrors the Win32 MINMAXINFO block that a WM_GETMINMAXINFO message points at. The field
        /// order must stay as it is, because WndProc reads and writes the structure by position
        /// through the marshaller.
        /// </summary>
        public struct MINMAXINFO
        {
            public POINTAPI ptReserved;
            public POINTAPI ptMaxSize;
            public POINTAPI ptMaxPosition;
            public POINTAPI ptMinTrackSize;
            public POINTAPI ptMaxTrackSize;
        }
        #endregion
        #endregion

        #region +Construct function
        public MainForm()
        {
            InitializeComponent();
            float dpiX;
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = graphics.DpiX;
            }

            // Fixed scale factors for the two common Windows text sizes: 120 dpi against the 96
            // dpi baseline gives 1.25, and 144 dpi gives 1.50. Program.DPI then divides every font
            // size set in MainForm_Load and GetOutMainUI, for example 9.5 / 1.25 = 7.6 points.
            if (dpiX == 120.0)
            {
                Program.DPI = 1.25;
            }
            else if (dpiX == 144.0)
            {
                Program.DPI = 1.50;
            }
            else
            {
                // Any other dpi value takes its ratio from DpiScaleUtils, so only 120 and 144 are
                // matched exactly here.
                Program.DPI = DpiScaleUtils.ScaleRatioX;
            }
        }
        #endregion

        #region +Functions

        //Disable / Enable the main interface menu 
        public void EnableOrDisableMenu(bool value)
        {
            this.menuStrip.Enabled = value;//value true : enable ;value false : disable
        }
        public void EnableOrDisableMenuEdit(bool value)
        {
            this.duplicateToolStripMenuItem.Enabled = value;
            this.deleteToolStripMenuItem.Enabled = value;
        }

        //Update list of imported library
        public void UpdateLibrary(string library, string name)
        {
            // Pushes a new library onto the top of a full recent list: slot 2 moves to 3, slot 1
            // moves to 2, and the new file enters slot 1, so the oldest entry is dropped. With A,
            // B and C in slots 1 to 3, opening D leaves D, A, B. Only paths and captions move
            // here; the Library1..3 name fields keep their values.
            libCount = 3;
            Program.Library_3 = Program.Library_2;
            Program.Library_2 = Program.Library_1;
            Program.Library_1 = library;
            other3ToolStripMenuItem.Text = other2ToolStripMenuItem.Text;
            other2ToolStripMenuItem.Text = other1ToolStripMenuItem.Text;
            other1ToolStripMenuItem.Text = name;
            libraryIndex = 1;
        }

        //open library from Open in file menu
        public void OpenLibrary()
        {
            // Lets the user pick an encrypted .vkd file and decrypts it into the single working
            // copy at Program.library. It then checks the schema version, shows the file on the
            // other-library page and records it in the recent list. Every early return before
            // LoadOtherLibrary leaves the previous page showing.
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "vkd file|*.vkd";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                AccessHelper.CloseOther();//First locate the file with the existing open library handle
                //get fileName
                string fileName = sfd.FileName;
                // Stops here, after a warning, when the chosen file is the one already shown on
                // the other-library page, or is the own or vendor library.
                if (IsOpenUsingLibrary(fileName)) return;
                // Only one decrypted working copy exists at a time, so the previous copy is
                // removed before the new file is decrypted onto the same path.
                if (System.IO.File.Exists(Program.library)) { System.IO.File.Delete(Program.library); }
                int dbOther;
                try
                {
                    EncryDecryFile.decryFile(fileName, Program.library);

                    // Opens the decrypted copy on the "other" connection. If opening fails, the method
                    // returns without changing the page or the recent list.
                    if (!AccessHelper.OpenOther(Program.library)) { return; }
                    dbOther = AddToMyDataDao.GetDBVersion(AccessHelper.connOther);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                    AccessHelper.CloseOther();
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INVALID_VKD), "Attention");
                    return;
                }
                // Compares the file's schema with Program.DB_Version. A newer schema is refused,
                // and the copy is closed and deleted. An older one may be converted, and an equal
                // one goes straight on to loading.
                if (dbOther > Program.DB_Version)
                {  //prompt: need upgrade software
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UPGRADE_QUATATO_SOFTWARE_PROMPT), "Attention");
                    AccessHelper.CloseOther();
                    System.IO.File.Delete(Program.library);
                    return;
                }
                else if (dbOther < Program.DB_Version)
                {
                    MessageControl messageControl = new MessageControl();
                    messageControl.MessageInfo = lang.GetString(English_Mapping_Table.DB_CONVERSION_PROMPT);//need conversion prompt
                    messageControl.TitleInfo = lang.GetString(English_Mapping_Table.ATTENTION);
                    messageControl.ShowMode = MessageControl.DialogButtons.OKCancel;
                    if (messageControl.ShowDialog() == DialogResult.OK)
                    {
                        AccessHelper.CloseOther();
                        // The flag is cleared before the conversion thread starts. The thread
                        // converts from the file's version up to Program.DB_Version, using the
                        // original encrypted path.
                        Program.isConvertOK = false;
                        bool converted = false;
                        System.Threading.Thread vendorLibraryThread = new System.Threading.Thread(() => converted = DatabaseConvert.ConvertDB(dbOther, Program.DB_Version, "Other Database", sfd.FileName));//need database conversion in here
                        vendorLibraryThread.IsBackground = true;
                        vendorLibraryThread.Start();
                        // ShowDialog blocks this method until the waiting dialog closes, so the
                        // loading code below runs only after that.
                        WaitingControl m = new WaitingControl();
                        m.MessageInfo = lang.GetString(English_Mapping_Table.LIBRARY_UPDATED);
                        m.TitleInfo = lang.GetString(English_Mapping_Table.ATTENTION);
                        m.ShowDialog();
                        vendorLibraryThread.Join();
                        if (!converted)
                        {
                            System.IO.File.Delete(Program.library);
                            GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.CONVERT_DB_FAILED), "Attention");
                            return;
                        }
                    }
                    else
                    {
                        // Declining the conversion discards the decrypted copy and leaves the
                        // current page unchanged.
                        AccessHelper.CloseOther();
                        System.IO.File.Delete(Program.library);
                        return;
                    }
                }

                // _LibraryPath keeps the user's encrypted source path, which IsOpenUsingLibrary
                // and IsReplaceOpeningLibrary compare against. LibraryPath points at the decrypted
                // working copy.
                otherLibraryControl._LibraryPath = fileName;
                otherLibraryControl.LibraryPath = Program.library;
                string name = GetShortLibraryName(fileName);
                otherLibraryControl.LibName = name;
                // The caption for the page title and the menu item adds a space and the localized
                // word for library to the short name.
                name = name + " " + lang.GetString(English_Mapping_Table.LIBRARY);
                LoadOtherLibrary(otherLibraryControl.LibraryPath, name);

                // A file already in one of the three slots is shown but not added again, and count
                // does not change for it.
                if (Program.Library_1 != fileName && Program.Library_2 != fileName && Program.Library_3 != fileName)
                {
                    //大于等于4的情况
                    switch (count % 3)
                    {
                        // The first three distinct files fill the slots from the bottom up: count
                        // 1 fills slot 3 (libCount 1), count 2 fills slot 2 (libCount 2), and
                        // count 3 fills slot 1 (libCount 3). Count 4 gives 4 % 3 = 1 but is not 1,
                        // so UpdateLibrary shifts the full list, and the same happens for 5, 6 and
                        // later.
                        case 0://123
                            if (count == 3)
                            {
                                Library1 = otherLibraryControl.LibName;
                                Program.Library_1 = fileName;
                                other1ToolStripMenuItem.Text = name;
                                other1ToolStripMenuItem.Visible = true;
                                libraryIndex = 1;
                                libCount = 3;
                            }
                            else
                            {
                                UpdateLibrary(fileName, name);
                            }
                            break;

                        case 2://231
                            if (count == 2)
                            {
                                Library2 = otherLibraryControl.LibName;
                                Program.Library_2 = fileName;
                                other2ToolStripMenuItem.Text = name;
                                other2ToolStripMenuItem.Visible = true;
                                libraryIndex = 2;
                                libCount = 2;
                            }
                            else
                            {
                                UpdateLibrary(fileName, name);
                            }
                            break;
                        case 1://312
                            if (count == 1)
                            {
                                Library3 = otherLibraryControl.LibName;
                                Program.Library_3 = fileName;
                                other3ToolStripMenuItem.Text = name;
                                other3ToolStripMenuItem.Visible = true;
                                libraryIndex = 3;
                                libCount = 1;
                            }
                            else
                            {
                                UpdateLibrary(fileName, name);
                            }
                            break;
                        default:
                            break;
                    }
                    count++;
                }
                // Removes any overlay and re-enables the menu. The startup welcome layer leaves
                // the menu disabled when it leads here through ShowControl(2).
                cmd.HideOpaqueLayer();
                menuStrip.Enabled = true;
                Program.ImportTab = true;
            }
        }

        public void LoadOtherLibrary(string library, string name)
        {
            // HideControl and VisibleControl both switch on the pageID field, so the old page is
            // hidden before pageID changes and the new one is shown after.
            HideControl(pageID);
            pageID = "Other Page";
            VisibleControl(pageID);
            SetQuatatoPageMenu();
            // The page switch happens first. If the connection cannot open, the method returns
            // before the data, title and layout are updated.
            if (!AccessHelper.OpenOther(Program.library)) { return; }
            otherLibraryControl.Title = name;
            // Data is loaded from the library argument, while the connection above always opens
            // Program.library; every caller in this form passes Program.library as that argument.
            otherLibraryControl.LoadLibraryData(library);
            otherLibraryControl.InitDataGridView();
            otherLibraryControl.ChangeToAllHighlight();
            otherLibraryControl.SetButtonLocation();
        }

        //Menu setting
        public void EnableAllItemsInMenuBar()
        {
            // Sets every top-level menu and every drop-down entry, separators included, to
            // enabled. The page-specific setters call this first and then switch off what their
            // page does not allow. Each top-level item is cast to ToolStripMenuItem, so a
            // top-level item of another type would throw here.
            foreach (ToolStripMenuItem topMenu in menuStrip.Items)
            {
                topMenu.Enabled = true;
                for (int i = 0; i < topMenu.DropDownItems.Count; ++i)
                {
                    topMenu.DropDownItems[i].Enabled = true;
                }
            }
        }

        public void SetQuickModePageMenu()
        {
            //enables all menu push button first
            SetEditPageMenu();
            // Same as the edit page, with the whole Edit menu switched off as well.
            editToolStripMenuItem.Enabled = false;
        }
        public void SetEditPageMenu()
        {
            //enables all menu push button first
            EnableAllItemsInMenuBar();
            // On the edit page the user cannot start another add, import or export, open
            // preferences, switch library or update the vendor library. Delete, duplicate, copy,
            // paste and controller connection stay available.
            AddNewDeviceToolStripMenuItem.Enabled = false;
            QuatatoToolStripMenuItem.Enabled = false;
            OtherToolStripMenuItem.Enabled = false;
            ExportSelectedDeviceToolStripMenuItem.Enabled = false;
            ExportToolStripMenuItem.Enabled = false;
            preferenceToolStripMenuItem.Enabled = false;
            libraryToolStripMenuItem.Enabled = false;
            updateQuatatoLibraryToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Takes a PageMenuStatus value as an int and is raised by the editor's menuStatusEvent.
        /// Welcome and Loading lock the whole bar, EditPage and QuickMode set pageID and the
        /// matching menu set, and any other value changes nothing.
        /// </summary>
        public void SetPageMenu(int value)
        {
            switch (value)
            {
                case (int)PageMenuStatus.Welcome:
                case (int)PageMenuStatus.Loading:
                    menuStrip.Enabled = false;
                    break;
                case (int)PageMenuStatus.EditPage:
                    pageID = "Edit Page";
                    menuStrip.Enabled = true;
                    SetEditPageMenu();
                    break;
                case (int)PageMenuStatus.QuickMode:
                    pageID = "QuickMode Page";
                    menuStrip.Enabled = true;
                    SetQuickModePageMenu();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Used for both the vendor library and another opened library. Export, duplicate, delete
        /// and controller connection are switched off there.
        /// </summary>
        public void SetQuatatoPageMenu()
        {
            //enables all menu push button first
            EnableAllItemsInMenuBar();
            ControllerConnectionToolStripMenuItem.Enabled = false;
            ExportSelectedDeviceToolStripMenuItem.Enabled = false;
            ExportToolStripMenuItem.Enabled = false;
            duplicateToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
        }
        public void SetMyDataPageMenu()
        {
            //enables all menu push button first
            EnableAllItemsInMenuBar();
            // On the own-library page everything except controller connection is available.
            ControllerConnectionToolStripMenuItem.Enabled = false;
        }

        //Control selsction
        public void HideControl(string pageID)
        {
            // The switch reads the pageID field, so this must be called while that field still
            // names the page being left. Names not listed, such as "QuickMode Page", hide nothing.
            switch (this.pageID)
            {
                case ("Edit Page"):
                    editControl.Visible = false;
                    break;
                case ("Quatato Page"):
                    quatatoLibraryControl.Visible = false;
                    break;
                case ("Other Page"):
                    otherLibraryControl.Visible = false;
                    break;
                case ("MyData Page"):
                    myLibraryControl.Visible = false;
                    break;
                case ("Preference Page"):
                    preferenceControl1.Visible = false;
                    break;
            }
        }

        public void VisibleControl(string pageID)
        {
            // Also reads the pageID field, so it must be called after the field has been set to
            // the new page.
            switch (this.pageID)
            {
                case ("Edit Page"):
                    editControl.Visible = true;
                    break;
                case ("Quatato Page"):
                    quatatoLibraryControl.Visible = true;
                    break;
                case ("Other Page"):
                    otherLibraryControl.Visible = true;
                    break;
                case ("MyData Page"):
                    myLibraryControl.Visible = true;
                    break;
                case ("Preference Page"):
                    preferenceControl1.Visible = true;
                    break;
            }
        }

        //这个方法设置menu打开关闭
        public void ShowControl(int controlIndwx)
        {
            // Page router raised by the child controls and the welcome layer. Index 0 opens a
            // blank editor, 1 the vendor library, 2 the file picker, 3 and 5 return to the own
            // library, and 4 returns there with its table reloaded. Cases 1 and 5 also close the
            // "other" connection and clear both paths of the other-library control, so the open
            // checks no longer match the file that was shown.
            switch (controlIndwx)
            {
                case 0:
                    HideControl(pageID);
                    pageID = "Edit Page";
                    VisibleControl(pageID);
                    SetEditPageMenu();
                    cmd.HideOpaqueLayer();
                    menuStrip.Enabled = true;
                    // Null strings, empty texts and zero ids prepare the editor for a new device,
                    // with isCreateNew set to true.
                    this.editControl.InitPage(true, null, null, null, null, null, null, "", 0, 0, 0, "", ""); 
                    break;
                case 1:
                    HideControl(pageID);
                    pageID = "Quatato Page";
                    VisibleControl(pageID);
                    AccessHelper.CloseOther();
                    otherLibraryControl.LibraryPath = string.Empty;
                    otherLibraryControl._LibraryPath = string.Empty;
                    SetQuatatoPageMenu();
                    cmd.HideOpaqueLayer();
                    menuStrip.Enabled = true;
                    break;

                case 2:
                    OpenLibrary();
                    break;
                case 3:
                    //go back this page menu
                    HideControl(pageID);
                    pageID = "MyData Page";
                    VisibleControl(pageID);
                    SetMyDataPageMenu();
                    cmd.HideOpaqueLayer();
                    menuStrip.Enabled = true;
                    break;
                case 4://go back my tab :
                    HideControl(pageID);
                    pageID = "MyData Page";
                    VisibleControl(pageID);
                    menuStrip.Enabled = true;
                    SetMyDataPageMenu();
                    // Reloads the model table from the own library. It then reapplies the
                    // control's current Index selection, its _Index sort and its search, in that
                    // order, before showing the empty-list text and clearing the check boxes.
                    myLibraryControl.GetModelInfoTable();
                    myLibraryControl.SelectModelInfoDataTable(myLibraryControl.Index);
                    myLibraryControl.ChangeModelInfoDataTableSort(myLibraryControl._Index);
                    myLibraryControl.Search();
                    
                    myLibraryControl.ShowEmptyString();
                    myLibraryControl.SetCheckBoxValue(false);
                    break;
                case 5:
                    HideControl(pageID);
                    AccessHelper.CloseOther();
                    otherLibraryControl.LibraryPath = string.Empty;
                    otherLibraryControl._LibraryPath = string.Empty;
                    pageID = "MyData Page";
                    VisibleControl(pageID);
                    SetMyDataPageMenu();
                    cmd.HideOpaqueLayer();
                    menuStrip.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        public void InitSizeAndLocation()
        {
            // Places each page control at the left edge, just under the menu strip; a
            // 24-pixel-high strip puts them at y = 24.
            this.myLibraryControl.Location = new System.Drawing.Point(0, this.menuStrip.Height);
            this.otherLibraryControl.Location = new System.Drawing.Point(0, this.menuStrip.Height);
            this.quatatoLibraryControl.Location = new System.Drawing.Point(0, this.menuStrip.Height);
            this.editControl.Location = new System.Drawing.Point(0, this.menuStrip.Height);
            this.preferenceControl1.Location = new System.Drawing.Point(0, this.menuStrip.Height);
        }

        #endregion

        #region +Events

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Extra form height for the two fixed scale factors: 5 pixels at 1.25 and 15 at 1.50,
            // so at 1.50 the form opens at 816 × 653.
            int add_height = 0;
            if (Program.DPI == 1.25)
            {
                add_height = 5;
            }
            else if (Program.DPI == 1.50)
            {
                add_height = 15;
            }




            this.MinimumSize = new System.Drawing.Size(816, 638 + add_height);
            this.Size = new System.Drawing.Size(816, 638 + add_height);

            // The form cannot grow past the primary screen's working area; WndProc copies these
            // limits into WM_GETMINMAXINFO.
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width,
                                                       Screen.PrimaryScreen.WorkingArea.Height);
            // Centres the window in the working area. A 1920 × 1040 area with an 816 × 638 form
            // gives location (552, 201).
            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2,
                                                     (Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2);
            // Applies the stored sizes, positions and fonts from Form_property.MainFormUI to the
            // form's direct controls. This runs before the page controls are created, so it
            // affects only the designer controls.
            GetOutMainUI();
            Program.MainFormX = this.Location.X;
            Program.MainFormY = this.Location.Y;
            Program.MainFormWidth = this.Size.Width;
            Program.MainFormHeight = this.Size.Height;

            // Menu fonts are 9.5 points divided by the scale factor: 7.6 at 1.25 and about 6.33 at
            // 1.50.
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.editToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.libraryToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.AddNewDeviceToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.QuatatoLibraryToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.QuatatoToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.ControllerConnectionToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5/ Program.DPI), System.Drawing.FontStyle.Regular);
            this.deleteToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.duplicateToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.ExportSelectedDeviceToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.ExportToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.other1ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.other2ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.other3ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.OtherToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.preferenceToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.QuitToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);
            this.updateQuatatoLibraryToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", Convert.ToSingle(9.5 / Program.DPI), System.Drawing.FontStyle.Regular);

            // The five page controls are built here, after InitializeComponent. Every statement
            // below that sets up or subscribes to them must stay after this point.
            this.myLibraryControl = new ImportDeviceControl("My Database");
            this.otherLibraryControl = new ImportDeviceControl("Other Database");
            this.quatatoLibraryControl = new ImportDeviceControl("quatatoLibrary");
            this.editControl = new EditControl();
            this.preferenceControl1 = new PreferenceControl();

            this.myLibraryControl.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.quatatoLibraryControl.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.otherLibraryControl.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.editControl.Dock = DockStyle.Fill;
            this.preferenceControl1.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));

            LibraryControlInit();

            OtherControlInit();
            // Each page control is added to mainPanel and fills it, so all five overlap. Only the
            // Visible flags set by HideControl and VisibleControl decide which one is seen.
            this.mainPanel.Controls.Add(this.myLibraryControl);
            this.myLibraryControl.Dock = DockStyle.Fill;
            this.mainPanel.Controls.Add(this.otherLibraryControl);
            this.otherLibraryControl.Dock = DockStyle.Fill;
            this.mainPanel.Controls.Add(this.quatatoLibraryControl);
            this.quatatoLibraryControl.Dock = DockStyle.Fill;
            this.mainPanel.Controls.Add(this.editControl);
            this.editControl.Dock = DockStyle.Fill;
            this.mainPanel.Controls.Add(this.preferenceControl1);
            this.preferenceControl1.Dock = DockStyle.Fill;
            // A language change on the preference page calls TranslateUI, and the editor toggles
            // the controller item through EnableSelectController.
            this.preferenceControl1.SetLanguageEvent += new PreferenceControl.SetLanguage(TranslateUI);
            editControl.enableSelectControlleEvent += new EditControl.EnableSelectController(EnableSelectController);
            TranslateUIMultiLanguage();
            // The splash picture stays up while a background thread waits. IsBackground lets the
            // process end even while that thread is still sleeping.
            System.Threading.Thread nextPageThread = new System.Threading.Thread(TurnToStartPage);
            nextPageThread.IsBackground = true;
            nextPageThread.Start();
        }

        public void EnableSelectController(bool value)
        {
            ControllerConnectionToolStripMenuItem.Enabled = value;
        }

        /// <summary>
        /// This method is used to determine whether the model name entered by the user is duplicated.
        /// </summary>
        /// <param name="filter"> filter </param>
        /// <returns>true or false </returns>
        public bool IsSameName(string filter)
        {
            // Answers with the own-library control's name check; the vendor and other-library
            // controls raise this before importing.
            return this.myLibraryControl.IsSameModelName(filter);
        }

        /// <summary>
        /// Runs on the worker thread started in MainForm_Load. After a two-second pause it returns
        /// to the UI thread through Invoke, because controls may only be changed from the thread
        /// that created them. It then replaces the splash with the own-library page.
        /// </summary>
        public void TurnToStartPage()
        {
            System.Threading.Thread.Sleep(2000);
            try
            {
            this.Invoke(new MethodInvoker(() =>
            {
                pictureBox.Visible = false;
                menuStrip.Visible = true;
                quatatoLibraryControl.Visible = false;
                editControl.Visible = false;
                myLibraryControl.Visible = true;
                preferenceControl1.Visible = false;
                SetMyDataPageMenu();
                pageID = "MyData Page";
                // When the add-device welcome is enabled, the menu is locked and a layer with the
                // welcome control covers the own-library page. The layer's choices are routed into
                // ShowControl.
                if (GlobalHelper.IsShowAddDeviceForm == true)
                {
                    menuStrip.Enabled = false;
                    cmd.ShowOpaqueLayer(myLibraryControl, alpha, myLibraryControl.Width, myLibraryControl.Height, GlobalHelper.showControl.welcomeControl);
                    cmd.m_OpaqueLayer.welcomeform.showevent += new WelcomeForm.ShowControl(this.ShowControl);
                }
            }));
            }
            catch (InvalidOperationException)
            {
                // The form was closed during the pause.
                if (!this.IsDisposed && this.IsHandleCreated) throw;
            }
        }
        public void IntoEditPage(bool isCreateNew, string brand, string category, string model, string version, string fwVersion,
                                    string type, string mode, int mfr_id, int dev_type_id, int model_id, string protocol)
        {
            HideControl(pageID);
            pageID = "Edit Page";
            VisibleControl(pageID);
            SetEditPageMenu();
            // The description key joins the three ids with underscores, so 12, 3 and 45 give
            // "12_3_45". The key is looked up together with the firmware version on the
            // own-library connection.
            string desc = AddToMyDataDao.GetDescription(mfr_id + "_" + dev_type_id + "_" + model_id, fwVersion, AccessHelper.connMy);
            editControl.InitPage(isCreateNew, brand, category, model, version, fwVersion, type, mode, mfr_id, dev_type_id, model_id, protocol, desc);
        }

        public void OtherControlInit()
        {
            // Wires the editor's page and menu requests; this must run after editControl is
            // created in MainForm_Load.
            editControl.showevent += new EditControl.ShowControl(this.ShowControl);
            editControl.menuStatusEvent += new EditControl.SetMenuStatus(this.SetPageMenu);
        }

        public void LibraryControlInit()
        {
            // The own library gets a light grey scheme, while the vendor and other-library
            // controls share a dark one.
            this.myLibraryControl.TabCommonColor = System.Drawing.Color.FromArgb(255, 153, 153, 153);
            this.myLibraryControl.TabHighlightColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.myLibraryControl.BackColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.myLibraryControl.FontColor = System.Drawing.Color.FromArgb(255, 51, 51, 51);
            this.myLibraryControl.TitleColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.myLibraryControl.SearchColor = System.Drawing.Color.FromArgb(255, 153, 153, 153);
            this.myLibraryControl.DgvSelectionBackColor = System.Drawing.Color.FromArgb(255, 133, 193, 47);
            this.myLibraryControl.DgvSelectionForeColor = System.Drawing.Color.White;
            this.myLibraryControl.PanelColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.myLibraryControl.LibraryPath = Program.myLibrary;
            this.myLibraryControl.Title = lang.GetString(English_Mapping_Table.MY_LIBRARY);

            this.otherLibraryControl.TabCommonColor = System.Drawing.Color.FromArgb(255, 40, 40, 40);
            this.otherLibraryControl.TabHighlightColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.otherLibraryControl.BackColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.otherLibraryControl.FontColor = System.Drawing.Color.White;
            this.otherLibraryControl.TitleColor = System.Drawing.Color.Black;
            this.otherLibraryControl.SearchColor = System.Drawing.Color.FromArgb(255, 40, 40, 40);
            this.otherLibraryControl.DgvSelectionBackColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.otherLibraryControl.DgvSelectionForeColor = System.Drawing.Color.White;
            this.otherLibraryControl.PanelColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.otherLibraryControl.Title = lang.GetString(English_Mapping_Table.OTHER_LIBRARY);

            this.quatatoLibraryControl.TabCommonColor = System.Drawing.Color.FromArgb(255, 40, 40, 40);
            this.quatatoLibraryControl.TabHighlightColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.quatatoLibraryControl.BackColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.quatatoLibraryControl.FontColor = System.Drawing.Color.White;
            this.quatatoLibraryControl.TitleColor = System.Drawing.Color.Black;
            this.quatatoLibraryControl.SearchColor = System.Drawing.Color.FromArgb(255, 40, 40, 40);
            this.quatatoLibraryControl.DgvSelectionBackColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
            this.quatatoLibraryControl.DgvSelectionForeColor = System.Drawing.Color.White;
            this.quatatoLibraryControl.PanelColor = System.Drawing.Color.FromArgb(255, 242, 242, 242);
            this.quatatoLibraryControl.LibraryPath = Program.quatatoLibrary;
            this.quatatoLibraryControl.Title = lang.GetString(English_Mapping_Table.QUATATO_LIBRARY);
            // Only the own library can open a device in the editor. All three controls can request
            // page changes, lock the menu and ask whether a target file is already open.
            this.myLibraryControl.editEvent += new ImportDeviceControl.EditDevice(IntoEditPage);
            this.quatatoLibraryControl.showevent += new ImportDeviceControl.ShowControl(this.ShowControl);
            this.myLibraryControl.showevent += new ImportDeviceControl.ShowControl(this.ShowControl);
            this.otherLibraryControl.showevent += new ImportDeviceControl.ShowControl(this.ShowControl);

            this.myLibraryControl.menuStatusEvent += new ImportDeviceControl.SetMenuStatus(this.EnableOrDisableMenu);
            this.quatatoLibraryControl.menuStatusEvent += new ImportDeviceControl.SetMenuStatus(this.EnableOrDisableMenu);
            this.otherLibraryControl.menuStatusEvent += new ImportDeviceControl.SetMenuStatus(this.EnableOrDisableMenu);

            this.quatatoLibraryControl.replaceOpeningLibraryEvent += new ImportDeviceControl.IsReplaceOpeningLibrary(this.IsReplaceOpeningLibrary);
            this.otherLibraryControl.replaceOpeningLibraryEvent += new ImportDeviceControl.IsReplaceOpeningLibrary(this.IsReplaceOpeningLibrary);
            this.myLibraryControl.replaceOpeningLibraryEvent += new ImportDeviceControl.IsReplaceOpeningLibrary(this.IsReplaceOpeningLibrary);

            // Imports from the vendor library or another library check model names against the own
            // library through IsSameName.
            this.otherLibraryControl.sameModelNameEvent += new ImportDeviceControl.IsSameName(this.IsSameName);
            this.quatatoLibraryControl.sameModelNameEvent += new ImportDeviceControl.IsSameName(this.IsSameName);
            // Hidden until OpenLibrary or a recent-library item shows it.
            this.otherLibraryControl.Visible = false;
        }

        #endregion

        #region +Events

        private void AddDeviceFromOthers_Click(object sender, EventArgs e)
        {
            OpenLibrary();
        }

        #endregion

        #region WndProc

        /*
         * WndProc is handle all incoming messages. 
         * When a message arrives at the window the WndProc method is called. 
         * Only window classes derived from the Form or Control classes have access to the WndProc message procedure.
         * The WndProc method's associated message structure can be forwarded to the default windows procedure 
         * via the .NET framework wrapper DefWndProc method of the base form. 
         * Adding -- base.WndProc (ref m)-statement to the WndProc method will also call the default windows procedure.
         */

        //FYI:MSDN Message management : http://msdn.microsoft.com/en-us/library/aa365089%28v=VS.85%29.aspx

        const long WM_GETMINMAXINFO = 0x24;
        public const int WM_COPYDATA = 0x4A;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Adjusts three window messages and then passes every message, these three included, on to
        /// the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            
            //Win32 API windows message

            if (m.Msg == WM_COPYDATA) //for Launch Pad interface 
            {
                MainForm.CopyDataStruct cds = (MainForm.CopyDataStruct)m.GetLParam(typeof(MainForm.CopyDataStruct));  //lParam Pointer to a COPYDATASTRUCT structure that contains the data to be copied
                
            }
            else if (m.Msg == WM_GETMINMAXINFO)
            {
                // Writes MinimumSize into the tracking limits the system uses while the user drags
                // the border, and writes MaximumSize too when it is set. A 0 × 0 MaximumSize means
                // no maximum and leaves the system value in place.
                MainForm.MINMAXINFO mm = (MainForm.MINMAXINFO)m.GetLParam(typeof(MainForm.MINMAXINFO));
                mm.ptMinTrackSize.x = this.MinimumSize.Width;
                mm.ptMinTrackSize.y = this.MinimumSize.Height;

                if (this.MaximumSize.Width != 0 || this.MaximumSize.Height != 0)
                {
                    mm.ptMaxTrackSize.x = this.MaximumSize.Width;
                    mm.ptMaxTrackSize.y = this.MaximumSize.Height;
                }

                // A maximized window is placed with its top-left corner at (1, 1).
                mm.ptMaxPosition.x = 1;
                mm.ptMaxPosition.y = 1;
                // The edited copy must be written back to the memory that lParam points at;
                // changing only the managed copy would have no effect.
                System.Runtime.InteropServices.Marshal.StructureToPtr(mm, m.LParam, false);
            }
            else if (m.Msg == WM_SYSCOMMAND)
            {
                // Pressing the close button first returns a maximized or minimized window to
                // normal state, then the command is passed on as usual.
                int wparam = (int)m.WParam;
                if (wparam == SC_CLOSE) // DePress Close button, resume to normal state
                    WindowState = FormWindowState.Normal;
            }

            base.WndProc(ref m);
        }
        public static string sendmsg = string.Empty;
        [DllImport("user32.dll", SetLastError = true)]
        static public extern IntPtr SendMessage(uint hWnd, uint Msg, UIntPtr wParam, ref MainForm.CopyDataStruct cds);
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern Int32 FindWindow(String lpClassName, String lpWindowName);


        /// <summary>
        /// WM_COPYDATA is not passed to the default window procedure; every other message is.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Sends text to the window whose handle is held as a hexadecimal string in Program.handle.
        /// Modes 2 to 6 are carried in dwData, and any other mode is sent as 1.
        /// </summary>
        public static void sendMsg(string msg, string lpclassName, int mode = 1)
        {
            string sendData = msg;
            CopyDataStruct cds;
            if(mode == 2) cds.dwData = (IntPtr)2;
            else if(mode == 3) cds.dwData = (IntPtr)3;
            else if (mode == 4) cds.dwData = (IntPtr)4;
            else if (mode == 5) cds.dwData = (IntPtr)5;
            else if (mode == 6) cds.dwData = (IntPtr)6;
            else cds.dwData = (IntPtr)1;
            cds.lpData = sendData;
            // Byte size in the system ANSI code page plus one for the terminating zero, which
            // matches the LPStr marshalling; "abc" gives 4.
            cds.cbData = System.Text.Encoding.Default.GetBytes(sendData).Length + 1;
            // Program.handle is parsed as base 16, so "1A2B" becomes 6699; text that is not valid
            // hexadecimal throws here.
            uint handleID = Convert.ToUInt32(Program.handle, 16);
            IntPtr retValue = SendMessage(handleID, WM_COPYDATA, UIntPtr.Zero, ref cds);
        }

        #endregion

        /// <summary>
        /// On the edit page the editor runs its own controller search. In quick mode a scan dialog
        /// opens in OnlyShowIP mode, and on other pages the item does nothing.
        /// </summary>
        private void controllerConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pageID.Equals("Edit Page"))
            {
                this.editControl.SearchControll();
            }
            else if (this.pageID.Equals("QuickMode Page"))
            {
                using (ScanController sc = new ScanController())
                {
                    sc.ShowMode = ScanController.ScanControllerMode.OnlyShowIP;
                    sc.ShowDialog();
                }
            }
        }

        private void preferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the page shown before preferences in prePage.
            prePage = pageID;
            HideControl(pageID);
            pageID = "Preference Page";
            VisibleControl(pageID);
            // Preferences uses the quick-mode menu set, with controller connection also switched
            // off.
            SetPerferenceMenuStatus();
            this.preferenceControl1.LoadPreference();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void SetPerferenceMenuStatus()
        {
            SetQuickModePageMenu();
            ControllerConnectionToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Reapplies the menu set for the current page. The preference and quick-mode pages are not
        /// listed, so nothing changes for them.
        /// </summary>
        public void SetPageMenuStatus()
        {
            switch (pageID)
            {
                case "Edit Page":
                    SetEditPageMenu();
                    break;
                case "Quatato Page":
                case "Other Page":
                    SetQuatatoPageMenu();
                    break;
                case "MyData Page":
                    SetMyDataPageMenu();
                    break;
            }
        }

        private void MenuAddNewDevice_Click(object sender, EventArgs e)
        {
            ShowControl((int)ControlIndex.NewDevice);
        }

        private void MenuAddDeviceFromQuatato_Click(object sender, EventArgs e)
        {
            ShowControl((int)ControlIndex.Quatato);
        }

        /// <summary>
        /// This method determines whether the library you imported is the header file of the opened library.
        /// </summary>
        /// <param name="fileName"> file name </param>
        /// <returns>
        /// true or false;
        /// if true, Cannot import the same library that has been opened!
        /// </returns>
        public bool IsReplaceOpeningLibrary(string fileName)
        {
            // On the other-library page, both the encrypted source and the decrypted copy count as
            // open. The own and vendor library files are refused on every page. Paths are compared
            // with ordinal string equality.
            bool result = false;
            if (this.pageID.Equals("Other Page"))
            {
                if (fileName.Equals(this.otherLibraryControl._LibraryPath) || fileName.Equals(Program.library))
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.LIBRARY_OPEN_CANNOT_REPLACED), "Attention");
                    result = true;
                    return result;
                }
            }

            if (fileName.Equals(Program.quatatoLibrary) || fileName.Equals(Program.myLibrary))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.LIBRARY_OPEN_CANNOT_REPLACED), "Attention");
                result = true;
                return result;
            }

            //If the returned result is false, 
            //the opened library can be overwritted. 
            return result;
        }

        /// <summary>
        /// This method determines whether the file already open using library.
        /// </summary>
        /// <param name="fileName">file path</param>
        /// <returns>
        /// true or false
        /// if true ,Show Library has already opened ! 
        /// </returns>
        public bool IsOpenUsingLibrary(string fileName)
        {
            // Makes the same checks as IsReplaceOpeningLibrary and differs only in the warning
            // text; it is used before opening a file rather than before writing one.
            bool result = false;
            if (pageID.Equals("Other Page"))
            {
                if (fileName.Equals(otherLibraryControl._LibraryPath) || fileName.Equals(Program.library))
                {
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.LIBRARY_ALREADY_OPENED), "Attention");
                    result = true;
                    return result;
                }
            }

            if (fileName.Equals(Program.quatatoLibrary) || fileName.Equals(Program.myLibrary))
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.LIBRARY_ALREADY_OPENED), "Attention");
                result = true;
                return result;
            }
            
            //If the returned result is false, 
            //the opened library can be overwritted. 
            return result;
        }

        private void MenuExportMyDatabase_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "vkd file|*.vkd";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Refuses to write over a library that is currently open; the export itself is
                // done by the own-library control.
                if (IsReplaceOpeningLibrary(sfd.FileName) == true) return;
                if (!string.IsNullOrEmpty(sfd.FileName)) this.myLibraryControl.ExportMyData(sfd.FileName);
            }
        }

        /// <summary>
        /// Both vendor-library menu items route through ShowControl with ControlIndex.Quatato.
        /// </summary>
        private void MenuQuatatoLibrary_Click(object sender, EventArgs e)
        {
            ShowControl((int)ControlIndex.Quatato);
        }

        public void DoSomethingWhenClosing()
        {
            // When a target window handle is known, sendmsg is sent to it with mode 1 before
            // shutdown.
            if (Program.handle != null) {
                sendMsg(sendmsg, null, mode: 1);
            }

            // All three library connections are closed before the form is disposed and the
            // decrypted working copy is deleted.
            AccessHelper.CloseMy();
            AccessHelper.CloseQuatato();
            AccessHelper.CloseOther();
            this.Dispose();
            // The collect, wait, collect sequence runs pending finalizers before the delete below
            // touches the decrypted copy.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            if (System.IO.File.Exists(Program.library)) { System.IO.File.Delete(Program.library); }
        }

        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Leaving from the own-library page, or from the editor with no pending edits, skips
            // the prompt. Every other page asks for confirmation first.
            if (pageID.Equals("MyData Page")) {
                DoSomethingWhenClosing();
                return;
            }
            if (pageID.Equals("Edit Page")) {
                if (!editControl.IsEdit())
                {
                    DoSomethingWhenClosing();
                    return;
                }
            }
            MessageControl m = new MessageControl();
            m.MessageInfo = lang.GetString(English_Mapping_Table.QUIT_WITHOUT_SAVING);
            m.TitleInfo = lang.GetString(English_Mapping_Table.QUIT);
            m.ShowMode = MessageControl.DialogButtons.OKCancel;
            if (m.ShowDialog() == DialogResult.OK)
            {
                DoSomethingWhenClosing();
            }
            else
            {
                // Cancelling the prompt keeps the form open with all connections still in place.
                e.Cancel = true;
            }

        }

        //MyDatabase : Delete Duplicate Function
        private void MenuDelete_Click(object sender, EventArgs e)
        {
            // The item is disabled while the action runs and enabled again afterwards. Only the
            // own-library and edit pages act on it.
            this.deleteToolStripMenuItem.Enabled = false;
            if (pageID.Equals("MyData Page"))
            {
                this.myLibraryControl.DeleteDevice();
            }
            else if (pageID.Equals("Edit Page"))
            {
                editControl.Delete();
            }
            this.deleteToolStripMenuItem.Enabled = true;
        }

        private void MenuDuplicate_Click(object sender, EventArgs e)
        {
            // Same pattern as delete: the own-library control or the editor performs the
            // duplicate, and other pages do nothing.
            this.duplicateToolStripMenuItem.Enabled = false;
            if (pageID.Equals("MyData Page"))
            {
                this.myLibraryControl.Duplicate();
            }
            else if (pageID.Equals("Edit Page"))
            {
                editControl.Duplicate();
            }
            this.duplicateToolStripMenuItem.Enabled = true;
        }

        private void MenuOther3_Click(object sender, EventArgs e)
        {
            // Clicking the slot already shown on the other-library page again does nothing.
            if (pageID.Equals("Other Page") && libraryIndex == 3) return;
            try
            {
                // The shared working copy is closed and removed before this slot's file is
                // decrypted onto the same path.
                AccessHelper.CloseOther();
                if (System.IO.File.Exists(Program.library)) { System.IO.File.Delete(Program.library); }
                // A slot whose file has been moved or deleted triggers a warning and is dropped
                // from the list by SwitchLibrary.
                if (!System.IO.File.Exists(Program.Library_3))
                {
                    string msg = Program.Library_3 + "\r\n" + lang.GetString(English_Mapping_Table.LIBRARY_NOT_FOUND);
                    GlobalHelper.ShowWarning(msg, "Attention");
                    this.SwitchLibrary(3);
                    return;
                }
                // Decrypts the slot's file and loads it under the slot's caption. Any exception
                // from decryption or loading ends in the invalid-file warning.
                EncryDecryFile.decryFile(Program.Library_3, Program.library);
                LoadOtherLibrary(Program.library, other3ToolStripMenuItem.Text);
                libraryIndex = 3;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INVALID_VKD), "Attention");
                return;
            }
            // Reached only on success; the encrypted source is recorded so the open checks
            // recognise it.
            otherLibraryControl._LibraryPath = Program.Library_3;
        }

        /// <summary>
        /// Removes a slot whose file is missing by closing the gap from the top. Entries above the
        /// removed slot move down one place, and the topmost visible item is hidden and its path
        /// cleared. With libCount 3 and slot 3 removed, slot 2 moves to 3, slot 1 moves to 2 and
        /// item 1 is hidden. libCount falls from 3 to 2 and count is set to one above libCount, so the next new
        /// file, with count back at 3, refills slot 1 directly.
        /// </summary>
        public void SwitchLibrary(int libIndex)
        {
            if (libIndex == 3)
            {
                if (libCount == 1)
                {
                    other3ToolStripMenuItem.Visible = false;
                    Program.Library_3 = string.Empty;
                }
                else if (libCount == 2)
                {
                    other2ToolStripMenuItem.Visible = false;
                    Program.Library_3 = Program.Library_2;
                    Program.Library_2 = string.Empty;
                    other3ToolStripMenuItem.Text = other2ToolStripMenuItem.Text;
                }
                else if (libCount == 3)
                {
                    other1ToolStripMenuItem.Visible = false;
                    Program.Library_3 = Program.Library_2;
                    Program.Library_2 = Program.Library_1;
                    Program.Library_1 = string.Empty;
                    other3ToolStripMenuItem.Text = other2ToolStripMenuItem.Text;
                    other2ToolStripMenuItem.Text = other1ToolStripMenuItem.Text;
                }
            }
            else if (libIndex == 2)
            {
                if (libCount == 2)
                {
                    other2ToolStripMenuItem.Visible = false;
                    Program.Library_2 = string.Empty;
                }
                else if (libCount == 3)
                {
                    other1ToolStripMenuItem.Visible = false;
                    Program.Library_2 = Program.Library_1;
                    Program.Library_1 = string.Empty;
                    other2ToolStripMenuItem.Text = other1ToolStripMenuItem.Text;
                }
            }
            else if (libIndex == 1)
            {
                other1ToolStripMenuItem.Visible = false;
                Program.Library_1 = string.Empty;
            }
            libCount--;
            count = libCount + 1;
        }

        private void MenuOther2_Click(object sender, EventArgs e)
        {
            // Same flow as the slot 3 handler, applied to slot 2 and Program.Library_2.
            if (pageID.Equals("Other Page") && libraryIndex == 2) return;
            try
            {
                AccessHelper.CloseOther();
                if (System.IO.File.Exists(Program.library)) { System.IO.File.Delete(Program.library); }
                if (!System.IO.File.Exists(Program.Library_2))
                {
                    string msg = Program.Library_2 + "\r\n" + lang.GetString(English_Mapping_Table.LIBRARY_NOT_FOUND);
                    GlobalHelper.ShowWarning(msg, "Attention");
                    this.SwitchLibrary(2);
                    return;
                }
                EncryDecryFile.decryFile(Program.Library_2, Program.library);
                LoadOtherLibrary(Program.library, other2ToolStripMenuItem.Text);
                libraryIndex = 2;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INVALID_VKD), "Attention");
                return;
            }
            otherLibraryControl._LibraryPath = Program.Library_2;
        }

        private void MenuOther1_Click(object sender, EventArgs e)
        {
            // Same flow again, for slot 1 and Program.Library_1.
            if (pageID.Equals("Other Page") && libraryIndex == 1) return;
            try
            {
                AccessHelper.CloseOther();
                if (System.IO.File.Exists(Program.library)) { System.IO.File.Delete(Program.library); }
                if (!System.IO.File.Exists(Program.Library_1))
                {
                    string msg = Program.Library_1 + "\r\n" + lang.GetString(English_Mapping_Table.LIBRARY_NOT_FOUND);
                    GlobalHelper.ShowWarning(msg, "Attention");
                    this.SwitchLibrary(1);
                    return;
                }
                EncryDecryFile.decryFile(Program.Library_1, Program.library);
                LoadOtherLibrary(Program.library, other1ToolStripMenuItem.Text);
                libraryIndex = 1;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.INVALID_VKD), "Attention");
                return;
            }
            otherLibraryControl._LibraryPath = Program.Library_1;
        }

        private void MenuAbout_Click(object sender, EventArgs e)
        {
            frmAbout fa = new frmAbout();
            fa.ShowDialog();
        }

        private void MenuBarIten_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Runs on every top-level menu click. Off the edit page, copy and paste are hidden.
            if (pageID.Equals("Edit Page"))
            {
                // Copy and paste are hidden when the protocol is "HTTP(S)" and the editor's index
                // is 4, and shown otherwise.
                if (EditControl.Protocol.Equals("HTTP(S)") && editControl.index == 4)
                {
                    this.copyToolStripMenuItem.Visible = false;
                    this.pasteToolStripMenuItem.Visible = false;
                }
                else
                {
                    this.copyToolStripMenuItem.Visible = true;
                    this.pasteToolStripMenuItem.Visible = true;
                }
                this.editControl.LabelFocus();
                // SetTitle and IsCategoryChange are called only when the editor reports a unique
                // name and valid serial commands.
                if (!editControl.IsSameName() && !editControl.IsSerialCmdInvalid())
                {
                    editControl.SetTitle();
                    editControl.IsCategoryChange();
                }
            }
            else
            {
                this.copyToolStripMenuItem.Visible = false;
                this.pasteToolStripMenuItem.Visible = false;
            }
        }

        private void updateQuatatoLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the vendor library with a user-chosen .vkd file. The file is first
            // decrypted to a temporary Quatato1.vkd under the Program._library folder string and
            // checked there.
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "vkd file|*.vkd";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileName = sfd.FileName;
                    if (IsOpenUsingLibrary(fileName)) return;
                    EncryDecryFile.decryFile(sfd.FileName, Program._library + "Quatato1.vkd");
                    int result = AddToMyDataDao.IsQuatatoLibrary(Program._library + "Quatato1.vkd");
                    // Only result 3 leads to the replacement prompt. Results 0 and 1 show
                    // warnings, and any other value does nothing.
                    if (result == 3)
                    {
                        MessageControl messageControl = new MessageControl();
                        messageControl.MessageInfo = lang.GetString(English_Mapping_Table.UPDATE_QUATATO_LIBRARY_PROMPT);//update Quatato library
                        messageControl.TitleInfo = lang.GetString(English_Mapping_Table.UPDATE_QUATATO_LIBRARY);
                        messageControl.ShowMode = MessageControl.DialogButtons.OKCancel;
                        if (messageControl.ShowDialog() == DialogResult.OK)
                        {
                            // The vendor connection is closed before its file is deleted. A failed
                            // delete leaves the old file in place and stops with a warning.
                            AccessHelper.CloseQuatato();
                            try
                            {
                                System.IO.File.Delete(Program.quatatoLibrary);
                            }
                            catch (Exception exc)
                            {
                                Console.WriteLine(exc.ToString());
                                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UPDATE_QUATATO_LIBRARY_FAILED), "Attention");
                                return;
                            }
                            // The checked temporary file is copied into place and then removed.
                            System.IO.File.Copy(Program._library + "Quatato1.vkd", Program.quatatoLibrary);
                            System.IO.File.Delete(Program._library + "Quatato1.vkd");

                            // If the new vendor file cannot be opened, the whole form closes.
                            if (!AccessHelper.OpenQuatato(Program.quatatoLibrary)) { this.Close(); return; }
                            quatatoLibraryControl.LoadLibraryData(Program.quatatoLibrary);
                            quatatoLibraryControl.ChangeToCommonColor(quatatoLibraryControl.Index);
                            // Tab selection resets to index 0: the old index loses its highlight
                            // first, then index 0 is highlighted.
                            quatatoLibraryControl.Index = 0;
                            quatatoLibraryControl.ChangeToHighlightColor(quatatoLibraryControl.Index);

                            quatatoLibraryControl.ChangeToBrandHighlight();
                            quatatoLibraryControl.SetColumn0Value();
                            quatatoLibraryControl.ClearSearchText();
                            // The update ends on the vendor library page, with the "other" paths
                            // cleared as in ShowControl(1).
                            HideControl(pageID);
                            pageID = "Quatato Page";
                            VisibleControl(pageID);
                            otherLibraryControl.LibraryPath = string.Empty;
                            otherLibraryControl._LibraryPath = string.Empty;
                            SetQuatatoPageMenu();
                        }
                        else
                        {
                            // Declining only removes the temporary file.
                            System.IO.File.Delete(Program._library + "Quatato1.vkd");
                        }
                    }
                    else if (result == 0) //other error
                    {
                        GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_UPDATE_QUATATO_LIBRARY), "Attention");
                    }
                    else if (result == 1)//prompt: need upgrade software
                    {
                        GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UPGRADE_QUATATO_SOFTWARE_PROMPT), "Attention");
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.UNABLE_UPDATE_QUATATO_LIBRARY), "Attention");
                }
                finally
                {
                    try
                    {
                        if (System.IO.File.Exists(Program._library + "Quatato1.vkd")) { System.IO.File.Delete(Program._library + "Quatato1.vkd"); }
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.ToString());
                    }
                }
            }
        }

        public void TranslateUIMultiLanguage()
        {
            // Sets every fixed caption from the Language lookup, keyed by English_Mapping_Table.
            this.Text = lang.GetString(English_Mapping_Table.QUATATO_DATABASE_GENERATOR);
            fileToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.FILE);
            AddNewDeviceToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.ADD_NEW_DEVICE);
            QuatatoToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.ADD_DEVICE_FROM_QUATATO);
            OtherToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.ADD_DEVICE_FROM_ANOTHER);
            ExportToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.EXPORT_MY_LIBRARY);
            ExportSelectedDeviceToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.EXPORT_SELECTED_DEVICE);
            ControllerConnectionToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.CONTROLLER_CONNECTION);
            QuitToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.QUIT);
            editToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.EDIT);
            deleteToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.DELETE);
            duplicateToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.DUPLICATE);
            preferenceToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.PREFERENCES);
            libraryToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.LIBRARY);
            QuatatoLibraryToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.QUATATO_LIBRARY);
            helpToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.HELP);
            updateQuatatoLibraryToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.UPDATE_QUATATO_LIBRARY);
            aboutToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.ABOUT);
            userManualMenuItem.Text = lang.GetString(English_Mapping_Table.USER_MANUAL);
            // The recent items are rebuilt from the slot paths, with a space and the localized
            // library word after the name.
            other3ToolStripMenuItem.Text = GetSlotCaption(Program.Library_3);
            other2ToolStripMenuItem.Text = GetSlotCaption(Program.Library_2);
            other1ToolStripMenuItem.Text = GetSlotCaption(Program.Library_1);
            copyToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.COPY);
            pasteToolStripMenuItem.Text = lang.GetString(English_Mapping_Table.PASTE);
        }

        private string GetSlotCaption(string path)
        {
            if (string.IsNullOrEmpty(path)) return string.Empty;
            return GetShortLibraryName(path) + " " + lang.GetString(English_Mapping_Table.LIBRARY);
        }

        /// <summary>
        /// The name used for the page title and menu caption: the file name without ".vkd", so
        /// "Lights.vkd" becomes "Lights". Names of 35 characters or more are cut to 35 and given
        /// "...", so a 40-character name becomes 38 characters; a name of exactly 35 characters
        /// also gets the dots.
        /// </summary>
        private static string GetShortLibraryName(string path)
        {
            string name = System.IO.Path.GetFileName(path).Replace(".vkd", "");
            if (name.Length >= 35)
            {
                name = name.Substring(0, 35) + "...";
            }
            return name;
        }

        public void TranslateUI()
        {
            // The form is hidden while all captions change, and its size is restored afterwards,
            // so relabelling does not leave the window resized.
            System.Drawing.Size size = this.Size;
            this.Visible = false;
            

            TranslateUIMultiLanguage();
            menuStrip.Visible = true;
            quatatoLibraryControl.TranslateUI();
            myLibraryControl.TranslateUI();
            otherLibraryControl.TranslateUI();
            editControl.TranslateUI();
            preferenceControl1.TranslateUI();

            // The overlay's replace control is translated only when an opaque layer has been
            // created.
            if (cmd.m_OpaqueLayer != null)
                cmd.m_OpaqueLayer.replaceCtrl.TranslateUI();

            this.Size = size;

            this.Visible = true;
        }

        private void ExportSelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.myLibraryControl.exportSelectedDevice();
        }



        /// <summary>
        /// Writes C# source through ImportDataLog.WriteCS for a Form_property class. Its MainFormUI
        /// dictionary holds the current size, position and font of each direct control of the form,
        /// in the same shape that GetOutMainUI reads back.
        /// </summary>
        public void GetInMainUI()
        {
            ImportDataLog.WriteCS("using System;");
            ImportDataLog.WriteCS("using System.Collections.Generic;");
            ImportDataLog.WriteCS("using System.Linq;");
            ImportDataLog.WriteCS("using System.Text;");
            ImportDataLog.WriteCS("namespace Database_Generator");
            ImportDataLog.WriteCS("{");
            ImportDataLog.WriteCS("static class Form_property");
            ImportDataLog.WriteCS("{");
            ImportDataLog.WriteCS("public class SetFormProperty");
            ImportDataLog.WriteCS("{");
            ImportDataLog.WriteCS("public System.Drawing.Size m_Size;");
            ImportDataLog.WriteCS("public System.Drawing.Point m_Point;");
            ImportDataLog.WriteCS("public double m_FontSize;");
            ImportDataLog.WriteCS("public bool m_FontBolder;");
            ImportDataLog.WriteCS("public SetFormProperty(System.Drawing.Size size, System.Drawing.Point point, double FontSize, bool FontBolder)");
            ImportDataLog.WriteCS("{");
            ImportDataLog.WriteCS("m_Size = size;");
            ImportDataLog.WriteCS("m_Point = point;");
            ImportDataLog.WriteCS("m_FontSize = FontSize;");
            ImportDataLog.WriteCS("m_FontBolder = FontBolder;");
            ImportDataLog.WriteCS("}");
            ImportDataLog.WriteCS("};");
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> MainFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getMainFormUI()");
            ImportDataLog.WriteCS("{");
            foreach (Control c in this.Controls)
            {
                // Writes one Add line per control. A control named pictureBox of 800 × 600 at (0,
                // 24) with a 9-point regular font gives MainFormUI.Add("pictureBox",new
                // SetFormProperty(new System.Drawing.Size(800,600),new
                // System.Drawing.Point(0,24),9,False));
                ImportDataLog.WriteCS("MainFormUI.Add(" + "\"" + c.Name + "\"" + "," + "new SetFormProperty(" + "new System.Drawing.Size(" + c.Size.Width.ToString() + "," + c.Size.Height.ToString() + ")," + "new System.Drawing.Point(" + c.Location.X.ToString() + "," + c.Location.Y.ToString() + ")," + c.Font.Size.ToString() + "," + c.Font.Bold.ToString() + "));");
            }
            ImportDataLog.WriteCS("}");
        }

        /// <summary>
        /// Applies the stored layout to every direct control except mainPanel. Every other control
        /// name must be a key in Form_property.MainFormUI, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        public void GetOutMainUI()
        {
            string name = string.Empty;
            float fontize;
            foreach (Control c in this.Controls)
            {
                name = c.Name;
                if (name != "mainPanel")
                {
                    c.Size = Form_property.MainFormUI[name].m_Size;
                    c.Location = Form_property.MainFormUI[name].m_Point;
                    // Stored font sizes are divided by the scale factor, so 12 at 1.50 becomes 8
                    // points, and the stored bold flag picks the style.
                    fontize = Convert.ToSingle(Form_property.MainFormUI[name].m_FontSize / Program.DPI);
                    if (Form_property.MainFormUI[name].m_FontBolder)
                    {
                        c.Font = new System.Drawing.Font("Microsoft Sans Serif", fontize, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        c.Font = new System.Drawing.Font("Microsoft Sans Serif", fontize, System.Drawing.FontStyle.Regular);
                    }
                }
            }
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            // Copies the form's position and size into Program's shared fields on every move;
            // SizeChanged below updates only the size.
            Program.MainFormX = this.Location.X;
            Program.MainFormY = this.Location.Y;
            Program.MainFormWidth = this.Size.Width;
            Program.MainFormHeight = this.Size.Height;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            Program.MainFormWidth = this.Size.Width;
            Program.MainFormHeight = this.Size.Height;
        }

        private void updateTypeNameMenuItem_Click(object sender, EventArgs e)
        {
            UpdateDevTypeNameControl updateDev = new UpdateDevTypeNameControl();
            if (updateDev.ShowDialog() == DialogResult.OK)
            {
                // The renamed devices are in My Library: its list is read again, with its tab,
                // sort and search.
                myLibraryControl.GetModelInfoTable();
                myLibraryControl.Search();
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.editControl.PasteAction();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.editControl.CopyAction();
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copy and paste appear only on the edit page with editor index 0 or 4, except that
            // index 4 with protocol "HTTP(S)" hides them.
            if ((this.editControl.index == 0 || this.editControl.index == 4) && this.pageID.Equals("Edit Page"))
            {
                if (this.editControl.index == 4 && EditControl.Protocol == "HTTP(S)")
                {
                    this.copyToolStripMenuItem.Visible = false;
                    this.pasteToolStripMenuItem.Visible = false;
                }
                else 
                {
                    this.copyToolStripMenuItem.Visible = true;
                    this.pasteToolStripMenuItem.Visible = true;
                    // Paste is enabled only while the clipboard holds data in the "CopiedRows"
                    // format.
                    if (Clipboard.ContainsData("CopiedRows"))
                    {
                        this.pasteToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.pasteToolStripMenuItem.Enabled = false;
                    }
                }
            }
            else
            {
                this.copyToolStripMenuItem.Visible = false;
                this.pasteToolStripMenuItem.Visible = false;
            }
        }
        private void MainForm_Resize(object sender, EventArgs e)
        {
            Console.WriteLine("MainForm_Resize");
        }

        private void userManualMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = "";
            try
            {
                // The help file is looked for in the application's startup folder; any exception
                // from opening it is only written to the console.
                fileName = Application.StartupPath + @"\Quatato_Manual.chm";
                Help.ShowHelp(this, fileName);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }
    }
}
