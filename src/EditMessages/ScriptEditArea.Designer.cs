namespace Database_Generator.EditMessages
{
    partial class ScriptEditArea
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridVariable = new System.Windows.Forms.DataGridView();
            this.VariableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelScriptInfo = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.labelNext = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelEditScript = new System.Windows.Forms.Label();
            this.labelVariable = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelVariableList = new System.Windows.Forms.Label();
            this.editScriptPanel = new System.Windows.Forms.Panel();
            this.scriptContentText = new System.Windows.Forms.RichTextBox();
            this.scriptSettingPanel = new System.Windows.Forms.Panel();
            this.comboTrigger = new System.Windows.Forms.ComboBox();
            this.labelTriggerMode = new System.Windows.Forms.Label();
            this.comboFrequency = new System.Windows.Forms.ComboBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelPaste = new System.Windows.Forms.Label();
            this.labelSyncAll = new System.Windows.Forms.Label();
            this.contextMenuVariable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.editScriptPanel.SuspendLayout();
            this.scriptSettingPanel.SuspendLayout();
            this.contextMenuVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridVariable
            // 
            this.dataGridVariable.AllowUserToAddRows = false;
            this.dataGridVariable.AllowUserToDeleteRows = false;
            this.dataGridVariable.AllowUserToResizeRows = false;
            this.dataGridVariable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridVariable.BackgroundColor = System.Drawing.Color.White;
            this.dataGridVariable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridVariable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridVariable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridVariable.ColumnHeadersHeight = 30;
            this.dataGridVariable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VariableName,
            this.Type,
            this.Range,
            this.DefaultValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(143, 201, 8);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridVariable.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridVariable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridVariable.EnableHeadersVisualStyles = false;
            this.dataGridVariable.Location = new System.Drawing.Point(568, 63);
            this.dataGridVariable.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridVariable.Name = "dataGridVariable";
            this.dataGridVariable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridVariable.RowHeadersVisible = false;
            this.dataGridVariable.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(231, 232, 231);
            this.dataGridVariable.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridVariable.RowTemplate.Height = 24;
            this.dataGridVariable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridVariable.Size = new System.Drawing.Size(387, 502);
            this.dataGridVariable.TabIndex = 1;
            this.dataGridVariable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridVariable_CellClick);
            this.dataGridVariable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridVariable_CellEndEdit);
            this.dataGridVariable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridVariable_CellMouseLeave);
            this.dataGridVariable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridVariable_CellMouseMove);
            this.dataGridVariable.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridVariable_CellValidating);
            this.dataGridVariable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridVariable_CellValueChanged);
            this.dataGridVariable.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridVariable_ColumnWidthChanged);
            this.dataGridVariable.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridVariable_CurrentCellDirtyStateChanged);
            this.dataGridVariable.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridVariable_DefaultValuesNeeded);
            this.dataGridVariable.SelectionChanged += new System.EventHandler(this.dataGridVariable_SelectionChanged);
            this.dataGridVariable.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridVariable_Paint);
            this.dataGridVariable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridVariable_MouseClick);
            // 
            // VariableName
            // 
            this.VariableName.FillWeight = 48.66482F;
            this.VariableName.HeaderText = "Name";
            this.VariableName.MinimumWidth = 80;
            this.VariableName.Name = "VariableName";
            // 
            // Type
            // 
            this.Type.FillWeight = 52.89727F;
            this.Type.HeaderText = "Type";
            this.Type.Items.AddRange(new object[] {
            "ASCII",
            "HEX",
            "STRING"});
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Range
            // 
            this.Range.FillWeight = 107.4024F;
            this.Range.HeaderText = "Range";
            this.Range.MinimumWidth = 120;
            this.Range.Name = "Range";
            this.Range.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DefaultValue
            // 
            this.DefaultValue.FillWeight = 91.5173F;
            this.DefaultValue.HeaderText = "Default Value";
            this.DefaultValue.MinimumWidth = 40;
            this.DefaultValue.Name = "DefaultValue";
            this.DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelScriptInfo
            // 
            this.labelScriptInfo.AutoSize = true;
            this.labelScriptInfo.Location = new System.Drawing.Point(4, 37);
            this.labelScriptInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelScriptInfo.Name = "labelScriptInfo";
            this.labelScriptInfo.Size = new System.Drawing.Size(110, 16);
            this.labelScriptInfo.TabIndex = 4;
            this.labelScriptInfo.Text = "Script Information";
            // 
            // buttonNext
            // 
            this.buttonNext.AutoSize = true;
            this.buttonNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonNext.Enabled = false;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Image = global::Database_Generator.Properties.Resources.next_disable;
            this.buttonNext.Location = new System.Drawing.Point(488, 144);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(80, 84);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // labelNext
            // 
            this.labelNext.Location = new System.Drawing.Point(488, 236);
            this.labelNext.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new System.Drawing.Size(80, 16);
            this.labelNext.TabIndex = 6;
            this.labelNext.Text = "Next";
            this.labelNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Database_Generator.Properties.Resources.Step_1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // labelEditScript
            // 
            this.labelEditScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.labelEditScript.Location = new System.Drawing.Point(36, 0);
            this.labelEditScript.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEditScript.Name = "labelEditScript";
            this.labelEditScript.Size = new System.Drawing.Size(400, 30);
            this.labelEditScript.TabIndex = 3;
            this.labelEditScript.Text = "Edit Script";
            this.labelEditScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVariable
            // 
            this.labelVariable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.labelVariable.Location = new System.Drawing.Point(606, 0);
            this.labelVariable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVariable.Name = "labelVariable";
            this.labelVariable.Size = new System.Drawing.Size(300, 30);
            this.labelVariable.TabIndex = 8;
            this.labelVariable.Text = "Variable Setting";
            this.labelVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Database_Generator.Properties.Resources.Step_2;
            this.pictureBox2.Location = new System.Drawing.Point(568, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // labelVariableList
            // 
            this.labelVariableList.AutoSize = true;
            this.labelVariableList.Location = new System.Drawing.Point(568, 37);
            this.labelVariableList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVariableList.Name = "labelVariableList";
            this.labelVariableList.Size = new System.Drawing.Size(82, 16);
            this.labelVariableList.TabIndex = 9;
            this.labelVariableList.Text = "Variable List";
            // 
            // editScriptPanel
            // 
            this.editScriptPanel.Controls.Add(this.scriptContentText);
            this.editScriptPanel.Controls.Add(this.scriptSettingPanel);
            this.editScriptPanel.Location = new System.Drawing.Point(4, 63);
            this.editScriptPanel.Margin = new System.Windows.Forms.Padding(4);
            this.editScriptPanel.Name = "editScriptPanel";
            this.editScriptPanel.Size = new System.Drawing.Size(481, 502);
            this.editScriptPanel.TabIndex = 10;
            this.editScriptPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.editScriptPanel_Paint);
            // 
            // scriptContentText
            // 
            this.scriptContentText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scriptContentText.Location = new System.Drawing.Point(2, 48);
            this.scriptContentText.Margin = new System.Windows.Forms.Padding(4);
            this.scriptContentText.Name = "scriptContentText";
            this.scriptContentText.Size = new System.Drawing.Size(476, 452);
            this.scriptContentText.TabIndex = 1;
            this.scriptContentText.Text = "";
            // 
            // scriptSettingPanel
            // 
            this.scriptSettingPanel.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.scriptSettingPanel.Controls.Add(this.comboTrigger);
            this.scriptSettingPanel.Controls.Add(this.labelTriggerMode);
            this.scriptSettingPanel.Controls.Add(this.comboFrequency);
            this.scriptSettingPanel.Controls.Add(this.labelFrequency);
            this.scriptSettingPanel.Location = new System.Drawing.Point(2, 2);
            this.scriptSettingPanel.Margin = new System.Windows.Forms.Padding(4);
            this.scriptSettingPanel.Name = "scriptSettingPanel";
            this.scriptSettingPanel.Size = new System.Drawing.Size(476, 45);
            this.scriptSettingPanel.TabIndex = 0;
            // 
            // comboTrigger
            // 
            this.comboTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrigger.FormattingEnabled = true;
            this.comboTrigger.Location = new System.Drawing.Point(348, 11);
            this.comboTrigger.Margin = new System.Windows.Forms.Padding(4);
            this.comboTrigger.Name = "comboTrigger";
            this.comboTrigger.Size = new System.Drawing.Size(105, 24);
            this.comboTrigger.TabIndex = 4;
            // 
            // labelTriggerMode
            // 
            this.labelTriggerMode.Location = new System.Drawing.Point(235, 3);
            this.labelTriggerMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTriggerMode.Name = "labelTriggerMode";
            this.labelTriggerMode.Size = new System.Drawing.Size(115, 40);
            this.labelTriggerMode.TabIndex = 3;
            this.labelTriggerMode.Text = "Trigger Mode";
            this.labelTriggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboFrequency
            // 
            this.comboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFrequency.FormattingEnabled = true;
            this.comboFrequency.Location = new System.Drawing.Point(123, 11);
            this.comboFrequency.Margin = new System.Windows.Forms.Padding(4);
            this.comboFrequency.Name = "comboFrequency";
            this.comboFrequency.Size = new System.Drawing.Size(105, 24);
            this.comboFrequency.TabIndex = 2;
            // 
            // labelFrequency
            // 
            this.labelFrequency.Location = new System.Drawing.Point(5, 3);
            this.labelFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(115, 40);
            this.labelFrequency.TabIndex = 1;
            this.labelFrequency.Text = "Query Frequency";
            this.labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCopy
            // 
            this.labelCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCopy.Image = global::Database_Generator.Properties.Resources.Copy_Information_normal;
            this.labelCopy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCopy.Location = new System.Drawing.Point(880, 37);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(16, 16);
            this.labelCopy.TabIndex = 11;
            this.labelCopy.Click += new System.EventHandler(this.labelCopy_Click);
            // 
            // labelPaste
            // 
            this.labelPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPaste.Image = global::Database_Generator.Properties.Resources.Paste_Information_normal;
            this.labelPaste.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPaste.Location = new System.Drawing.Point(908, 37);
            this.labelPaste.Name = "labelPaste";
            this.labelPaste.Size = new System.Drawing.Size(16, 16);
            this.labelPaste.TabIndex = 12;
            this.labelPaste.Click += new System.EventHandler(this.labelPaste_Click);
            // 
            // labelSyncAll
            // 
            this.labelSyncAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSyncAll.Image = global::Database_Generator.Properties.Resources.Snyc_All_normal;
            this.labelSyncAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSyncAll.Location = new System.Drawing.Point(932, 37);
            this.labelSyncAll.Name = "labelSyncAll";
            this.labelSyncAll.Size = new System.Drawing.Size(16, 16);
            this.labelSyncAll.TabIndex = 13;
            this.labelSyncAll.Click += new System.EventHandler(this.labelSyncAll_Click);
            // 
            // contextMenuVariable
            // 
            this.contextMenuVariable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyParameterToolStripMenuItem,
            this.pasteParameterToolStripMenuItem,
            this.syncToAllToolStripMenuItem});
            this.contextMenuVariable.Name = "contextMenuVariable";
            this.contextMenuVariable.Size = new System.Drawing.Size(171, 70);
            // 
            // copyParameterToolStripMenuItem
            // 
            this.copyParameterToolStripMenuItem.Name = "copyParameterToolStripMenuItem";
            this.copyParameterToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.copyParameterToolStripMenuItem.Text = "Copy Parameters";
            this.copyParameterToolStripMenuItem.Click += new System.EventHandler(this.copyParameterToolStripMenuItem_Click);
            // 
            // pasteParameterToolStripMenuItem
            // 
            this.pasteParameterToolStripMenuItem.Name = "pasteParameterToolStripMenuItem";
            this.pasteParameterToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.pasteParameterToolStripMenuItem.Text = "Paste Parameters";
            this.pasteParameterToolStripMenuItem.Click += new System.EventHandler(this.pasteParameterToolStripMenuItem_Click);
            // 
            // syncToAllToolStripMenuItem
            // 
            this.syncToAllToolStripMenuItem.Name = "syncToAllToolStripMenuItem";
            this.syncToAllToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.syncToAllToolStripMenuItem.Text = "Sync to All";
            this.syncToAllToolStripMenuItem.Click += new System.EventHandler(this.syncToAllToolStripMenuItem_Click);
            // 
            // ScriptEditArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelSyncAll);
            this.Controls.Add(this.labelPaste);
            this.Controls.Add(this.labelCopy);
            this.Controls.Add(this.editScriptPanel);
            this.Controls.Add(this.labelVariableList);
            this.Controls.Add(this.labelVariable);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelNext);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelScriptInfo);
            this.Controls.Add(this.labelEditScript);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridVariable);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ScriptEditArea";
            this.Size = new System.Drawing.Size(955, 565);
            this.Load += new System.EventHandler(this.ScriptEditArea_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.editScriptPanel.ResumeLayout(false);
            this.scriptSettingPanel.ResumeLayout(false);
            this.contextMenuVariable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridVariable;
        private System.Windows.Forms.Label labelScriptInfo;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Label labelNext;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelEditScript;
        private System.Windows.Forms.Label labelVariable;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelVariableList;
        private System.Windows.Forms.Panel editScriptPanel;
        private System.Windows.Forms.RichTextBox scriptContentText;
        private System.Windows.Forms.Panel scriptSettingPanel;
        private System.Windows.Forms.ComboBox comboTrigger;
        private System.Windows.Forms.Label labelTriggerMode;
        private System.Windows.Forms.ComboBox comboFrequency;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn VariableName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefaultValue;
        private System.Windows.Forms.Label labelCopy;
        private System.Windows.Forms.Label labelPaste;
        private System.Windows.Forms.Label labelSyncAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuVariable;
        private System.Windows.Forms.ToolStripMenuItem copyParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncToAllToolStripMenuItem;
    }
}
