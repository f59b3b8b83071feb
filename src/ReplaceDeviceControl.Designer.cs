namespace Database_Generator
{
    partial class ReplaceDeviceControl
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
            this.components = new System.ComponentModel.Container();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.labelWait = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelImportCount = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelText = new System.Windows.Forms.Label();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.labelReplace = new System.Windows.Forms.Label();
            this.labelKeep = new System.Windows.Forms.Label();
            this.labelSkip = new System.Windows.Forms.Label();
            this.lableCancel = new System.Windows.Forms.Label();
            this.labelYes = new System.Windows.Forms.Label();
            this.labelCan = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.White;
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.labelTitle);
            this.panelContainer.Controls.Add(this.pictureBox);
            this.panelContainer.Controls.Add(this.labelWait);
            this.panelContainer.Controls.Add(this.labelCount);
            this.panelContainer.Controls.Add(this.labelImportCount);
            this.panelContainer.Controls.Add(this.pictureBox1);
            this.panelContainer.Controls.Add(this.labelText);
            this.panelContainer.Controls.Add(this.checkBox);
            this.panelContainer.Controls.Add(this.labelReplace);
            this.panelContainer.Controls.Add(this.labelKeep);
            this.panelContainer.Controls.Add(this.labelSkip);
            this.panelContainer.Controls.Add(this.lableCancel);
            this.panelContainer.Controls.Add(this.labelYes);
            this.panelContainer.Controls.Add(this.labelCan);
            this.panelContainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.panelContainer.Location = new System.Drawing.Point(-3, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(386, 206);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(381, 34);
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(205, 52);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // labelWait
            // 
            this.labelWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelWait.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelWait.Location = new System.Drawing.Point(9, 100);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(369, 35);
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCount
            // 
            this.labelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelCount.Location = new System.Drawing.Point(117, 140);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(66, 16);
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImportCount
            // 
            this.labelImportCount.AutoSize = true;
            this.labelImportCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelImportCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelImportCount.Location = new System.Drawing.Point(180, 140);
            this.labelImportCount.Name = "labelImportCount";
            this.labelImportCount.Size = new System.Drawing.Size(15, 16);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(14, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // labelText
            // 
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelText.Location = new System.Drawing.Point(110, 48);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(266, 86);
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox
            // 
            this.checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox.Location = new System.Drawing.Point(164, 137);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(94, 20);
            // 
            // labelReplace
            // 
            this.labelReplace.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelReplace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelReplace.Location = new System.Drawing.Point(30, 165);
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Size = new System.Drawing.Size(76, 30);
            this.labelReplace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelReplace.Click += new System.EventHandler(this.labelReplace_Click);
            // 
            // labelKeep
            // 
            this.labelKeep.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelKeep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelKeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelKeep.Location = new System.Drawing.Point(116, 165);
            this.labelKeep.Name = "labelKeep";
            this.labelKeep.Size = new System.Drawing.Size(76, 30);
            this.labelKeep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelKeep.Click += new System.EventHandler(this.labelKeep_Click);
            // 
            // labelSkip
            // 
            this.labelSkip.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSkip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelSkip.Location = new System.Drawing.Point(203, 165);
            this.labelSkip.Name = "labelSkip";
            this.labelSkip.Size = new System.Drawing.Size(76, 30);
            this.labelSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSkip.Click += new System.EventHandler(this.labelSkip_Click);
            // 
            // lableCancel
            // 
            this.lableCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lableCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lableCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lableCancel.Location = new System.Drawing.Point(286, 165);
            this.lableCancel.Name = "lableCancel";
            this.lableCancel.Size = new System.Drawing.Size(76, 30);
            this.lableCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lableCancel.Click += new System.EventHandler(this.lableCancel_Click);
            // 
            // labelYes
            // 
            this.labelYes.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelYes.Location = new System.Drawing.Point(110, 165);
            this.labelYes.Name = "labelYes";
            this.labelYes.Size = new System.Drawing.Size(76, 30);
            this.labelYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelYes.Click += new System.EventHandler(this.labelYes_Click);
            // 
            // labelCan
            // 
            this.labelCan.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelCan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelCan.Location = new System.Drawing.Point(201, 165);
            this.labelCan.Name = "labelCan";
            this.labelCan.Size = new System.Drawing.Size(76, 30);
            this.labelCan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCan.Click += new System.EventHandler(this.labelCan_Click);
            // 
            // timer
            // 
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ReplaceDeviceControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContainer);
            this.Name = "ReplaceDeviceControl";
            this.Size = new System.Drawing.Size(383, 206);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelImportCount;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Label labelReplace;
        private System.Windows.Forms.Label labelKeep;
        private System.Windows.Forms.Label labelSkip;
        private System.Windows.Forms.Label lableCancel;
        private System.Windows.Forms.Label labelYes;
        private System.Windows.Forms.Label labelCan;
        private System.Windows.Forms.Timer timer;
    }
}
