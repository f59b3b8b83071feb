namespace Database_Generator.AdvancedSettings
{
    partial class WebSocketAdvanced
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkWss = new System.Windows.Forms.CheckBox();
            this.btnUse = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.txtExtHeader = new System.Windows.Forms.TextBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.lblExtHeader = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.comboBoxRespWaitTime = new System.Windows.Forms.ComboBox();
            this.lblTimeoutS = new System.Windows.Forms.Label();
            this.labelUriPath = new System.Windows.Forms.Label();
            this.txtUriPath = new System.Windows.Forms.TextBox();
            this.labelSubProtocol = new System.Windows.Forms.Label();
            this.txtSubProtocol = new System.Windows.Forms.TextBox();
            this.lblLoginCmd = new System.Windows.Forms.Label();
            this.txtLoginCmd = new System.Windows.Forms.TextBox();
            this.lblIntervalS = new System.Windows.Forms.Label();
            this.txtKeepAliveInv = new System.Windows.Forms.TextBox();
            this.lblKeepAliveInv = new System.Windows.Forms.Label();
            this.txtKeepAliveCmd = new System.Windows.Forms.TextBox();
            this.lblKeepAliveCmd = new System.Windows.Forms.Label();
            this.lblKeepAlive = new System.Windows.Forms.Label();
            this.lblCmdS = new System.Windows.Forms.Label();
            this.comboDelayInterval = new System.Windows.Forms.ComboBox();
            this.lblDelayInterval = new System.Windows.Forms.Label();
            this.lblReceiveTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(357, 639);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(477, 639);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkWss
            // 
            this.chkWss.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkWss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.chkWss.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkWss.Location = new System.Drawing.Point(33, 606);
            this.chkWss.Name = "chkWss";
            this.chkWss.Size = new System.Drawing.Size(552, 20);
            this.chkWss.TabIndex = 7;
            this.chkWss.Text = "WSS";
            this.chkWss.UseVisualStyleBackColor = true;
            this.chkWss.CheckedChanged += new System.EventHandler(this.chkWss_CheckedChanged);
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.btnUse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnUse.ForeColor = System.Drawing.Color.White;
            this.btnUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUse.Location = new System.Drawing.Point(24, 639);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(180, 32);
            this.btnUse.TabIndex = 10;
            this.btnUse.Text = "Use Default";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.panel1.Location = new System.Drawing.Point(33, 586);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(546, 2);
            this.panel1.TabIndex = 83;
            // 
            // txtExtension
            // 
            this.txtExtension.Location = new System.Drawing.Point(146, 256);
            this.txtExtension.MaxLength = 255;
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExtension.Size = new System.Drawing.Size(433, 22);
            this.txtExtension.TabIndex = 5;
            this.txtExtension.WordWrap = false;
            this.txtExtension.TextChanged += new System.EventHandler(this.txtExtension_TextChanged);
            // 
            // txtExtHeader
            // 
            this.txtExtHeader.Location = new System.Drawing.Point(146, 190);
            this.txtExtHeader.MaxLength = 255;
            this.txtExtHeader.Multiline = true;
            this.txtExtHeader.Name = "txtExtHeader";
            this.txtExtHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExtHeader.Size = new System.Drawing.Size(433, 49);
            this.txtExtHeader.TabIndex = 4;
            this.txtExtHeader.WordWrap = false;
            this.txtExtHeader.TextChanged += new System.EventHandler(this.txtExtHeader_TextChanged);
            // 
            // lblExtension
            // 
            this.lblExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblExtension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblExtension.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExtension.Location = new System.Drawing.Point(30, 256);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(102, 16);
            this.lblExtension.TabIndex = 80;
            this.lblExtension.Text = "Extension";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExtHeader
            // 
            this.lblExtHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblExtHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblExtHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExtHeader.Location = new System.Drawing.Point(30, 190);
            this.lblExtHeader.Name = "lblExtHeader";
            this.lblExtHeader.Size = new System.Drawing.Size(102, 16);
            this.lblExtHeader.TabIndex = 79;
            this.lblExtHeader.Text = "ExtHeader";
            this.lblExtHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = global::Database_Generator.Properties.Resources.libraryClosePaneNormal;
            this.lblClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClose.Location = new System.Drawing.Point(580, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(16, 16);
            this.lblClose.TabIndex = 71;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(606, 30);
            this.lblTitle.TabIndex = 70;
            this.lblTitle.Text = "Advanced Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
            // 
            // comboBoxRespWaitTime
            // 
            this.comboBoxRespWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRespWaitTime.FormattingEnabled = true;
            this.comboBoxRespWaitTime.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "4.0",
            "4.5",
            "5.0",
            "6.0",
            "7.0",
            "8.0",
            "9.0",
            "10.0",
            "11.0",
            "12.0",
            "13.0",
            "14.0",
            "15.0"});
            this.comboBoxRespWaitTime.Location = new System.Drawing.Point(146, 111);
            this.comboBoxRespWaitTime.Name = "comboBoxRespWaitTime";
            this.comboBoxRespWaitTime.Size = new System.Drawing.Size(74, 20);
            this.comboBoxRespWaitTime.TabIndex = 3;
            this.comboBoxRespWaitTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxRespWaitTime_SelectedIndexChanged);
            // 
            // lblTimeoutS
            // 
            this.lblTimeoutS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTimeoutS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblTimeoutS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeoutS.Location = new System.Drawing.Point(226, 114);
            this.lblTimeoutS.Name = "lblTimeoutS";
            this.lblTimeoutS.Size = new System.Drawing.Size(163, 15);
            this.lblTimeoutS.TabIndex = 98;
            this.lblTimeoutS.Text = "seconds";
            // 
            // labelUriPath
            // 
            this.labelUriPath.AutoSize = true;
            this.labelUriPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelUriPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelUriPath.Location = new System.Drawing.Point(72, 45);
            this.labelUriPath.Name = "labelUriPath";
            this.labelUriPath.Size = new System.Drawing.Size(60, 16);
            this.labelUriPath.TabIndex = 100;
            this.labelUriPath.Text = "URI path";
            // 
            // txtUriPath
            // 
            this.txtUriPath.Location = new System.Drawing.Point(146, 42);
            this.txtUriPath.MaxLength = 255;
            this.txtUriPath.Name = "txtUriPath";
            this.txtUriPath.Size = new System.Drawing.Size(243, 22);
            this.txtUriPath.TabIndex = 1;
            this.txtUriPath.TextChanged += new System.EventHandler(this.txtUriPath_TextChanged);
            // 
            // labelSubProtocol
            // 
            this.labelSubProtocol.AutoSize = true;
            this.labelSubProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelSubProtocol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.labelSubProtocol.Location = new System.Drawing.Point(47, 76);
            this.labelSubProtocol.Name = "labelSubProtocol";
            this.labelSubProtocol.Size = new System.Drawing.Size(85, 16);
            this.labelSubProtocol.TabIndex = 102;
            this.labelSubProtocol.Text = "Sub-protocol";
            // 
            // txtSubProtocol
            // 
            this.txtSubProtocol.Location = new System.Drawing.Point(146, 76);
            this.txtSubProtocol.MaxLength = 255;
            this.txtSubProtocol.Name = "txtSubProtocol";
            this.txtSubProtocol.Size = new System.Drawing.Size(243, 22);
            this.txtSubProtocol.TabIndex = 2;
            this.txtSubProtocol.TextChanged += new System.EventHandler(this.txtSubProtocol_TextChanged);
            // 
            // lblLoginCmd
            // 
            this.lblLoginCmd.AutoSize = true;
            this.lblLoginCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblLoginCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblLoginCmd.Location = new System.Drawing.Point(26, 299);
            this.lblLoginCmd.Name = "lblLoginCmd";
            this.lblLoginCmd.Size = new System.Drawing.Size(106, 16);
            this.lblLoginCmd.TabIndex = 104;
            this.lblLoginCmd.Text = "Login Command";
            // 
            // txtLoginCmd
            // 
            this.txtLoginCmd.Location = new System.Drawing.Point(146, 299);
            this.txtLoginCmd.MaxLength = 4096;
            this.txtLoginCmd.Multiline = true;
            this.txtLoginCmd.Name = "txtLoginCmd";
            this.txtLoginCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLoginCmd.Size = new System.Drawing.Size(433, 91);
            this.txtLoginCmd.TabIndex = 6;
            this.txtLoginCmd.TextChanged += new System.EventHandler(this.txtLoginCmd_TextChanged);
            // 
            // lblIntervalS
            // 
            this.lblIntervalS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIntervalS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblIntervalS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIntervalS.Location = new System.Drawing.Point(230, 441);
            this.lblIntervalS.Name = "lblIntervalS";
            this.lblIntervalS.Size = new System.Drawing.Size(189, 15);
            this.lblIntervalS.TabIndex = 110;
            this.lblIntervalS.Text = "seconds (1.0-60.0)";
            // 
            // txtKeepAliveInv
            // 
            this.txtKeepAliveInv.Location = new System.Drawing.Point(150, 437);
            this.txtKeepAliveInv.Name = "txtKeepAliveInv";
            this.txtKeepAliveInv.Size = new System.Drawing.Size(69, 22);
            this.txtKeepAliveInv.TabIndex = 109;
            this.txtKeepAliveInv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKeepAliveInv.TextChanged += new System.EventHandler(this.txtKeepAliveInv_TextChanged);
            // 
            // lblKeepAliveInv
            // 
            this.lblKeepAliveInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveInv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblKeepAliveInv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveInv.Location = new System.Drawing.Point(27, 439);
            this.lblKeepAliveInv.Name = "lblKeepAliveInv";
            this.lblKeepAliveInv.Size = new System.Drawing.Size(107, 16);
            this.lblKeepAliveInv.TabIndex = 108;
            this.lblKeepAliveInv.Text = "Interval";
            this.lblKeepAliveInv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKeepAliveCmd
            // 
            this.txtKeepAliveCmd.Location = new System.Drawing.Point(150, 476);
            this.txtKeepAliveCmd.MaxLength = 4096;
            this.txtKeepAliveCmd.Multiline = true;
            this.txtKeepAliveCmd.Name = "txtKeepAliveCmd";
            this.txtKeepAliveCmd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKeepAliveCmd.Size = new System.Drawing.Size(430, 91);
            this.txtKeepAliveCmd.TabIndex = 107;
            this.txtKeepAliveCmd.WordWrap = false;
            // 
            // lblKeepAliveCmd
            // 
            this.lblKeepAliveCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblKeepAliveCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveCmd.Location = new System.Drawing.Point(27, 476);
            this.lblKeepAliveCmd.Name = "lblKeepAliveCmd";
            this.lblKeepAliveCmd.Size = new System.Drawing.Size(107, 16);
            this.lblKeepAliveCmd.TabIndex = 106;
            this.lblKeepAliveCmd.Text = "Command";
            this.lblKeepAliveCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeepAlive
            // 
            this.lblKeepAlive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblKeepAlive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblKeepAlive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAlive.Location = new System.Drawing.Point(37, 408);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(368, 16);
            this.lblKeepAlive.TabIndex = 105;
            this.lblKeepAlive.Text = "Keep Connection Alive";
            // 
            // lblCmdS
            // 
            this.lblCmdS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCmdS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblCmdS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCmdS.Location = new System.Drawing.Point(224, 154);
            this.lblCmdS.Name = "lblCmdS";
            this.lblCmdS.Size = new System.Drawing.Size(165, 17);
            this.lblCmdS.TabIndex = 113;
            this.lblCmdS.Text = "seconds";
            // 
            // comboDelayInterval
            // 
            this.comboDelayInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDelayInterval.FormattingEnabled = true;
            this.comboDelayInterval.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.comboDelayInterval.Location = new System.Drawing.Point(146, 151);
            this.comboDelayInterval.Name = "comboDelayInterval";
            this.comboDelayInterval.Size = new System.Drawing.Size(74, 20);
            this.comboDelayInterval.TabIndex = 112;
            this.comboDelayInterval.SelectedIndexChanged += new System.EventHandler(this.comboDelayInterval_SelectedIndexChanged);
            // 
            // lblDelayInterval
            // 
            this.lblDelayInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDelayInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblDelayInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDelayInterval.Location = new System.Drawing.Point(30, 143);
            this.lblDelayInterval.Name = "lblDelayInterval";
            this.lblDelayInterval.Size = new System.Drawing.Size(102, 32);
            this.lblDelayInterval.TabIndex = 111;
            this.lblDelayInterval.Text = "Delay\r\nInterval";
            this.lblDelayInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReceiveTime
            // 
            this.lblReceiveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblReceiveTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblReceiveTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReceiveTime.Location = new System.Drawing.Point(46, 102);
            this.lblReceiveTime.Name = "lblReceiveTime";
            this.lblReceiveTime.Size = new System.Drawing.Size(86, 34);
            this.lblReceiveTime.TabIndex = 114;
            this.lblReceiveTime.Text = "Receive Duration";
            this.lblReceiveTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WebSocketAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(606, 684);
            this.Controls.Add(this.lblReceiveTime);
            this.Controls.Add(this.lblCmdS);
            this.Controls.Add(this.comboDelayInterval);
            this.Controls.Add(this.lblDelayInterval);
            this.Controls.Add(this.lblIntervalS);
            this.Controls.Add(this.txtKeepAliveInv);
            this.Controls.Add(this.lblKeepAliveInv);
            this.Controls.Add(this.txtKeepAliveCmd);
            this.Controls.Add(this.lblKeepAliveCmd);
            this.Controls.Add(this.lblKeepAlive);
            this.Controls.Add(this.txtLoginCmd);
            this.Controls.Add(this.lblLoginCmd);
            this.Controls.Add(this.txtSubProtocol);
            this.Controls.Add(this.labelSubProtocol);
            this.Controls.Add(this.txtUriPath);
            this.Controls.Add(this.labelUriPath);
            this.Controls.Add(this.comboBoxRespWaitTime);
            this.Controls.Add(this.lblTimeoutS);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkWss);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtExtension);
            this.Controls.Add(this.txtExtHeader);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.lblExtHeader);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WebSocketAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebsocketAdvanced";
            this.Load += new System.EventHandler(this.WebSocketAdvanced_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WebSocketAdvanced_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkWss;
        private System.Windows.Forms.Label btnUse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtExtension;
        private System.Windows.Forms.TextBox txtExtHeader;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.Label lblExtHeader;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox comboBoxRespWaitTime;
        private System.Windows.Forms.Label lblTimeoutS;
        private System.Windows.Forms.Label labelUriPath;
        private System.Windows.Forms.TextBox txtUriPath;
        private System.Windows.Forms.Label labelSubProtocol;
        private System.Windows.Forms.TextBox txtSubProtocol;
        private System.Windows.Forms.Label lblLoginCmd;
        private System.Windows.Forms.TextBox txtLoginCmd;
        private System.Windows.Forms.Label lblIntervalS;
        private System.Windows.Forms.TextBox txtKeepAliveInv;
        private System.Windows.Forms.Label lblKeepAliveInv;
        private System.Windows.Forms.TextBox txtKeepAliveCmd;
        private System.Windows.Forms.Label lblKeepAliveCmd;
        private System.Windows.Forms.Label lblKeepAlive;
        private System.Windows.Forms.Label lblCmdS;
        private System.Windows.Forms.ComboBox comboDelayInterval;
        private System.Windows.Forms.Label lblDelayInterval;
        private System.Windows.Forms.Label lblReceiveTime;
    }
}
