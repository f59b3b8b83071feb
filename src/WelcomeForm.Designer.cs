namespace Database_Generator
{
    partial class WelcomeForm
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
            this.panelContainer = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.AddNewBox = new System.Windows.Forms.PictureBox();
            this.AddQuatatoBox = new System.Windows.Forms.PictureBox();
            this.AddOtherBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddNewBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddQuatatoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddOtherBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.White;
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.label);
            this.panelContainer.Controls.Add(this.AddNewBox);
            this.panelContainer.Controls.Add(this.AddQuatatoBox);
            this.panelContainer.Controls.Add(this.AddOtherBox);
            this.panelContainer.Controls.Add(this.label1);
            this.panelContainer.Controls.Add(this.label2);
            this.panelContainer.Controls.Add(this.label3);
            this.panelContainer.Controls.Add(this.pictureBox);
            this.panelContainer.Controls.Add(this.btnClose);
            this.panelContainer.Controls.Add(this.checkBox);
            this.panelContainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.panelContainer.Location = new System.Drawing.Point(-3, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(456, 271);
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label.ForeColor = System.Drawing.Color.White;
            this.label.Location = new System.Drawing.Point(3, 1);
            this.label.Name = "label";
            this.label.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label.Size = new System.Drawing.Size(451, 31);
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AddNewBox
            // 
            this.AddNewBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.AddNewBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddNewBox.Image = global::Database_Generator.Properties.Resources.icon_add;
            this.AddNewBox.Location = new System.Drawing.Point(24, 49);
            this.AddNewBox.Name = "AddNewBox";
            this.AddNewBox.Size = new System.Drawing.Size(120, 120);
            this.AddNewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AddNewBox.Click += new System.EventHandler(this.AddNewBox_Click);
            // 
            // AddQuatatoBox
            // 
            this.AddQuatatoBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.AddQuatatoBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddQuatatoBox.Image = global::Database_Generator.Properties.Resources.icon_database;
            this.AddQuatatoBox.Location = new System.Drawing.Point(169, 49);
            this.AddQuatatoBox.Name = "AddQuatatoBox";
            this.AddQuatatoBox.Size = new System.Drawing.Size(120, 120);
            this.AddQuatatoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AddQuatatoBox.Click += new System.EventHandler(this.AddQuatatoBox_Click);
            // 
            // AddOtherBox
            // 
            this.AddOtherBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.AddOtherBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddOtherBox.Image = global::Database_Generator.Properties.Resources.icon_other_database;
            this.AddOtherBox.Location = new System.Drawing.Point(313, 49);
            this.AddOtherBox.Name = "AddOtherBox";
            this.AddOtherBox.Size = new System.Drawing.Size(120, 120);
            this.AddOtherBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AddOtherBox.Click += new System.EventHandler(this.AddOtherBox_Click);
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(25, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 49);
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Click += new System.EventHandler(this.AddNewBox_Click);
            // 
            // label2
            // 
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(170, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 49);
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Click += new System.EventHandler(this.AddQuatatoBox_Click);
            // 
            // label3
            // 
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(315, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 49);
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Click += new System.EventHandler(this.AddOtherBox_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pictureBox.Location = new System.Drawing.Point(21, 225);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(409, 3);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnClose.Location = new System.Drawing.Point(357, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // checkBox
            // 
            this.checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox.Location = new System.Drawing.Point(14, 240);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(168, 17);
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // WelcomeForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContainer);
            this.Name = "WelcomeForm";
            this.Size = new System.Drawing.Size(453, 271);
            this.panelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AddNewBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddQuatatoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddOtherBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.PictureBox AddNewBox;
        private System.Windows.Forms.PictureBox AddQuatatoBox;
        private System.Windows.Forms.PictureBox AddOtherBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox checkBox;
    }
}
