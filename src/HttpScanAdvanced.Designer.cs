using System.Windows.Forms;

namespace Database_Generator
{
    partial class HttpScanAdvanced
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUse = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cookieOptPanel = new System.Windows.Forms.Panel();
            this.comboBoxLoginCmd = new System.Windows.Forms.ComboBox();
            this.lblLoginCmd = new System.Windows.Forms.Label();
            this.addParamButton = new System.Windows.Forms.Button();
            this.exampleButton = new System.Windows.Forms.Button();
            this.valueLabel = new System.Windows.Forms.Label();
            this.keyLabel = new System.Windows.Forms.Label();
            this.comboBoxKeepaliveCmd = new System.Windows.Forms.ComboBox();
            this.paramPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblIntervalS = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblKeepAliveInv = new System.Windows.Forms.Label();
            this.lblKeepAliveCmd = new System.Windows.Forms.Label();
            this.lblCmd = new System.Windows.Forms.Label();
            this.comCmd = new System.Windows.Forms.ComboBox();
            this.lblCmdS = new System.Windows.Forms.Label();
            this.lblAuthType = new System.Windows.Forms.Label();
            this.comboBoxAuthType = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTimeoutS = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.comboTimeout = new System.Windows.Forms.ComboBox();
            this.cookieOptPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.btnUse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnUse.ForeColor = System.Drawing.Color.White;
            this.btnUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUse.Location = new System.Drawing.Point(24, 480);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(189, 32);
            this.btnUse.TabIndex = 39;
            this.btnUse.Text = "Use Default";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = global::Database_Generator.Properties.Resources.libraryClosePaneNormal;
            this.lblClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClose.Location = new System.Drawing.Point(607, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(17, 16);
            this.lblClose.TabIndex = 26;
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
            this.lblTitle.Size = new System.Drawing.Size(635, 30);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "Advanced Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
            // 
            // cookieOptPanel
            // 
            this.cookieOptPanel.Controls.Add(this.comboBoxLoginCmd);
            this.cookieOptPanel.Controls.Add(this.lblLoginCmd);
            this.cookieOptPanel.Controls.Add(this.addParamButton);
            this.cookieOptPanel.Controls.Add(this.exampleButton);
            this.cookieOptPanel.Controls.Add(this.valueLabel);
            this.cookieOptPanel.Controls.Add(this.keyLabel);
            this.cookieOptPanel.Controls.Add(this.comboBoxKeepaliveCmd);
            this.cookieOptPanel.Controls.Add(this.paramPanel);
            this.cookieOptPanel.Controls.Add(this.label1);
            this.cookieOptPanel.Controls.Add(this.lblIntervalS);
            this.cookieOptPanel.Controls.Add(this.txtInterval);
            this.cookieOptPanel.Controls.Add(this.lblKeepAliveInv);
            this.cookieOptPanel.Controls.Add(this.lblKeepAliveCmd);
            this.cookieOptPanel.Location = new System.Drawing.Point(24, 168);
            this.cookieOptPanel.Name = "cookieOptPanel";
            this.cookieOptPanel.Size = new System.Drawing.Size(581, 292);
            this.cookieOptPanel.TabIndex = 62;
            // 
            // comboBoxLoginCmd
            // 
            this.comboBoxLoginCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoginCmd.FormattingEnabled = true;
            this.comboBoxLoginCmd.Location = new System.Drawing.Point(126, 8);
            this.comboBoxLoginCmd.Name = "comboBoxLoginCmd";
            this.comboBoxLoginCmd.Size = new System.Drawing.Size(318, 20);
            this.comboBoxLoginCmd.TabIndex = 74;
            this.comboBoxLoginCmd.SelectedIndexChanged += new System.EventHandler(this.comboBoxLoginCmd_SelectedIndexChanged);
            // 
            // lblLoginCmd
            // 
            this.lblLoginCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblLoginCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblLoginCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLoginCmd.Location = new System.Drawing.Point(9, 4);
            this.lblLoginCmd.Name = "lblLoginCmd";
            this.lblLoginCmd.Size = new System.Drawing.Size(107, 32);
            this.lblLoginCmd.TabIndex = 73;
            this.lblLoginCmd.Text = "Login Command";
            this.lblLoginCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addParamButton
            // 
            this.addParamButton.BackColor = System.Drawing.Color.Transparent;
            this.addParamButton.FlatAppearance.BorderSize = 0;
            this.addParamButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addParamButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.addParamButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(193)))), ((int)(((byte)(52)))));
            this.addParamButton.Location = new System.Drawing.Point(126, 183);
            this.addParamButton.Name = "addParamButton";
            this.addParamButton.Size = new System.Drawing.Size(218, 23);
            this.addParamButton.TabIndex = 72;
            this.addParamButton.Text = "+ Add Additional Key && Value";
            this.addParamButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addParamButton.UseVisualStyleBackColor = false;
            this.addParamButton.Click += new System.EventHandler(this.addParamButton_Click);
            // 
            // exampleButton
            // 
            this.exampleButton.BackgroundImage = global::Database_Generator.Properties.Resources.Help_2020;
            this.exampleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exampleButton.FlatAppearance.BorderSize = 0;
            this.exampleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exampleButton.Location = new System.Drawing.Point(162, 46);
            this.exampleButton.Name = "exampleButton";
            this.exampleButton.Size = new System.Drawing.Size(20, 20);
            this.exampleButton.TabIndex = 71;
            this.exampleButton.UseVisualStyleBackColor = true;
            this.exampleButton.Click += new System.EventHandler(this.exampleButton_Click);
            this.exampleButton.MouseLeave += new System.EventHandler(this.exampleButton_MouseLeave);
            this.exampleButton.MouseHover += new System.EventHandler(this.exampleButton_MouseHover);
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.valueLabel.Location = new System.Drawing.Point(277, 47);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(43, 16);
            this.valueLabel.TabIndex = 70;
            this.valueLabel.Text = "Value";
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.keyLabel.Location = new System.Drawing.Point(130, 47);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(31, 16);
            this.keyLabel.TabIndex = 69;
            this.keyLabel.Text = "Key";
            // 
            // comboBoxKeepaliveCmd
            // 
            this.comboBoxKeepaliveCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKeepaliveCmd.FormattingEnabled = true;
            this.comboBoxKeepaliveCmd.Location = new System.Drawing.Point(128, 222);
            this.comboBoxKeepaliveCmd.Name = "comboBoxKeepaliveCmd";
            this.comboBoxKeepaliveCmd.Size = new System.Drawing.Size(318, 20);
            this.comboBoxKeepaliveCmd.TabIndex = 68;
            this.comboBoxKeepaliveCmd.SelectedIndexChanged += new System.EventHandler(this.comboBoxKeepaliveCmd_SelectedIndexChanged);
            // 
            // paramPanel
            // 
            this.paramPanel.AutoScroll = true;
            this.paramPanel.BackColor = System.Drawing.Color.White;
            this.paramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paramPanel.Location = new System.Drawing.Point(126, 71);
            this.paramPanel.Name = "paramPanel";
            this.paramPanel.Size = new System.Drawing.Size(402, 104);
            this.paramPanel.TabIndex = 67;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(9, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 32);
            this.label1.TabIndex = 66;
            this.label1.Text = "Parameter";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIntervalS
            // 
            this.lblIntervalS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIntervalS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblIntervalS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIntervalS.Location = new System.Drawing.Point(211, 265);
            this.lblIntervalS.Name = "lblIntervalS";
            this.lblIntervalS.Size = new System.Drawing.Size(189, 15);
            this.lblIntervalS.TabIndex = 65;
            this.lblIntervalS.Text = "seconds (1.0-60.0)";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(128, 261);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(69, 22);
            this.txtInterval.TabIndex = 64;
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterval.TextChanged += new System.EventHandler(this.txtInterval_TextChanged);
            this.txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_KeyPress);
            // 
            // lblKeepAliveInv
            // 
            this.lblKeepAliveInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveInv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblKeepAliveInv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveInv.Location = new System.Drawing.Point(6, 266);
            this.lblKeepAliveInv.Name = "lblKeepAliveInv";
            this.lblKeepAliveInv.Size = new System.Drawing.Size(107, 16);
            this.lblKeepAliveInv.TabIndex = 63;
            this.lblKeepAliveInv.Text = "Interval";
            this.lblKeepAliveInv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeepAliveCmd
            // 
            this.lblKeepAliveCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKeepAliveCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblKeepAliveCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeepAliveCmd.Location = new System.Drawing.Point(7, 218);
            this.lblKeepAliveCmd.Name = "lblKeepAliveCmd";
            this.lblKeepAliveCmd.Size = new System.Drawing.Size(107, 32);
            this.lblKeepAliveCmd.TabIndex = 62;
            this.lblKeepAliveCmd.Text = "Keepalive Command";
            this.lblKeepAliveCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCmd
            // 
            this.lblCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblCmd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCmd.Location = new System.Drawing.Point(29, 47);
            this.lblCmd.Name = "lblCmd";
            this.lblCmd.Size = new System.Drawing.Size(107, 32);
            this.lblCmd.TabIndex = 27;
            this.lblCmd.Text = "Delay\r\nInterval";
            this.lblCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comCmd
            // 
            this.comCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCmd.FormattingEnabled = true;
            this.comCmd.Items.AddRange(new object[] {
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
            this.comCmd.Location = new System.Drawing.Point(151, 52);
            this.comCmd.Name = "comCmd";
            this.comCmd.Size = new System.Drawing.Size(69, 20);
            this.comCmd.TabIndex = 28;
            this.comCmd.SelectedIndexChanged += new System.EventHandler(this.comCmd_SelectedIndexChanged);
            // 
            // lblCmdS
            // 
            this.lblCmdS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCmdS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblCmdS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCmdS.Location = new System.Drawing.Point(235, 55);
            this.lblCmdS.Name = "lblCmdS";
            this.lblCmdS.Size = new System.Drawing.Size(58, 15);
            this.lblCmdS.TabIndex = 29;
            this.lblCmdS.Text = "seconds";
            // 
            // lblAuthType
            // 
            this.lblAuthType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAuthType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblAuthType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAuthType.Location = new System.Drawing.Point(29, 88);
            this.lblAuthType.Name = "lblAuthType";
            this.lblAuthType.Size = new System.Drawing.Size(107, 32);
            this.lblAuthType.TabIndex = 49;
            this.lblAuthType.Text = "AuthType";
            this.lblAuthType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxAuthType
            // 
            this.comboBoxAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAuthType.FormattingEnabled = true;
            this.comboBoxAuthType.Location = new System.Drawing.Point(151, 96);
            this.comboBoxAuthType.Name = "comboBoxAuthType";
            this.comboBoxAuthType.Size = new System.Drawing.Size(101, 20);
            this.comboBoxAuthType.TabIndex = 50;
            this.comboBoxAuthType.SelectedIndexChanged += new System.EventHandler(this.comboBoxAuthType_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(503, 480);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 32);
            this.btnCancel.TabIndex = 63;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTimeoutS
            // 
            this.lblTimeoutS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTimeoutS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblTimeoutS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeoutS.Location = new System.Drawing.Point(230, 139);
            this.lblTimeoutS.Name = "lblTimeoutS";
            this.lblTimeoutS.Size = new System.Drawing.Size(180, 15);
            this.lblTimeoutS.TabIndex = 65;
            this.lblTimeoutS.Text = "seconds";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeout.Location = new System.Drawing.Point(79, 139);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(57, 16);
            this.lblTimeout.TabIndex = 64;
            this.lblTimeout.Text = "Timeout";
            this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(385, 480);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 32);
            this.btnSave.TabIndex = 67;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // comboTimeout
            // 
            this.comboTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeout.FormattingEnabled = true;
            this.comboTimeout.Items.AddRange(new object[] {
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
            this.comboTimeout.Location = new System.Drawing.Point(150, 134);
            this.comboTimeout.Name = "comboTimeout";
            this.comboTimeout.Size = new System.Drawing.Size(74, 20);
            this.comboTimeout.TabIndex = 68;
            this.comboTimeout.SelectedIndexChanged += new System.EventHandler(this.comboTimeout_SelectedIndexChanged);
            // 
            // HttpScanAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(635, 529);
            this.Controls.Add(this.comboTimeout);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblTimeoutS);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cookieOptPanel);
            this.Controls.Add(this.comboBoxAuthType);
            this.Controls.Add(this.lblAuthType);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.lblCmdS);
            this.Controls.Add(this.comCmd);
            this.Controls.Add(this.lblCmd);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HttpScanAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HttpScanAdvanced";
            this.Load += new System.EventHandler(this.HttpScanAdvanced_Load);
            this.cookieOptPanel.ResumeLayout(false);
            this.cookieOptPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label btnUse;
        private Label lblClose;
        private Label lblTitle;
        private Panel cookieOptPanel;
        private Button addParamButton;
        private Button exampleButton;
        private Label valueLabel;
        private Label keyLabel;
        private ComboBox comboBoxKeepaliveCmd;
        private Panel paramPanel;
        private Label label1;
        private Label lblIntervalS;
        private TextBox txtInterval;
        private Label lblKeepAliveInv;
        private Label lblKeepAliveCmd;
        private Label lblCmd;
        private ComboBox comCmd;
        private Label lblCmdS;
        private Label lblAuthType;
        private ComboBox comboBoxAuthType;
        private ComboBox comboBoxLoginCmd;
        private Label lblLoginCmd;
        private Button btnCancel;
        private Label lblTimeoutS;
        private Label lblTimeout;
        private Button btnSave;
        private ComboBox comboTimeout;
    }
}
