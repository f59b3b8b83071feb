namespace Database_Generator
{
    partial class RelayControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelDelete = new System.Windows.Forms.Label();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelAdd = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.combox = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelSec = new System.Windows.Forms.Label();
            this.textBoxPulse = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.action_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action_cmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.return_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modified = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDelete
            // 
            this.labelDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDelete.Image = global::Database_Generator.Properties.Resources.u51_normal;
            resources.ApplyResources(this.labelDelete, "labelDelete");
            this.labelDelete.Name = "labelDelete";
            this.labelDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // labelCopy
            // 
            this.labelCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCopy.Image = global::Database_Generator.Properties.Resources.duplicate_string;
            resources.ApplyResources(this.labelCopy, "labelCopy");
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // labelAdd
            // 
            this.labelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAdd.Image = global::Database_Generator.Properties.Resources.u55_normal;
            resources.ApplyResources(this.labelAdd, "labelAdd");
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.action_name,
            this.temp,
            this.action_cmd,
            this.cmd,
            this.return_message,
            this.Modified});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(133, 193, 47);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEnter);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel1.Controls.Add(this.labelAdd);
            this.panel1.Controls.Add(this.labelCopy);
            this.panel1.Controls.Add(this.labelDelete);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // combox
            // 
            this.combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combox, "combox");
            this.combox.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox.FormattingEnabled = true;
            this.combox.Items.AddRange(new object[] {
            resources.GetString("combox.Items"),
            resources.GetString("combox.Items1"),
            resources.GetString("combox.Items2"),
            resources.GetString("combox.Items3"),
            resources.GetString("combox.Items4")});
            this.combox.Name = "combox";
            this.combox.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.combox.Enter += new System.EventHandler(this.Combo_Enter);
            // 
            // labelSec
            // 
            this.labelSec.BackColor = System.Drawing.Color.FromArgb(133, 193, 47);
            resources.ApplyResources(this.labelSec, "labelSec");
            this.labelSec.Name = "labelSec";
            // 
            // textBoxPulse
            // 
            resources.ApplyResources(this.textBoxPulse, "textBoxPulse");
            this.textBoxPulse.Name = "textBoxPulse";
            this.textBoxPulse.Enter += new System.EventHandler(this.textBoxPulse_Enter);
            this.textBoxPulse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPulse_KeyPress);
            this.textBoxPulse.Leave += new System.EventHandler(this.textBoxPulse_Leave);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // action_name
            // 
            this.action_name.DataPropertyName = "action_name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.action_name.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.action_name, "action_name");
            this.action_name.MaxInputLength = 70;
            this.action_name.Name = "action_name";
            this.action_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.action_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // temp
            // 
            this.temp.DataPropertyName = "temp";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.temp.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.temp, "temp");
            this.temp.Name = "temp";
            this.temp.ReadOnly = true;
            this.temp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.temp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // action_cmd
            // 
            this.action_cmd.DataPropertyName = "action_cmd";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.action_cmd.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.action_cmd, "action_cmd");
            this.action_cmd.Name = "action_cmd";
            this.action_cmd.ReadOnly = true;
            this.action_cmd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.action_cmd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmd
            // 
            this.cmd.DataPropertyName = "cmd";
            resources.ApplyResources(this.cmd, "cmd");
            this.cmd.Name = "cmd";
            this.cmd.ReadOnly = true;
            this.cmd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cmd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // return_message
            // 
            resources.ApplyResources(this.return_message, "return_message");
            this.return_message.Name = "return_message";
            // 
            // Modified
            // 
            resources.ApplyResources(this.Modified, "Modified");
            this.Modified.Name = "Modified";
            // 
            // RelayControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.labelSec);
            this.Controls.Add(this.combox);
            this.Controls.Add(this.textBoxPulse);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "RelayControl";
            this.Load += new System.EventHandler(this.RelayControl_Load);
            this.Resize += new System.EventHandler(this.RelayControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDelete;
        private System.Windows.Forms.Label labelCopy;
        private System.Windows.Forms.Label labelAdd;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox combox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelSec;
        private System.Windows.Forms.TextBox textBoxPulse;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn action_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn action_cmd;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmd;
        private System.Windows.Forms.DataGridViewTextBoxColumn return_message;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Modified;
    }
}
