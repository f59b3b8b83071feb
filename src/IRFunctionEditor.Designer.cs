namespace Database_Generator
{
    partial class IRFunctionEditor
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
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.radioAuto = new System.Windows.Forms.RadioButton();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(20, 15);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(360, 36);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "Enter the function name and choose how its IR code is entered.";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(20, 64);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 16);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "Function Name";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(135, 61);
            this.textName.MaxLength = 70;
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(245, 22);
            this.textName.TabIndex = 2;
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(20, 98);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(110, 16);
            this.labelMode.TabIndex = 3;
            this.labelMode.Text = "Learn Mode";
            // 
            // radioAuto
            // 
            this.radioAuto.Checked = true;
            this.radioAuto.Location = new System.Drawing.Point(135, 96);
            this.radioAuto.Name = "radioAuto";
            this.radioAuto.Size = new System.Drawing.Size(245, 20);
            this.radioAuto.TabIndex = 4;
            this.radioAuto.TabStop = true;
            this.radioAuto.Text = "IR Auto Learn";
            this.radioAuto.UseVisualStyleBackColor = true;
            // 
            // radioManual
            // 
            this.radioManual.Location = new System.Drawing.Point(135, 122);
            this.radioManual.Name = "radioManual";
            this.radioManual.Size = new System.Drawing.Size(245, 20);
            this.radioManual.TabIndex = 5;
            this.radioManual.Text = "IR Manual Input";
            this.radioManual.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(186, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 26);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(286, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // IRFunctionEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.radioAuto);
            this.Controls.Add(this.radioManual);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IRFunctionEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Function";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.RadioButton radioAuto;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
