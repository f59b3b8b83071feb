namespace Database_Generator
{
    partial class HTTPConfig
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label labelSecurity;
        private System.Windows.Forms.ComboBox comboboxSecurity;
        private System.Windows.Forms.Label labelMethod;
        private System.Windows.Forms.Label labelUriName;
        private System.Windows.Forms.Label labelUriCmd;
        private System.Windows.Forms.TextBox editUriName;
        private System.Windows.Forms.TextBox editUriCmd;
        private System.Windows.Forms.Label btnSave;
        private System.Windows.Forms.ComboBox comboboxMethod;
        private System.Windows.Forms.ComboBox comboBoxContentType;
        private System.Windows.Forms.TextBox editParamCmd;
        private System.Windows.Forms.TextBox editParamName;
        private System.Windows.Forms.Label labelParamCmd;
        private System.Windows.Forms.Label labelParamName;
        private System.Windows.Forms.TextBox editBodyCmd;
        private System.Windows.Forms.TextBox editBodyName;
        private System.Windows.Forms.Label labelBodyCmd;
        private System.Windows.Forms.Label labelBodyName;
        private System.Windows.Forms.TextBox editHeaderCmd;
        private System.Windows.Forms.TextBox editHeaderName;
        private System.Windows.Forms.Label labelHeaderName;
        private System.Windows.Forms.Label btnCancel;
        private System.Windows.Forms.Label btnInsertEdit;
        private System.Windows.Forms.Label btnUnsertEnter;
        private System.Windows.Forms.Label btnInsertDropMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem NullToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aBellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bBackspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tHorizontalTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nLineFeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vVerticalTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rCarriageReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eEscapeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backslashToolStripMenuItem;
        private System.Windows.Forms.Label btnClearUri;
        private System.Windows.Forms.Label btnClearParam;
        private System.Windows.Forms.Label btnClearBody;
        private System.Windows.Forms.Label btnClearHeader;
        private System.Windows.Forms.Label labelHeaderCmd;
        private System.Windows.Forms.PictureBox picWarningUri;
        private System.Windows.Forms.PictureBox picWarningParam;
        private System.Windows.Forms.PictureBox picWarningHeader;
        private System.Windows.Forms.PictureBox picWarningBody;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label btnEscapesList;
        private System.Windows.Forms.CheckBox checkBoxApplyJson;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTTPConfig));
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSecurity = new System.Windows.Forms.Label();
            this.comboboxSecurity = new System.Windows.Forms.ComboBox();
            this.labelMethod = new System.Windows.Forms.Label();
            this.labelUriName = new System.Windows.Forms.Label();
            this.labelUriCmd = new System.Windows.Forms.Label();
            this.editUriName = new System.Windows.Forms.TextBox();
            this.editUriCmd = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.comboboxMethod = new System.Windows.Forms.ComboBox();
            this.comboBoxContentType = new System.Windows.Forms.ComboBox();
            this.editParamCmd = new System.Windows.Forms.TextBox();
            this.editParamName = new System.Windows.Forms.TextBox();
            this.labelParamCmd = new System.Windows.Forms.Label();
            this.labelParamName = new System.Windows.Forms.Label();
            this.editBodyCmd = new System.Windows.Forms.TextBox();
            this.editBodyName = new System.Windows.Forms.TextBox();
            this.labelBodyCmd = new System.Windows.Forms.Label();
            this.labelBodyName = new System.Windows.Forms.Label();
            this.editHeaderCmd = new System.Windows.Forms.TextBox();
            this.editHeaderName = new System.Windows.Forms.TextBox();
            this.labelHeaderName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Label();
            this.btnInsertEdit = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NullToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aBellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bBackspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tHorizontalTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nLineFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vVerticalTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rCarriageReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eEscapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backslashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnsertEnter = new System.Windows.Forms.Label();
            this.btnInsertDropMenu = new System.Windows.Forms.Label();
            this.btnClearUri = new System.Windows.Forms.Label();
            this.btnClearParam = new System.Windows.Forms.Label();
            this.btnClearBody = new System.Windows.Forms.Label();
            this.btnClearHeader = new System.Windows.Forms.Label();
            this.labelHeaderCmd = new System.Windows.Forms.Label();
            this.picWarningUri = new System.Windows.Forms.PictureBox();
            this.picWarningParam = new System.Windows.Forms.PictureBox();
            this.picWarningHeader = new System.Windows.Forms.PictureBox();
            this.picWarningBody = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnEscapesList = new System.Windows.Forms.Label();
            this.checkBoxApplyJson = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningUri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
            // 
            // labelSecurity
            // 
            this.labelSecurity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.labelSecurity, "labelSecurity");
            this.labelSecurity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelSecurity.Name = "labelSecurity";
            // 
            // comboboxSecurity
            // 
            this.comboboxSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxSecurity.FormattingEnabled = true;
            this.comboboxSecurity.Items.AddRange(new object[] {
            resources.GetString("comboboxSecurity.Items"),
            resources.GetString("comboboxSecurity.Items1")});
            resources.ApplyResources(this.comboboxSecurity, "comboboxSecurity");
            this.comboboxSecurity.Name = "comboboxSecurity";
            // 
            // labelMethod
            // 
            this.labelMethod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.labelMethod, "labelMethod");
            this.labelMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelMethod.Name = "labelMethod";
            // 
            // labelUriName
            // 
            this.labelUriName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelUriName, "labelUriName");
            this.labelUriName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelUriName.Name = "labelUriName";
            // 
            // labelUriCmd
            // 
            this.labelUriCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelUriCmd, "labelUriCmd");
            this.labelUriCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelUriCmd.Name = "labelUriCmd";
            // 
            // editUriName
            // 
            resources.ApplyResources(this.editUriName, "editUriName");
            this.editUriName.Name = "editUriName";
            // 
            // editUriCmd
            // 
            resources.ApplyResources(this.editUriCmd, "editUriCmd");
            this.editUriCmd.Name = "editUriCmd";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSaveClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Database_Generator.Properties.Resources.libraryClosePaneNormal;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // comboboxMethod
            // 
            this.comboboxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxMethod.FormattingEnabled = true;
            this.comboboxMethod.Items.AddRange(new object[] {
            resources.GetString("comboboxMethod.Items"),
            resources.GetString("comboboxMethod.Items1"),
            resources.GetString("comboboxMethod.Items2"),
            resources.GetString("comboboxMethod.Items3"),
            resources.GetString("comboboxMethod.Items4"),
            resources.GetString("comboboxMethod.Items5"),
            resources.GetString("comboboxMethod.Items6"),
            resources.GetString("comboboxMethod.Items7"),
            resources.GetString("comboboxMethod.Items8")});
            resources.ApplyResources(this.comboboxMethod, "comboboxMethod");
            this.comboboxMethod.Name = "comboboxMethod";
            // 
            // comboBoxContentType
            // 
            this.comboBoxContentType.FormattingEnabled = true;
            this.comboBoxContentType.Items.AddRange(new object[] {
            resources.GetString("comboBoxContentType.Items"),
            resources.GetString("comboBoxContentType.Items1"),
            resources.GetString("comboBoxContentType.Items2"),
            resources.GetString("comboBoxContentType.Items3"),
            resources.GetString("comboBoxContentType.Items4"),
            resources.GetString("comboBoxContentType.Items5"),
            resources.GetString("comboBoxContentType.Items6"),
            resources.GetString("comboBoxContentType.Items7")});
            resources.ApplyResources(this.comboBoxContentType, "comboBoxContentType");
            this.comboBoxContentType.Name = "comboBoxContentType";
            this.comboBoxContentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentType_SelectedIndexChanged);
            // 
            // editParamCmd
            // 
            resources.ApplyResources(this.editParamCmd, "editParamCmd");
            this.editParamCmd.Name = "editParamCmd";
            // 
            // editParamName
            // 
            resources.ApplyResources(this.editParamName, "editParamName");
            this.editParamName.Name = "editParamName";
            // 
            // labelParamCmd
            // 
            this.labelParamCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelParamCmd, "labelParamCmd");
            this.labelParamCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelParamCmd.Name = "labelParamCmd";
            // 
            // labelParamName
            // 
            this.labelParamName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelParamName, "labelParamName");
            this.labelParamName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelParamName.Name = "labelParamName";
            // 
            // editBodyCmd
            // 
            resources.ApplyResources(this.editBodyCmd, "editBodyCmd");
            this.editBodyCmd.Name = "editBodyCmd";
            // 
            // editBodyName
            // 
            resources.ApplyResources(this.editBodyName, "editBodyName");
            this.editBodyName.Name = "editBodyName";
            // 
            // labelBodyCmd
            // 
            this.labelBodyCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelBodyCmd, "labelBodyCmd");
            this.labelBodyCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelBodyCmd.Name = "labelBodyCmd";
            // 
            // labelBodyName
            // 
            this.labelBodyName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelBodyName, "labelBodyName");
            this.labelBodyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelBodyName.Name = "labelBodyName";
            // 
            // editHeaderCmd
            // 
            resources.ApplyResources(this.editHeaderCmd, "editHeaderCmd");
            this.editHeaderCmd.Name = "editHeaderCmd";
            // 
            // editHeaderName
            // 
            resources.ApplyResources(this.editHeaderName, "editHeaderName");
            this.editHeaderName.Name = "editHeaderName";
            // 
            // labelHeaderName
            // 
            this.labelHeaderName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelHeaderName, "labelHeaderName");
            this.labelHeaderName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelHeaderName.Name = "labelHeaderName";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Image = global::Database_Generator.Properties.Resources.Rectangle_8;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancelClick);
            // 
            // btnInsertEdit
            // 
            this.btnInsertEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnInsertEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertEdit.Image = global::Database_Generator.Properties.Resources.buttonAddTextfield;
            resources.ApplyResources(this.btnInsertEdit, "btnInsertEdit");
            this.btnInsertEdit.Name = "btnInsertEdit";
            this.btnInsertEdit.Click += new System.EventHandler(this.btnInsertEdit_Click);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NullToolStripMenuItem,
            this.aBellToolStripMenuItem,
            this.bBackspaceToolStripMenuItem,
            this.tHorizontalTabToolStripMenuItem,
            this.nLineFeedToolStripMenuItem,
            this.vVerticalTabToolStripMenuItem,
            this.rCarriageReturnToolStripMenuItem,
            this.eEscapeToolStripMenuItem,
            this.backslashToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // NullToolStripMenuItem
            // 
            this.NullToolStripMenuItem.Name = "NullToolStripMenuItem";
            resources.ApplyResources(this.NullToolStripMenuItem, "NullToolStripMenuItem");
            this.NullToolStripMenuItem.Click += new System.EventHandler(this.MenuNull_Click);
            // 
            // aBellToolStripMenuItem
            // 
            this.aBellToolStripMenuItem.Name = "aBellToolStripMenuItem";
            resources.ApplyResources(this.aBellToolStripMenuItem, "aBellToolStripMenuItem");
            this.aBellToolStripMenuItem.Click += new System.EventHandler(this.MenuBell_Click);
            // 
            // bBackspaceToolStripMenuItem
            // 
            this.bBackspaceToolStripMenuItem.Name = "bBackspaceToolStripMenuItem";
            resources.ApplyResources(this.bBackspaceToolStripMenuItem, "bBackspaceToolStripMenuItem");
            this.bBackspaceToolStripMenuItem.Click += new System.EventHandler(this.MenuBackspace_Click);
            // 
            // tHorizontalTabToolStripMenuItem
            // 
            this.tHorizontalTabToolStripMenuItem.Name = "tHorizontalTabToolStripMenuItem";
            resources.ApplyResources(this.tHorizontalTabToolStripMenuItem, "tHorizontalTabToolStripMenuItem");
            this.tHorizontalTabToolStripMenuItem.Click += new System.EventHandler(this.MenuHorizontal_Click);
            // 
            // nLineFeedToolStripMenuItem
            // 
            this.nLineFeedToolStripMenuItem.Name = "nLineFeedToolStripMenuItem";
            resources.ApplyResources(this.nLineFeedToolStripMenuItem, "nLineFeedToolStripMenuItem");
            this.nLineFeedToolStripMenuItem.Click += new System.EventHandler(this.MenuLineFeed_Click);
            // 
            // vVerticalTabToolStripMenuItem
            // 
            this.vVerticalTabToolStripMenuItem.Name = "vVerticalTabToolStripMenuItem";
            resources.ApplyResources(this.vVerticalTabToolStripMenuItem, "vVerticalTabToolStripMenuItem");
            this.vVerticalTabToolStripMenuItem.Click += new System.EventHandler(this.MenuVertical_Click);
            // 
            // rCarriageReturnToolStripMenuItem
            // 
            this.rCarriageReturnToolStripMenuItem.Name = "rCarriageReturnToolStripMenuItem";
            resources.ApplyResources(this.rCarriageReturnToolStripMenuItem, "rCarriageReturnToolStripMenuItem");
            this.rCarriageReturnToolStripMenuItem.Click += new System.EventHandler(this.MenuReturn_Click);
            // 
            // eEscapeToolStripMenuItem
            // 
            this.eEscapeToolStripMenuItem.Name = "eEscapeToolStripMenuItem";
            resources.ApplyResources(this.eEscapeToolStripMenuItem, "eEscapeToolStripMenuItem");
            this.eEscapeToolStripMenuItem.Click += new System.EventHandler(this.MenuEscapel_Click);
            // 
            // backslashToolStripMenuItem
            // 
            this.backslashToolStripMenuItem.Name = "backslashToolStripMenuItem";
            resources.ApplyResources(this.backslashToolStripMenuItem, "backslashToolStripMenuItem");
            this.backslashToolStripMenuItem.Click += new System.EventHandler(this.MenuBackslash_Click);
            // 
            // btnUnsertEnter
            // 
            this.btnUnsertEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnUnsertEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnsertEnter.Image = global::Database_Generator.Properties.Resources.icon_2;
            resources.ApplyResources(this.btnUnsertEnter, "btnUnsertEnter");
            this.btnUnsertEnter.Name = "btnUnsertEnter";
            this.btnUnsertEnter.Click += new System.EventHandler(this.btnUnsertEnter_Click);
            // 
            // btnInsertDropMenu
            // 
            this.btnInsertDropMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnInsertDropMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDropMenu.Image = global::Database_Generator.Properties.Resources.dropmenu;
            resources.ApplyResources(this.btnInsertDropMenu, "btnInsertDropMenu");
            this.btnInsertDropMenu.Name = "btnInsertDropMenu";
            this.btnInsertDropMenu.Click += new System.EventHandler(this.btnInsertDropMenu_Click);
            // 
            // btnClearUri
            // 
            this.btnClearUri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnClearUri.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnClearUri, "btnClearUri");
            this.btnClearUri.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnClearUri.Name = "btnClearUri";
            this.btnClearUri.Click += new System.EventHandler(this.btnClearUri_Click);
            // 
            // btnClearParam
            // 
            this.btnClearParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnClearParam.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnClearParam, "btnClearParam");
            this.btnClearParam.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnClearParam.Name = "btnClearParam";
            this.btnClearParam.Click += new System.EventHandler(this.btnClearParam_Click);
            // 
            // btnClearBody
            // 
            this.btnClearBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnClearBody.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnClearBody, "btnClearBody");
            this.btnClearBody.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnClearBody.Name = "btnClearBody";
            this.btnClearBody.Click += new System.EventHandler(this.btnClearBody_Click);
            // 
            // btnClearHeader
            // 
            this.btnClearHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnClearHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnClearHeader, "btnClearHeader");
            this.btnClearHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnClearHeader.Name = "btnClearHeader";
            this.btnClearHeader.Click += new System.EventHandler(this.btnClearHeader_Click);
            // 
            // labelHeaderCmd
            // 
            this.labelHeaderCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.labelHeaderCmd, "labelHeaderCmd");
            this.labelHeaderCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelHeaderCmd.Name = "labelHeaderCmd";
            // 
            // picWarningUri
            // 
            this.picWarningUri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.picWarningUri.Image = global::Database_Generator.Properties.Resources.no_response;
            resources.ApplyResources(this.picWarningUri, "picWarningUri");
            this.picWarningUri.Name = "picWarningUri";
            this.picWarningUri.TabStop = false;
            // 
            // picWarningParam
            // 
            this.picWarningParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.picWarningParam.Image = global::Database_Generator.Properties.Resources.no_response;
            resources.ApplyResources(this.picWarningParam, "picWarningParam");
            this.picWarningParam.Name = "picWarningParam";
            this.picWarningParam.TabStop = false;
            // 
            // picWarningHeader
            // 
            this.picWarningHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.picWarningHeader.Image = global::Database_Generator.Properties.Resources.no_response;
            resources.ApplyResources(this.picWarningHeader, "picWarningHeader");
            this.picWarningHeader.Name = "picWarningHeader";
            this.picWarningHeader.TabStop = false;
            // 
            // picWarningBody
            // 
            this.picWarningBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.picWarningBody.Image = global::Database_Generator.Properties.Resources.no_response;
            resources.ApplyResources(this.picWarningBody, "picWarningBody");
            this.picWarningBody.Name = "picWarningBody";
            this.picWarningBody.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // btnEscapesList
            // 
            this.btnEscapesList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnEscapesList.ContextMenuStrip = this.contextMenuStrip;
            this.btnEscapesList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEscapesList.Image = global::Database_Generator.Properties.Resources.command;
            resources.ApplyResources(this.btnEscapesList, "btnEscapesList");
            this.btnEscapesList.Name = "btnEscapesList";
            this.btnEscapesList.Click += new System.EventHandler(this.btnEscapesList_Click);
            // 
            // checkBoxApplyJson
            // 
            resources.ApplyResources(this.checkBoxApplyJson, "checkBoxApplyJson");
            this.checkBoxApplyJson.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxApplyJson.ForeColor = System.Drawing.Color.White;
            this.checkBoxApplyJson.Name = "checkBoxApplyJson";
            this.checkBoxApplyJson.UseVisualStyleBackColor = false;
            // 
            // HTTPConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.checkBoxApplyJson);
            this.Controls.Add(this.picWarningBody);
            this.Controls.Add(this.picWarningHeader);
            this.Controls.Add(this.picWarningParam);
            this.Controls.Add(this.picWarningUri);
            this.Controls.Add(this.btnClearHeader);
            this.Controls.Add(this.btnClearBody);
            this.Controls.Add(this.btnClearParam);
            this.Controls.Add(this.btnClearUri);
            this.Controls.Add(this.btnInsertEdit);
            this.Controls.Add(this.btnEscapesList);
            this.Controls.Add(this.btnUnsertEnter);
            this.Controls.Add(this.btnInsertDropMenu);
            this.Controls.Add(this.editBodyCmd);
            this.Controls.Add(this.editBodyName);
            this.Controls.Add(this.labelBodyCmd);
            this.Controls.Add(this.labelBodyName);
            this.Controls.Add(this.editHeaderCmd);
            this.Controls.Add(this.editHeaderName);
            this.Controls.Add(this.labelHeaderCmd);
            this.Controls.Add(this.labelHeaderName);
            this.Controls.Add(this.editParamCmd);
            this.Controls.Add(this.editParamName);
            this.Controls.Add(this.labelParamCmd);
            this.Controls.Add(this.labelParamName);
            this.Controls.Add(this.comboBoxContentType);
            this.Controls.Add(this.comboboxMethod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.editUriCmd);
            this.Controls.Add(this.editUriName);
            this.Controls.Add(this.labelUriCmd);
            this.Controls.Add(this.labelUriName);
            this.Controls.Add(this.labelMethod);
            this.Controls.Add(this.comboboxSecurity);
            this.Controls.Add(this.labelSecurity);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(166)))), ((int)(((byte)(131)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HTTPConfig";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.HTTPConfig_Load);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWarningUri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion        
    }
}
