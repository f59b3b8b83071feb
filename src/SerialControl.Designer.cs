namespace Database_Generator
{
    partial class SerialControl
    {
        /// <summary>
        /// The control fields are declared in SerialControl.cs and Dispose is in SerialControl.TypeChecksAndRowMenu.cs.
        /// Layout as recorded in Form_property.SerialFormUI; the grid columns are named as the code
        /// reads them, the first five in the order Rows.Add fills them and Send last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.labelQuickMode = new System.Windows.Forms.Label();
            this.labelHEX = new System.Windows.Forms.Label();
            this.labelASCII = new System.Windows.Forms.Label();
            this.labelAdd = new System.Windows.Forms.Label();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelDelete = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.labelMenu = new System.Windows.Forms.Label();
            this.labelEnter = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.untestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataRowcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToEthernetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.action_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action_cmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editHTTPCmd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnLearn = new Database_Generator.DataGridViewDisableButtonColumn();
            this.ReturnMsgNameList = new System.Windows.Forms.DataGridViewButtonColumn();
            this.return_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modified = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Send = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.dataRowcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.dataGridView);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 485);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.Controls.Add(this.labelHEX);
            this.panel2.Controls.Add(this.labelASCII);
            this.panel2.Controls.Add(this.label);
            this.panel2.Controls.Add(this.labelQuickMode);
            this.panel2.Controls.Add(this.labelEnter);
            this.panel2.Controls.Add(this.labelMenu);
            this.panel2.Controls.Add(this.labelText);
            this.panel2.Controls.Add(this.labelDelete);
            this.panel2.Controls.Add(this.labelCopy);
            this.panel2.Controls.Add(this.labelAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(507, 70);
            this.panel2.TabIndex = 1;
            // 
            // labelHEX
            // 
            this.labelHEX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHEX.Image = global::Database_Generator.Properties.Resources.btnHexDefault;
            this.labelHEX.Location = new System.Drawing.Point(30, 40);
            this.labelHEX.Name = "labelHEX";
            this.labelHEX.Size = new System.Drawing.Size(71, 21);
            this.labelHEX.TabIndex = 0;
            this.labelHEX.Click += new System.EventHandler(this.labelHEX_Click);
            // 
            // labelASCII
            // 
            this.labelASCII.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelASCII.Image = global::Database_Generator.Properties.Resources.btnASCIIActive;
            this.labelASCII.Location = new System.Drawing.Point(125, 40);
            this.labelASCII.Name = "labelASCII";
            this.labelASCII.Size = new System.Drawing.Size(71, 21);
            this.labelASCII.TabIndex = 1;
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label.Location = new System.Drawing.Point(30, 13);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(87, 16);
            this.label.TabIndex = 2;
            this.label.Text = "String Format";
            // 
            // labelQuickMode
            // 
            this.labelQuickMode.BackColor = System.Drawing.Color.FromArgb(133, 193, 47);
            this.labelQuickMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelQuickMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelQuickMode.ForeColor = System.Drawing.Color.White;
            this.labelQuickMode.Location = new System.Drawing.Point(14, 9);
            this.labelQuickMode.Name = "labelQuickMode";
            this.labelQuickMode.Size = new System.Drawing.Size(120, 30);
            this.labelQuickMode.TabIndex = 3;
            this.labelQuickMode.Text = "Quick Mode";
            this.labelQuickMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelQuickMode.Click += new System.EventHandler(this.QuickMode_Click);
            // 
            // labelEnter
            // 
            this.labelEnter.ContextMenuStrip = this.contextMenuStrip;
            this.labelEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelEnter.Image = global::Database_Generator.Properties.Resources.icon_2;
            this.labelEnter.Location = new System.Drawing.Point(476, 40);
            this.labelEnter.Name = "labelEnter";
            this.labelEnter.Size = new System.Drawing.Size(16, 16);
            this.labelEnter.TabIndex = 4;
            this.labelEnter.Click += new System.EventHandler(this.Enter_Click);
            this.labelEnter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelCombo_Click);
            // 
            // labelMenu
            // 
            this.labelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelMenu.Image = global::Database_Generator.Properties.Resources.dropmenu;
            this.labelMenu.Location = new System.Drawing.Point(454, 40);
            this.labelMenu.Name = "labelMenu";
            this.labelMenu.Size = new System.Drawing.Size(16, 16);
            this.labelMenu.TabIndex = 5;
            this.labelMenu.Click += new System.EventHandler(this.Menu_Click);
            // 
            // labelText
            // 
            this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelText.Image = global::Database_Generator.Properties.Resources.buttonAddTextfield;
            this.labelText.Location = new System.Drawing.Point(432, 40);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(16, 16);
            this.labelText.TabIndex = 6;
            this.labelText.Click += new System.EventHandler(this.labelText_Click);
            // 
            // labelDelete
            // 
            this.labelDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelDelete.Image = global::Database_Generator.Properties.Resources.u51_normal;
            this.labelDelete.Location = new System.Drawing.Point(400, 40);
            this.labelDelete.Name = "labelDelete";
            this.labelDelete.Size = new System.Drawing.Size(16, 16);
            this.labelDelete.TabIndex = 7;
            this.labelDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // labelCopy
            // 
            this.labelCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelCopy.Image = global::Database_Generator.Properties.Resources.duplicate_string;
            this.labelCopy.Location = new System.Drawing.Point(378, 40);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(16, 16);
            this.labelCopy.TabIndex = 8;
            this.labelCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // labelAdd
            // 
            this.labelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelAdd.Image = global::Database_Generator.Properties.Resources.u55_normal;
            this.labelAdd.Location = new System.Drawing.Point(365, 40);
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Size = new System.Drawing.Size(16, 16);
            this.labelAdd.TabIndex = 9;
            this.labelAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 40;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.errorImage,
            this.action_name,
            this.action_type,
            this.action_cmd,
            this.status,
            this.editHTTPCmd,
            this.btnLearn,
            this.ReturnMsgNameList,
            this.return_message,
            this.Modified,
            this.Send});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(133, 193, 47);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.dataGridView.Location = new System.Drawing.Point(10, 75);
            this.dataGridView.MultiSelect = true;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(480, 400);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGrid_CellBeginEdit);
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEnter);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.Click += new System.EventHandler(this.dataGridView_Click);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView_PreviewKeyDown);
            // 
            // errorImage
            // 
            dataGridViewCellStyle3.NullValue = null;
            this.errorImage.DefaultCellStyle = dataGridViewCellStyle3;
            this.errorImage.HeaderText = "";
            this.errorImage.Name = "errorImage";
            this.errorImage.ReadOnly = true;
            this.errorImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.errorImage.Width = 25;
            // 
            // action_name
            // 
            this.action_name.HeaderText = "Function";
            this.action_name.MaxInputLength = 70;
            this.action_name.Name = "action_name";
            this.action_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action_name.Width = 150;
            // 
            // action_type
            // 
            this.action_type.HeaderText = "IR Pronto Code";
            this.action_type.Name = "action_type";
            this.action_type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.action_type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action_type.Visible = false;
            this.action_type.Width = 120;
            // 
            // action_cmd
            // 
            this.action_cmd.HeaderText = "Command";
            this.action_cmd.Name = "action_cmd";
            this.action_cmd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action_cmd.Width = 170;
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.status.Visible = false;
            this.status.Width = 100;
            // 
            // editHTTPCmd
            // 
            dataGridViewCellStyle4.NullValue = "Edit";
            this.editHTTPCmd.DefaultCellStyle = dataGridViewCellStyle4;
            this.editHTTPCmd.HeaderText = "Command";
            this.editHTTPCmd.Name = "editHTTPCmd";
            this.editHTTPCmd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.editHTTPCmd.Visible = false;
            this.editHTTPCmd.Width = 80;
            // 
            // btnLearn
            // 
            dataGridViewCellStyle5.NullValue = "Learn";
            this.btnLearn.DefaultCellStyle = dataGridViewCellStyle5;
            this.btnLearn.HeaderText = "";
            this.btnLearn.MinimumWidth = 60;
            this.btnLearn.Name = "btnLearn";
            this.btnLearn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnLearn.Visible = false;
            this.btnLearn.Width = 60;
            // 
            // ReturnMsgNameList
            // 
            dataGridViewCellStyle6.NullValue = "Edit";
            this.ReturnMsgNameList.DefaultCellStyle = dataGridViewCellStyle6;
            this.ReturnMsgNameList.HeaderText = "Message";
            this.ReturnMsgNameList.Name = "ReturnMsgNameList";
            this.ReturnMsgNameList.Width = 100;
            // 
            // return_message
            // 
            this.return_message.HeaderText = "return_message";
            this.return_message.Name = "return_message";
            this.return_message.Visible = false;
            // 
            // Modified
            // 
            this.Modified.HeaderText = "Modified";
            this.Modified.Name = "Modified";
            this.Modified.Visible = false;
            // 
            // Send
            // 
            dataGridViewCellStyle7.NullValue = "Send";
            this.Send.DefaultCellStyle = dataGridViewCellStyle7;
            this.Send.HeaderText = "";
            this.Send.Name = "Send";
            this.Send.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Send.Width = 67;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.pictureBox1.Location = new System.Drawing.Point(12, 121);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(480, 3);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip
            // 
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
            this.NullToolStripMenuItem.Text = "\\0  Null";
            this.NullToolStripMenuItem.Click += new System.EventHandler(this.MenuNull_Click);
            // 
            // aBellToolStripMenuItem
            // 
            this.aBellToolStripMenuItem.Name = "aBellToolStripMenuItem";
            this.aBellToolStripMenuItem.Text = "\\a  Bell";
            this.aBellToolStripMenuItem.Click += new System.EventHandler(this.MenuBell_Click);
            // 
            // bBackspaceToolStripMenuItem
            // 
            this.bBackspaceToolStripMenuItem.Name = "bBackspaceToolStripMenuItem";
            this.bBackspaceToolStripMenuItem.Text = "\\b  Backspace";
            this.bBackspaceToolStripMenuItem.Click += new System.EventHandler(this.MenuBackspace_Click);
            // 
            // tHorizontalTabToolStripMenuItem
            // 
            this.tHorizontalTabToolStripMenuItem.Name = "tHorizontalTabToolStripMenuItem";
            this.tHorizontalTabToolStripMenuItem.Text = "\\t  Horizontal Tab";
            this.tHorizontalTabToolStripMenuItem.Click += new System.EventHandler(this.MenuHorizontal_Click);
            // 
            // nLineFeedToolStripMenuItem
            // 
            this.nLineFeedToolStripMenuItem.Name = "nLineFeedToolStripMenuItem";
            this.nLineFeedToolStripMenuItem.Text = "\\n  Line Feed";
            this.nLineFeedToolStripMenuItem.Click += new System.EventHandler(this.MenuLineFeed_Click);
            // 
            // vVerticalTabToolStripMenuItem
            // 
            this.vVerticalTabToolStripMenuItem.Name = "vVerticalTabToolStripMenuItem";
            this.vVerticalTabToolStripMenuItem.Text = "\\v  Vertical Tab";
            this.vVerticalTabToolStripMenuItem.Click += new System.EventHandler(this.MenuVertical_Click);
            // 
            // rCarriageReturnToolStripMenuItem
            // 
            this.rCarriageReturnToolStripMenuItem.Name = "rCarriageReturnToolStripMenuItem";
            this.rCarriageReturnToolStripMenuItem.Text = "\\r  Carriage Return";
            this.rCarriageReturnToolStripMenuItem.Click += new System.EventHandler(this.MenuReturn_Click);
            // 
            // eEscapeToolStripMenuItem
            // 
            this.eEscapeToolStripMenuItem.Name = "eEscapeToolStripMenuItem";
            this.eEscapeToolStripMenuItem.Text = "\\e  Escape";
            this.eEscapeToolStripMenuItem.Click += new System.EventHandler(this.MenuEscapel_Click);
            // 
            // backslashToolStripMenuItem
            // 
            this.backslashToolStripMenuItem.Name = "backslashToolStripMenuItem";
            this.backslashToolStripMenuItem.Text = "\\  Backslash";
            this.backslashToolStripMenuItem.Click += new System.EventHandler(this.MenuBackslash_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.untestToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // untestToolStripMenuItem
            // 
            this.untestToolStripMenuItem.Name = "untestToolStripMenuItem";
            this.untestToolStripMenuItem.Text = "Untest";
            this.untestToolStripMenuItem.Click += new System.EventHandler(this.untestToolStripMenuItem_Click);
            // 
            // dataRowcontextMenuStrip
            // 
            this.dataRowcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToEthernetToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.duplicateMenuItem,
            this.deleteMenuItem});
            this.dataRowcontextMenuStrip.Name = "dataRowcontextMenuStrip";
            // 
            // copyToEthernetToolStripMenuItem
            // 
            this.copyToEthernetToolStripMenuItem.Name = "copyToEthernetToolStripMenuItem";
            this.copyToEthernetToolStripMenuItem.Text = "Copy";
            this.copyToEthernetToolStripMenuItem.Click += new System.EventHandler(this.copyToEthernetToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // duplicateMenuItem
            // 
            this.duplicateMenuItem.Name = "duplicateMenuItem";
            this.duplicateMenuItem.Text = "Duplicate";
            this.duplicateMenuItem.Click += new System.EventHandler(this.duplicateMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // SerialControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "SerialControl";
            this.Size = new System.Drawing.Size(507, 485);
            this.Load += new System.EventHandler(this.SerialControl_Load);
            this.Resize += new System.EventHandler(this.SerialControl_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.dataRowcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
