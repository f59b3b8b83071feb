namespace Database_Generator
{
    partial class IRTip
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
            this.labelText = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.labelOk = new System.Windows.Forms.Label();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(0, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(259, 34);
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(30, 56);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(200, 166);
            this.pictureBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(7, 248);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(247, 53);
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // 
            // labelOk
            // 
            this.labelOk.Location = new System.Drawing.Point(91, 312);
            this.labelOk.Name = "labelOk";
            this.labelOk.Size = new System.Drawing.Size(76, 30);
            this.labelOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOk.Click += new System.EventHandler(this.labelOk_Click);
            // 
            // checkBox
            // 
            this.checkBox.Location = new System.Drawing.Point(30, 365);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(200, 17);
            this.checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // IRTip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(260, 400);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Name = "IRTip";
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.labelOk);
            this.Controls.Add(this.label);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelText);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label labelOk;
        private System.Windows.Forms.CheckBox checkBox;
    }
}
