namespace Database_Generator
{
    partial class ImportDeviceControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDeviceControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.otherDbBox = new System.Windows.Forms.PictureBox();
            this.copyBox = new System.Windows.Forms.PictureBox();
            this.quatatoBox = new System.Windows.Forms.PictureBox();
            this.createBox = new System.Windows.Forms.PictureBox();
            this.closeBox = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.relayPanel = new System.Windows.Forms.Panel();
            this.labelLan = new System.Windows.Forms.Label();
            this.labelRelay = new System.Windows.Forms.Label();
            this.labelIR = new System.Windows.Forms.Label();
            this.labelRs232 = new System.Windows.Forms.Label();
            this.allPanel = new System.Windows.Forms.Panel();
            this.labelAll = new System.Windows.Forms.Label();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.labelDO = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelCategories = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mfr_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_type_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.model_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mfr_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_type_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.model_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ioNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.irNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relayNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rs232Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rs422Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rs485Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.create_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.input_mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.protocol_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTipLibrary = new System.Windows.Forms.ToolTip(this.components);
            this.labelString2 = new System.Windows.Forms.Label();
            this.labelString1 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelBrand = new System.Windows.Forms.Label();
            this.editbtn = new System.Windows.Forms.Label();
            this.interfaceTabPanel = new System.Windows.Forms.Panel();
            this.columnPanel = new System.Windows.Forms.Panel();
            this.panelSearch.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otherDbBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quatatoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).BeginInit();
            this.relayPanel.SuspendLayout();
            this.allPanel.SuspendLayout();
            this.panelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.interfaceTabPanel.SuspendLayout();
            this.columnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSearch
            // 
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.panelSearch.Controls.Add(this.panel1);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Name = "panelSearch";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.textBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchBar_KeyPress);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.Search_Click);
            // 
            // panelTitle
            // 
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.BackColor = System.Drawing.Color.Black;
            this.panelTitle.Controls.Add(this.otherDbBox);
            this.panelTitle.Controls.Add(this.copyBox);
            this.panelTitle.Controls.Add(this.quatatoBox);
            this.panelTitle.Controls.Add(this.createBox);
            this.panelTitle.Controls.Add(this.closeBox);
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.ForeColor = System.Drawing.Color.Black;
            this.panelTitle.Name = "panelTitle";
            // 
            // otherDbBox
            // 
            this.otherDbBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.otherDbBox.Image = global::Database_Generator.Properties.Resources.icon_other_database;
            resources.ApplyResources(this.otherDbBox, "otherDbBox");
            this.otherDbBox.Name = "otherDbBox";
            this.otherDbBox.TabStop = false;
            this.otherDbBox.Click += new System.EventHandler(this.otherDbBox_Click);
            // 
            // copyBox
            // 
            this.copyBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.copyBox.Image = global::Database_Generator.Properties.Resources.icon_duplicate;
            resources.ApplyResources(this.copyBox, "copyBox");
            this.copyBox.Name = "copyBox";
            this.copyBox.TabStop = false;
            this.copyBox.Click += new System.EventHandler(this.CopyBox_Click);
            // 
            // quatatoBox
            // 
            this.quatatoBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.quatatoBox.Image = global::Database_Generator.Properties.Resources.icon_database;
            resources.ApplyResources(this.quatatoBox, "quatatoBox");
            this.quatatoBox.Name = "quatatoBox";
            this.quatatoBox.TabStop = false;
            this.quatatoBox.Click += new System.EventHandler(this.QuatatoBox_Click);
            // 
            // createBox
            // 
            this.createBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.createBox.Image = global::Database_Generator.Properties.Resources.icon_add;
            resources.ApplyResources(this.createBox, "createBox");
            this.createBox.Name = "createBox";
            this.createBox.TabStop = false;
            this.createBox.Click += new System.EventHandler(this.CreateBox_Click);
            // 
            // closeBox
            // 
            this.closeBox.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.closeBox, "closeBox");
            this.closeBox.Name = "closeBox";
            this.closeBox.TabStop = false;
            this.closeBox.Click += new System.EventHandler(this.CloseBox_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            // 
            // relayPanel
            // 
            this.relayPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.relayPanel.Controls.Add(this.labelLan);
            this.relayPanel.Controls.Add(this.labelRelay);
            resources.ApplyResources(this.relayPanel, "relayPanel");
            this.relayPanel.ForeColor = System.Drawing.Color.White;
            this.relayPanel.Name = "relayPanel";
            // 
            // labelLan
            // 
            this.labelLan.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelLan.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelLan, "labelLan");
            this.labelLan.ForeColor = System.Drawing.SystemColors.Window;
            this.labelLan.Name = "labelLan";
            this.labelLan.Click += new System.EventHandler(this.Lan_Click);
            // 
            // labelRelay
            // 
            this.labelRelay.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelRelay.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelRelay, "labelRelay");
            this.labelRelay.ForeColor = System.Drawing.SystemColors.Window;
            this.labelRelay.Name = "labelRelay";
            this.labelRelay.Click += new System.EventHandler(this.Relay_Click);
            // 
            // labelIR
            // 
            this.labelIR.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelIR.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelIR, "labelIR");
            this.labelIR.ForeColor = System.Drawing.SystemColors.Window;
            this.labelIR.Name = "labelIR";
            this.labelIR.Click += new System.EventHandler(this.IR_Click);
            // 
            // labelRs232
            // 
            this.labelRs232.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelRs232.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelRs232, "labelRs232");
            this.labelRs232.ForeColor = System.Drawing.SystemColors.Window;
            this.labelRs232.Name = "labelRs232";
            this.labelRs232.Click += new System.EventHandler(this.RS232_Click);
            // 
            // allPanel
            // 
            this.allPanel.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.allPanel.Controls.Add(this.labelAll);
            this.allPanel.Controls.Add(this.checkBox);
            resources.ApplyResources(this.allPanel, "allPanel");
            this.allPanel.Name = "allPanel";
            // 
            // labelAll
            // 
            this.labelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelAll, "labelAll");
            this.labelAll.ForeColor = System.Drawing.SystemColors.Window;
            this.labelAll.Name = "labelAll";
            this.labelAll.Click += new System.EventHandler(this.All_Click);
            // 
            // checkBox
            // 
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.checkBox.ForeColor = System.Drawing.Color.White;
            this.checkBox.Name = "checkBox";
            this.checkBox.UseVisualStyleBackColor = false;
            this.checkBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panelButton.Controls.Add(this.btnCancel);
            this.panelButton.Controls.Add(this.btnDelete);
            this.panelButton.Controls.Add(this.btnExport);
            this.panelButton.Controls.Add(this.btnImport);
            resources.ApplyResources(this.panelButton, "panelButton");
            this.panelButton.Name = "panelButton";
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.DeleteSelectDevice_Click);
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.ExportSelectedDevice_Click);
            // 
            // btnImport
            // 
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.Add_Click);
            // 
            // labelDO
            // 
            this.labelDO.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelDO.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelDO, "labelDO");
            this.labelDO.ForeColor = System.Drawing.SystemColors.Window;
            this.labelDO.Name = "labelDO";
            this.labelDO.Click += new System.EventHandler(this.DO_Click);
            // 
            // labelModel
            // 
            this.labelModel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelModel, "labelModel");
            this.labelModel.ForeColor = System.Drawing.Color.White;
            this.labelModel.Name = "labelModel";
            this.labelModel.Click += new System.EventHandler(this.Model_Click);
            // 
            // labelCategories
            // 
            this.labelCategories.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelCategories, "labelCategories");
            this.labelCategories.ForeColor = System.Drawing.Color.White;
            this.labelCategories.Name = "labelCategories";
            this.labelCategories.Click += new System.EventHandler(this.Categories_Click);
            // 
            // labelType
            // 
            this.labelType.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.ForeColor = System.Drawing.Color.White;
            this.labelType.Name = "labelType";
            this.labelType.Click += new System.EventHandler(this.Type_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.ForeColor = System.Drawing.Color.White;
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Click += new System.EventHandler(this.Version_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.mfr_name,
            this.dev_type_name,
            this.model_name,
            this.Type,
            this.source,
            this.ctrlTyp,
            this.mfr_id,
            this.dev_type_id,
            this.model_id,
            this.ioNum,
            this.irNum,
            this.relayNum,
            this.rs232Num,
            this.rs422Num,
            this.rs485Num,
            this.create_date,
            this.input_mode,
            this.protocol_type,
            this.Version});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dataGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGrid_Scroll);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.check.FalseValue = "false";
            resources.ApplyResources(this.check, "check");
            this.check.IndeterminateValue = "false";
            this.check.Name = "check";
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.TrueValue = "true";
            // 
            // mfr_name
            // 
            this.mfr_name.DataPropertyName = "mfr_name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mfr_name.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.mfr_name, "mfr_name");
            this.mfr_name.Name = "mfr_name";
            this.mfr_name.ReadOnly = true;
            this.mfr_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.mfr_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dev_type_name
            // 
            this.dev_type_name.DataPropertyName = "dev_type_name";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dev_type_name.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dev_type_name, "dev_type_name");
            this.dev_type_name.Name = "dev_type_name";
            this.dev_type_name.ReadOnly = true;
            this.dev_type_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dev_type_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // model_name
            // 
            this.model_name.DataPropertyName = "model_name";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.model_name.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.model_name, "model_name");
            this.model_name.Name = "model_name";
            this.model_name.ReadOnly = true;
            this.model_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.model_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Type.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // source
            // 
            this.source.DataPropertyName = "source";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.source.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.source, "source");
            this.source.Name = "source";
            this.source.ReadOnly = true;
            this.source.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.source.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ctrlTyp
            // 
            this.ctrlTyp.DataPropertyName = "ctrlTyp";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ctrlTyp.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.ctrlTyp, "ctrlTyp");
            this.ctrlTyp.Name = "ctrlTyp";
            this.ctrlTyp.ReadOnly = true;
            this.ctrlTyp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // mfr_id
            // 
            this.mfr_id.DataPropertyName = "mfr_id";
            resources.ApplyResources(this.mfr_id, "mfr_id");
            this.mfr_id.Name = "mfr_id";
            this.mfr_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dev_type_id
            // 
            this.dev_type_id.DataPropertyName = "dev_type_id";
            resources.ApplyResources(this.dev_type_id, "dev_type_id");
            this.dev_type_id.Name = "dev_type_id";
            this.dev_type_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // model_id
            // 
            this.model_id.DataPropertyName = "model_id";
            resources.ApplyResources(this.model_id, "model_id");
            this.model_id.Name = "model_id";
            this.model_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ioNum
            // 
            this.ioNum.DataPropertyName = "ioNum";
            resources.ApplyResources(this.ioNum, "ioNum");
            this.ioNum.Name = "ioNum";
            this.ioNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // irNum
            // 
            this.irNum.DataPropertyName = "irNum";
            resources.ApplyResources(this.irNum, "irNum");
            this.irNum.Name = "irNum";
            this.irNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // relayNum
            // 
            this.relayNum.DataPropertyName = "relayNum";
            resources.ApplyResources(this.relayNum, "relayNum");
            this.relayNum.Name = "relayNum";
            this.relayNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // rs232Num
            // 
            this.rs232Num.DataPropertyName = "rs232Num";
            resources.ApplyResources(this.rs232Num, "rs232Num");
            this.rs232Num.Name = "rs232Num";
            this.rs232Num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // rs422Num
            // 
            this.rs422Num.DataPropertyName = "rs422Num";
            resources.ApplyResources(this.rs422Num, "rs422Num");
            this.rs422Num.Name = "rs422Num";
            this.rs422Num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // rs485Num
            // 
            this.rs485Num.DataPropertyName = "rs485Num";
            resources.ApplyResources(this.rs485Num, "rs485Num");
            this.rs485Num.Name = "rs485Num";
            this.rs485Num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // create_date
            // 
            this.create_date.DataPropertyName = "create_date";
            resources.ApplyResources(this.create_date, "create_date");
            this.create_date.Name = "create_date";
            this.create_date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // input_mode
            // 
            this.input_mode.DataPropertyName = "input_mode";
            resources.ApplyResources(this.input_mode, "input_mode");
            this.input_mode.Name = "input_mode";
            this.input_mode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // protocol_type
            // 
            this.protocol_type.DataPropertyName = "protocol_type";
            resources.ApplyResources(this.protocol_type, "protocol_type");
            this.protocol_type.Name = "protocol_type";
            this.protocol_type.ReadOnly = true;
            this.protocol_type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Version
            // 
            this.Version.DataPropertyName = "version";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Version.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Version.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelString2
            // 
            resources.ApplyResources(this.labelString2, "labelString2");
            this.labelString2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelString2.Name = "labelString2";
            // 
            // labelString1
            // 
            resources.ApplyResources(this.labelString1, "labelString1");
            this.labelString1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelString1.Name = "labelString1";
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.pictureBox6.Image = global::Database_Generator.Properties.Resources.u235_line;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // labelBrand
            // 
            this.labelBrand.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelBrand, "labelBrand");
            this.labelBrand.ForeColor = System.Drawing.Color.White;
            this.labelBrand.Image = global::Database_Generator.Properties.Resources.indicator_down;
            this.labelBrand.Name = "labelBrand";
            this.labelBrand.Click += new System.EventHandler(this.Brand_Click);
            // 
            // editbtn
            // 
            resources.ApplyResources(this.editbtn, "editbtn");
            this.editbtn.BackColor = System.Drawing.Color.Transparent;
            this.editbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.editbtn.ForeColor = System.Drawing.Color.White;
            this.editbtn.Name = "editbtn";
            this.editbtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // interfaceTabPanel
            // 
            this.interfaceTabPanel.Controls.Add(this.relayPanel);
            this.interfaceTabPanel.Controls.Add(this.labelDO);
            this.interfaceTabPanel.Controls.Add(this.labelIR);
            this.interfaceTabPanel.Controls.Add(this.labelRs232);
            this.interfaceTabPanel.Controls.Add(this.allPanel);
            resources.ApplyResources(this.interfaceTabPanel, "interfaceTabPanel");
            this.interfaceTabPanel.Name = "interfaceTabPanel";
            // 
            // columnPanel
            // 
            this.columnPanel.Controls.Add(this.labelBrand);
            this.columnPanel.Controls.Add(this.labelCategories);
            this.columnPanel.Controls.Add(this.labelModel);
            this.columnPanel.Controls.Add(this.labelVersion);
            this.columnPanel.Controls.Add(this.labelType);
            this.columnPanel.Controls.Add(this.pictureBox6);
            resources.ApplyResources(this.columnPanel, "columnPanel");
            this.columnPanel.Name = "columnPanel";
            // 
            // ImportDeviceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.Controls.Add(this.editbtn);
            this.Controls.Add(this.labelString1);
            this.Controls.Add(this.labelString2);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.columnPanel);
            this.Controls.Add(this.interfaceTabPanel);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.panelTitle);
            this.Name = "ImportDeviceControl";
            this.Load += new System.EventHandler(this.ImportDeviceCtrl_Load);
            this.Resize += new System.EventHandler(this.ImportDeviceControl_Resize);
            this.panelSearch.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.otherDbBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quatatoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).EndInit();
            this.relayPanel.ResumeLayout(false);
            this.allPanel.ResumeLayout(false);
            this.allPanel.PerformLayout();
            this.panelButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.interfaceTabPanel.ResumeLayout(false);
            this.columnPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel relayPanel;
        private System.Windows.Forms.Panel allPanel;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.Label labelCategories;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox closeBox;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label labelAll;
        private System.Windows.Forms.Label labelRs232;
        private System.Windows.Forms.Label labelDO;
        private System.Windows.Forms.Label labelIR;
        private System.Windows.Forms.Label labelRelay;
        private System.Windows.Forms.Label labelBrand;
        private System.Windows.Forms.PictureBox copyBox;
        private System.Windows.Forms.PictureBox quatatoBox;
        private System.Windows.Forms.PictureBox createBox;
        private System.Windows.Forms.ToolTip toolTipLibrary;
        private System.Windows.Forms.Label labelString2;
        private System.Windows.Forms.Label labelString1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label editbtn;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label labelLan;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn mfr_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_type_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn model_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn source;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctrlTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn mfr_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_type_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn model_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ioNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn irNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn relayNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn rs232Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn rs422Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn rs485Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn create_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn input_mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn protocol_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.Panel interfaceTabPanel;
        private System.Windows.Forms.Panel columnPanel;
        private System.Windows.Forms.PictureBox otherDbBox;
    }
}
