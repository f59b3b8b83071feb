namespace Database_Generator.SettingsPanel
{
    partial class EthernetSettingsPanel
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
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboProtocol = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textPort = new System.Windows.Forms.TextBox();
            this.labelDelay = new System.Windows.Forms.Label();
            this.textDelay = new System.Windows.Forms.TextBox();
            this.labelDelayS = new System.Windows.Forms.Label();
            this.labelFirstCmd = new System.Windows.Forms.Label();
            this.textFirstCmd = new System.Windows.Forms.TextBox();
            this.labelSecondCmd = new System.Windows.Forms.Label();
            this.textSecondCmd = new System.Windows.Forms.TextBox();
            this.btnListen = new System.Windows.Forms.Button();
            this.btnAdv = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelProtocol.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelProtocol.Location = new System.Drawing.Point(3, 5);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(101, 16);
            this.labelProtocol.TabIndex = 0;
            this.labelProtocol.Text = "Protocol";
            this.labelProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboProtocol
            // 
            this.comboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboProtocol.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboProtocol.FormattingEnabled = true;
            this.comboProtocol.Items.AddRange(new object[] {
            "TELNET",
            "TCP",
            "UDP",
            "PJLINK",
            "HTTP(S)",
            "WEBSOCKET",
            "ONVIF",
            "PCCONTROL"});
            this.comboProtocol.Location = new System.Drawing.Point(107, 2);
            this.comboProtocol.Margin = new System.Windows.Forms.Padding(0);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.Size = new System.Drawing.Size(157, 24);
            this.comboProtocol.TabIndex = 1;
            this.comboProtocol.SelectionChangeCommitted += new System.EventHandler(this.comboProtocol_SelectionChangeCommitted);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelPort.Location = new System.Drawing.Point(3, 36);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(101, 16);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textPort
            // 
            this.textPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textPort.Location = new System.Drawing.Point(107, 33);
            this.textPort.MaxLength = 5;
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(157, 22);
            this.textPort.TabIndex = 3;
            this.textPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPort_KeyPress);
            this.textPort.TextChanged += new System.EventHandler(this.textPort_TextChanged);
            // 
            // labelDelay
            // 
            this.labelDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelDelay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelDelay.Location = new System.Drawing.Point(3, 58);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(101, 32);
            this.labelDelay.TabIndex = 4;
            this.labelDelay.Text = "Delay Time After Login";
            this.labelDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textDelay
            // 
            this.textDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textDelay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textDelay.Location = new System.Drawing.Point(107, 63);
            this.textDelay.Name = "textDelay";
            this.textDelay.Size = new System.Drawing.Size(66, 22);
            this.textDelay.TabIndex = 5;
            this.textDelay.Leave += new System.EventHandler(this.textDelay_Leave);
            // 
            // labelDelayS
            // 
            this.labelDelayS.AutoSize = true;
            this.labelDelayS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelDelayS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelDelayS.Location = new System.Drawing.Point(178, 66);
            this.labelDelayS.Name = "labelDelayS";
            this.labelDelayS.Size = new System.Drawing.Size(86, 16);
            this.labelDelayS.TabIndex = 6;
            this.labelDelayS.Text = "seconds";
            this.labelDelayS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFirstCmd
            // 
            this.labelFirstCmd.AutoSize = true;
            this.labelFirstCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelFirstCmd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelFirstCmd.Location = new System.Drawing.Point(3, 96);
            this.labelFirstCmd.Name = "labelFirstCmd";
            this.labelFirstCmd.Size = new System.Drawing.Size(101, 16);
            this.labelFirstCmd.TabIndex = 7;
            this.labelFirstCmd.Text = "First Command";
            this.labelFirstCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textFirstCmd
            // 
            this.textFirstCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textFirstCmd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textFirstCmd.Location = new System.Drawing.Point(107, 93);
            this.textFirstCmd.Name = "textFirstCmd";
            this.textFirstCmd.Size = new System.Drawing.Size(157, 22);
            this.textFirstCmd.TabIndex = 8;
            this.textFirstCmd.TextChanged += new System.EventHandler(this.textFirstCmd_TextChanged);
            // 
            // labelSecondCmd
            // 
            this.labelSecondCmd.AutoSize = true;
            this.labelSecondCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelSecondCmd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelSecondCmd.Location = new System.Drawing.Point(3, 126);
            this.labelSecondCmd.Name = "labelSecondCmd";
            this.labelSecondCmd.Size = new System.Drawing.Size(101, 16);
            this.labelSecondCmd.TabIndex = 9;
            this.labelSecondCmd.Text = "Second Command";
            this.labelSecondCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSecondCmd
            // 
            this.textSecondCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textSecondCmd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textSecondCmd.Location = new System.Drawing.Point(107, 123);
            this.textSecondCmd.Name = "textSecondCmd";
            this.textSecondCmd.Size = new System.Drawing.Size(157, 22);
            this.textSecondCmd.TabIndex = 10;
            this.textSecondCmd.TextChanged += new System.EventHandler(this.textSecondCmd_TextChanged);
            // 
            // btnListen
            // 
            this.btnListen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnListen.Location = new System.Drawing.Point(31, 184);
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new System.Drawing.Size(96, 26);
            this.btnListen.TabIndex = 11;
            this.btnListen.Text = "Listen";
            this.btnListen.UseVisualStyleBackColor = true;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // btnAdv
            // 
            this.btnAdv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnAdv.Location = new System.Drawing.Point(141, 184);
            this.btnAdv.Name = "btnAdv";
            this.btnAdv.Size = new System.Drawing.Size(96, 26);
            this.btnAdv.TabIndex = 12;
            this.btnAdv.Text = "Advanced";
            this.btnAdv.UseVisualStyleBackColor = true;
            this.btnAdv.Click += new System.EventHandler(this.btnAdv_Click);
            // 
            // EthernetSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelProtocol);
            this.Controls.Add(this.comboProtocol);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textPort);
            this.Controls.Add(this.labelDelay);
            this.Controls.Add(this.textDelay);
            this.Controls.Add(this.labelDelayS);
            this.Controls.Add(this.labelFirstCmd);
            this.Controls.Add(this.textFirstCmd);
            this.Controls.Add(this.labelSecondCmd);
            this.Controls.Add(this.textSecondCmd);
            this.Controls.Add(this.btnListen);
            this.Controls.Add(this.btnAdv);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EthernetSettingsPanel";
            this.Size = new System.Drawing.Size(270, 220);
            this.Load += new System.EventHandler(this.EthernetSettingsPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox comboProtocol;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.TextBox textDelay;
        private System.Windows.Forms.Label labelDelayS;
        private System.Windows.Forms.Label labelFirstCmd;
        private System.Windows.Forms.TextBox textFirstCmd;
        private System.Windows.Forms.Label labelSecondCmd;
        private System.Windows.Forms.TextBox textSecondCmd;
        private System.Windows.Forms.Button btnListen;
        private System.Windows.Forms.Button btnAdv;
    }
}
