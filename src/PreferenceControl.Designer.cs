namespace Database_Generator
{
    partial class PreferenceControl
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
            this.lblBack = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.chkShowAddPaeg = new System.Windows.Forms.CheckBox();
            this.chkShowIR = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboIRTimeout = new System.Windows.Forms.ComboBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBack
            // 
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBack.Location = new System.Drawing.Point(7, 7);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(34, 37);
            this.lblBack.Text = "<";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBack.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label.Location = new System.Drawing.Point(52, 16);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(101, 23);
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 49);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(801, 25);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(263, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 16);
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboLanguage.Items.AddRange(new object[] {
            "English",
            "繁體中文",
            "简体中文",
            "日本語",
            "한국어"});
            this.cboLanguage.Location = new System.Drawing.Point(388, 106);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(140, 24);
            // 
            // chkShowAddPaeg
            // 
            this.chkShowAddPaeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkShowAddPaeg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkShowAddPaeg.Location = new System.Drawing.Point(266, 154);
            this.chkShowAddPaeg.Name = "chkShowAddPaeg";
            this.chkShowAddPaeg.Size = new System.Drawing.Size(236, 20);
            // 
            // chkShowIR
            // 
            this.chkShowIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkShowIR.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkShowIR.Location = new System.Drawing.Point(266, 188);
            this.chkShowIR.Name = "chkShowIR";
            this.chkShowIR.Size = new System.Drawing.Size(148, 20);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(263, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 44);
            // 
            // cboIRTimeout
            // 
            this.cboIRTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboIRTimeout.Location = new System.Drawing.Point(388, 230);
            this.cboIRTimeout.Name = "cboIRTimeout";
            this.cboIRTimeout.Size = new System.Drawing.Size(140, 24);
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnDone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnDone.Location = new System.Drawing.Point(291, 544);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(101, 25);
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCancel.Location = new System.Drawing.Point(409, 544);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 25);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PreferenceControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.chkShowAddPaeg);
            this.Controls.Add(this.chkShowIR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboIRTimeout);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.Name = "PreferenceControl";
            this.Size = new System.Drawing.Size(800, 576);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.CheckBox chkShowAddPaeg;
        private System.Windows.Forms.CheckBox chkShowIR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboIRTimeout;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
    }
}
