namespace Database_Generator
{
    partial class RangeTextBoxControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textMin = new System.Windows.Forms.TextBox();
            this.labelDash = new System.Windows.Forms.Label();
            this.textMax = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textMin
            // 
            this.textMin.Location = new System.Drawing.Point(1, 1);
            this.textMin.Name = "textMin";
            this.textMin.Size = new System.Drawing.Size(58, 22);
            this.textMin.TabIndex = 0;
            // 
            // labelDash
            // 
            this.labelDash.Location = new System.Drawing.Point(59, 1);
            this.labelDash.Name = "labelDash";
            this.labelDash.Size = new System.Drawing.Size(20, 22);
            this.labelDash.TabIndex = 1;
            this.labelDash.Text = "-";
            this.labelDash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textMax
            // 
            this.textMax.Location = new System.Drawing.Point(79, 1);
            this.textMax.Name = "textMax";
            this.textMax.Size = new System.Drawing.Size(58, 22);
            this.textMax.TabIndex = 2;
            // 
            // RangeTextBoxControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textMax);
            this.Controls.Add(this.labelDash);
            this.Controls.Add(this.textMin);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Name = "RangeTextBoxControl";
            this.Size = new System.Drawing.Size(138, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textMin;
        private System.Windows.Forms.Label labelDash;
        private System.Windows.Forms.TextBox textMax;
    }
}
