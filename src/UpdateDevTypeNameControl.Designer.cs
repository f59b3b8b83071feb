namespace Database_Generator
{
    partial class UpdateDevTypeNameControl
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
            this.labelOld = new System.Windows.Forms.Label();
            this.comboOld = new System.Windows.Forms.ComboBox();
            this.labelNew = new System.Windows.Forms.Label();
            this.comboNew = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelOld
            // 
            this.labelOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelOld.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelOld.Location = new System.Drawing.Point(20, 23);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(100, 20);
            // 
            // comboOld
            // 
            this.comboOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboOld.Location = new System.Drawing.Point(126, 20);
            this.comboOld.Name = "comboOld";
            this.comboOld.Size = new System.Drawing.Size(200, 24);
            // 
            // labelNew
            // 
            this.labelNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelNew.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelNew.Location = new System.Drawing.Point(20, 63);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(100, 20);
            this.labelNew.Text = "→";
            this.labelNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboNew
            // 
            this.comboNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboNew.Location = new System.Drawing.Point(126, 60);
            this.comboNew.Name = "comboNew";
            this.comboNew.Size = new System.Drawing.Size(200, 24);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnOK.Location = new System.Drawing.Point(126, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 25);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(231, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 25);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // UpdateDevTypeNameControl
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 145);
            this.Controls.Add(this.labelOld);
            this.Controls.Add(this.comboOld);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.comboNew);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateDevTypeNameControl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.UpdateDevTypeNameControl_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelOld;
        private System.Windows.Forms.ComboBox comboOld;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.ComboBox comboNew;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
