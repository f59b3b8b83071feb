namespace Database_Generator.TestCommandSendForm
{
    partial class FeedbackEditArea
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
            this.labelEditFeedback = new System.Windows.Forms.Label();
            this.labelFeedbackInfo = new System.Windows.Forms.Label();
            this.feedbackMessageEditPanel = new Database_Generator.TestCommandSendForm.FeedbackMessageEditPanel();
            this.SuspendLayout();
            // 
            // labelEditFeedback
            // 
            this.labelEditFeedback.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.labelEditFeedback.Location = new System.Drawing.Point(10, 0);
            this.labelEditFeedback.Name = "labelEditFeedback";
            this.labelEditFeedback.Size = new System.Drawing.Size(400, 30);
            this.labelEditFeedback.TabIndex = 0;
            this.labelEditFeedback.Text = "Edit Feedback";
            this.labelEditFeedback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFeedbackInfo
            // 
            this.labelFeedbackInfo.AutoSize = true;
            this.labelFeedbackInfo.Location = new System.Drawing.Point(10, 37);
            this.labelFeedbackInfo.Name = "labelFeedbackInfo";
            this.labelFeedbackInfo.Size = new System.Drawing.Size(150, 16);
            this.labelFeedbackInfo.TabIndex = 1;
            this.labelFeedbackInfo.Text = "Feedback Information";
            // 
            // feedbackMessageEditPanel
            // 
            this.feedbackMessageEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.feedbackMessageEditPanel.Location = new System.Drawing.Point(10, 63);
            this.feedbackMessageEditPanel.Name = "feedbackMessageEditPanel";
            this.feedbackMessageEditPanel.Size = new System.Drawing.Size(440, 302);
            this.feedbackMessageEditPanel.TabIndex = 2;
            // 
            // FeedbackEditArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.feedbackMessageEditPanel);
            this.Controls.Add(this.labelFeedbackInfo);
            this.Controls.Add(this.labelEditFeedback);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Name = "FeedbackEditArea";
            this.Size = new System.Drawing.Size(460, 374);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelEditFeedback;
        private System.Windows.Forms.Label labelFeedbackInfo;
        private Database_Generator.TestCommandSendForm.FeedbackMessageEditPanel feedbackMessageEditPanel;
    }
}
