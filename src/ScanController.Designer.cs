namespace Database_Generator
{
    partial class ScanController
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.panelIP = new System.Windows.Forms.Panel();
            this.lblIPSe = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIPAdd = new System.Windows.Forms.TextBox();
            this.lblIPSearch = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblNoDevice = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.textIP = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboPort = new System.Windows.Forms.ComboBox();
            this.labelReceiveTime = new System.Windows.Forms.Label();
            this.comboReceiveTime = new System.Windows.Forms.ComboBox();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.labelEncryption = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.lblOK = new System.Windows.Forms.Label();
            this.lblCan = new System.Windows.Forms.Label();
            this.ControllerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // ControllerID
            // 
            this.ControllerID.Name = "ControllerID";
            this.ControllerID.ReadOnly = true;
            // 
            // IP
            // 
            this.IP.Name = "IP";
            this.IP.ReadOnly = true;
            // 
            // MAC
            // 
            this.MAC.Name = "MAC";
            this.MAC.ReadOnly = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(606, 36);
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseMove);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseUp);
            // 
            // lblClose
            // 
            this.lblClose.Location = new System.Drawing.Point(580, 8);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(20, 20);
            this.lblClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblClose.Text = "X";
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Click += new System.EventHandler(this.lblCan_Click);
            // 
            // panelIP
            // 
            this.panelIP.Location = new System.Drawing.Point(25, 55);
            this.panelIP.Name = "panelIP";
            this.panelIP.Size = new System.Drawing.Size(560, 113);
            this.panelIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.panelIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lblIPSe
            // 
            this.lblIPSe.Location = new System.Drawing.Point(30, 21);
            this.lblIPSe.Name = "lblIPSe";
            this.lblIPSe.Size = new System.Drawing.Size(300, 16);
            this.lblIPSe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(30, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 32);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // txtIPAdd
            // 
            this.txtIPAdd.Location = new System.Drawing.Point(4, 7);
            this.txtIPAdd.Name = "txtIPAdd";
            this.txtIPAdd.Size = new System.Drawing.Size(170, 16);
            this.txtIPAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtIPAdd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // lblIPSearch
            // 
            this.lblIPSearch.Location = new System.Drawing.Point(218, 45);
            this.lblIPSearch.Name = "lblIPSearch";
            this.lblIPSearch.Size = new System.Drawing.Size(90, 32);
            this.lblIPSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblIPSearch.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.lblIPSearch.ForeColor = System.Drawing.Color.White;
            this.lblIPSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIPSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIPSearch.Click += new System.EventHandler(this.lblIPSearch_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(25, 184);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(560, 160);
            this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ControllerID, this.IP, this.MAC });
            // 
            // lblNoDevice
            // 
            this.lblNoDevice.Location = new System.Drawing.Point(205, 240);
            this.lblNoDevice.Name = "lblNoDevice";
            this.lblNoDevice.Size = new System.Drawing.Size(200, 48);
            this.lblNoDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNoDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoDevice.BackColor = System.Drawing.Color.White;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Location = new System.Drawing.Point(25, 350);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(102, 32);
            this.lblRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRefresh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(559, 3);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(26, 400);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(300, 16);
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // 
            // labelIP
            // 
            this.labelIP.Location = new System.Drawing.Point(41, 426);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(77, 16);
            this.labelIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // textIP
            // 
            this.textIP.Location = new System.Drawing.Point(127, 422);
            this.textIP.Name = "textIP";
            this.textIP.Size = new System.Drawing.Size(159, 22);
            this.textIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(41, 427);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(77, 16);
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // comboPort
            // 
            this.comboPort.Location = new System.Drawing.Point(127, 422);
            this.comboPort.Name = "comboPort";
            this.comboPort.Size = new System.Drawing.Size(65, 24);
            this.comboPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            this.comboPort.SelectedIndex = 0;
            // 
            // labelReceiveTime
            // 
            this.labelReceiveTime.Location = new System.Drawing.Point(290, 427);
            this.labelReceiveTime.Name = "labelReceiveTime";
            this.labelReceiveTime.Size = new System.Drawing.Size(150, 16);
            this.labelReceiveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // comboReceiveTime
            // 
            this.comboReceiveTime.Location = new System.Drawing.Point(447, 422);
            this.comboReceiveTime.Name = "comboReceiveTime";
            this.comboReceiveTime.Size = new System.Drawing.Size(60, 24);
            this.comboReceiveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboReceiveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReceiveTime.Items.AddRange(new object[] { "0.3", "0.5", "1", "2", "3", "5", "10" });
            this.comboReceiveTime.SelectedIndex = 0;
            // 
            // labelSeconds
            // 
            this.labelSeconds.Location = new System.Drawing.Point(510, 427);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(60, 16);
            this.labelSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(41, 458);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(77, 16);
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(127, 457);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(159, 22);
            this.textName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(41, 490);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(77, 16);
            this.labelPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(127, 486);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(159, 22);
            this.textPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textPassword.UseSystemPasswordChar = true;
            // 
            // labelEncryption
            // 
            this.labelEncryption.Location = new System.Drawing.Point(41, 519);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new System.Drawing.Size(77, 16);
            this.labelEncryption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // comboBoxType
            // 
            this.comboBoxType.Location = new System.Drawing.Point(127, 515);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(82, 24);
            this.comboBoxType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] { "None", "Basic" });
            this.comboBoxType.SelectedIndex = 0;
            // 
            // lblOK
            // 
            this.lblOK.Location = new System.Drawing.Point(362, 526);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(102, 32);
            this.lblOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblOK.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOK.Click += new System.EventHandler(this.lblOK_Click);
            // 
            // lblCan
            // 
            this.lblCan.Location = new System.Drawing.Point(473, 526);
            this.lblCan.Name = "lblCan";
            this.lblCan.Size = new System.Drawing.Size(102, 32);
            this.lblCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCan.Click += new System.EventHandler(this.lblCan_Click);
            this.panelIP.Controls.Add(this.lblIPSe);
            this.panelIP.Controls.Add(this.panel1);
            this.panelIP.Controls.Add(this.lblIPSearch);
            this.panel1.Controls.Add(this.txtIPAdd);
            // 
            // ScanController
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(606, 574);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Name = "ScanController";
            this.Controls.Add(this.lblCan);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelEncryption);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelSeconds);
            this.Controls.Add(this.comboReceiveTime);
            this.Controls.Add(this.labelReceiveTime);
            this.Controls.Add(this.comboPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textIP);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRefresh);
            this.Controls.Add(this.lblNoDevice);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelIP);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.labelTitle);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Panel panelIP;
        private System.Windows.Forms.Label lblIPSe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtIPAdd;
        private System.Windows.Forms.Label lblIPSearch;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblNoDevice;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textIP;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboPort;
        private System.Windows.Forms.Label labelReceiveTime;
        private System.Windows.Forms.ComboBox comboReceiveTime;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label labelEncryption;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label lblOK;
        private System.Windows.Forms.Label lblCan;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControllerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAC;
    }
}
