namespace Database_Generator
{
    partial class HttpParamControl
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
            this.components = new System.ComponentModel.Container();
            this.textKey = new System.Windows.Forms.TextBox();
            this.textValue = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textKey
            // 
            this.textKey.Location = new System.Drawing.Point(3, 1);
            this.textKey.Name = "textKey";
            this.textKey.Size = new System.Drawing.Size(140, 22);
            this.textKey.TabIndex = 0;
            // 
            // textValue
            // 
            this.textValue.Location = new System.Drawing.Point(150, 1);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(190, 22);
            this.textValue.TabIndex = 1;
            // 
            // btnRemove
            // 
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemove.Image = global::Database_Generator.Properties.Resources.u51_normal;
            this.btnRemove.Location = new System.Drawing.Point(348, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(16, 16);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // HttpParamControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.textKey);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Name = "HttpParamControl";
            this.Size = new System.Drawing.Size(370, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textKey;
        private System.Windows.Forms.TextBox textValue;
        private System.Windows.Forms.Label btnRemove;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
