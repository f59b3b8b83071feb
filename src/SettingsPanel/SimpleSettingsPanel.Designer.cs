namespace Database_Generator.SettingsPanel
{
    partial class SimpleSettingsPanel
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
            this.labelInterval = new System.Windows.Forms.Label();
            this.comboInterval = new System.Windows.Forms.ComboBox();
            this.labelIntervalS = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelInterval.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelInterval.Location = new System.Drawing.Point(3, 5);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(101, 16);
            this.labelInterval.TabIndex = 0;
            this.labelInterval.Text = "Delay Interval";
            this.labelInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboInterval
            // 
            this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboInterval.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboInterval.FormattingEnabled = true;
            this.comboInterval.Items.AddRange(new object[] {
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
            this.comboInterval.Location = new System.Drawing.Point(107, 2);
            this.comboInterval.Margin = new System.Windows.Forms.Padding(0);
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Size = new System.Drawing.Size(90, 24);
            this.comboInterval.TabIndex = 1;
            this.comboInterval.SelectionChangeCommitted += new System.EventHandler(this.comboInterval_SelectionChangeCommitted);
            // 
            // labelIntervalS
            // 
            this.labelIntervalS.AutoSize = true;
            this.labelIntervalS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelIntervalS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelIntervalS.Location = new System.Drawing.Point(202, 5);
            this.labelIntervalS.Name = "labelIntervalS";
            this.labelIntervalS.Size = new System.Drawing.Size(65, 16);
            this.labelIntervalS.TabIndex = 2;
            this.labelIntervalS.Text = "seconds";
            this.labelIntervalS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SimpleSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.comboInterval);
            this.Controls.Add(this.labelIntervalS);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SimpleSettingsPanel";
            this.Size = new System.Drawing.Size(270, 220);
            this.Load += new System.EventHandler(this.SimpleSettingsPanel_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.ComboBox comboInterval;
        private System.Windows.Forms.Label labelIntervalS;
    }
}
