namespace Database_Generator
{
    partial class IRMessage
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelText = new System.Windows.Forms.Label();
            this.lblMessageInfo = new System.Windows.Forms.Label();
            this.labelRetry = new System.Windows.Forms.Label();
            this.labelOverwrite = new System.Windows.Forms.Label();
            this.labelSkip = new System.Windows.Forms.Label();
            this.labelCancel = new System.Windows.Forms.Label();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(307, 30);
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(26, 63);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(132, 63);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(160, 36);
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // lblMessageInfo
            // 
            this.lblMessageInfo.Location = new System.Drawing.Point(132, 102);
            this.lblMessageInfo.Name = "lblMessageInfo";
            this.lblMessageInfo.Size = new System.Drawing.Size(160, 51);
            this.lblMessageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // labelRetry
            // 
            this.labelRetry.Location = new System.Drawing.Point(26, 163);
            this.labelRetry.Name = "labelRetry";
            this.labelRetry.Size = new System.Drawing.Size(72, 26);
            this.labelRetry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelRetry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRetry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRetry.Click += new System.EventHandler(this.labelRetry_Click);
            // 
            // labelOverwrite
            // 
            this.labelOverwrite.Location = new System.Drawing.Point(67, 163);
            this.labelOverwrite.Name = "labelOverwrite";
            this.labelOverwrite.Size = new System.Drawing.Size(72, 26);
            this.labelOverwrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelOverwrite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOverwrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOverwrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOverwrite.Click += new System.EventHandler(this.labelOverwrite_Click);
            // 
            // labelSkip
            // 
            this.labelSkip.Location = new System.Drawing.Point(120, 163);
            this.labelSkip.Name = "labelSkip";
            this.labelSkip.Size = new System.Drawing.Size(72, 26);
            this.labelSkip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSkip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSkip.Click += new System.EventHandler(this.labelSkip_Click);
            // 
            // labelCancel
            // 
            this.labelCancel.Location = new System.Drawing.Point(216, 163);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(72, 26);
            this.labelCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCancel.Click += new System.EventHandler(this.labelCancel_Click);
            // 
            // checkBox
            // 
            this.checkBox.Location = new System.Drawing.Point(13, 206);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(200, 20);
            this.checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // IRMessage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(310, 236);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Name = "IRMessage";
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.labelCancel);
            this.Controls.Add(this.labelSkip);
            this.Controls.Add(this.labelOverwrite);
            this.Controls.Add(this.labelRetry);
            this.Controls.Add(this.lblMessageInfo);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblTitle);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label lblMessageInfo;
        private System.Windows.Forms.Label labelRetry;
        private System.Windows.Forms.Label labelOverwrite;
        private System.Windows.Forms.Label labelSkip;
        private System.Windows.Forms.Label labelCancel;
        private System.Windows.Forms.CheckBox checkBox;
    }
}
