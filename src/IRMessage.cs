using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The question of quick learning. In Retry mode (a learning failed) Retry learns the row
    /// again, Skip goes on to the next row and Cancel stops; in OverWrite mode (the row already has
    /// a code) Overwrite learns it again and Skip keeps it, for every later such row too when
    /// "apply to all" is ticked. The answer goes to QuickLearnControl.state, isOverwrite and
    /// isApplyToAll.
    /// </summary>
    public partial class IRMessage : Form
    {
        public enum DialogButtons { Retry, OverWrite }

        private Language lang = new Language();

        public DialogButtons ShowMode
        {
            set
            {
                bool retry = value == DialogButtons.Retry;
                labelRetry.Visible = labelCancel.Visible = retry;
                labelOverwrite.Visible = checkBox.Visible = !retry;
                labelSkip.Left = retry ? 120 : 171;
                labelText.Text = lang.GetString(retry ? English_Mapping_Table.LEARN_IR_FAILED : English_Mapping_Table.OVERWITE_IR_DATA);
                lblMessageInfo.Text = lang.GetString(retry ? English_Mapping_Table.RETRY_LEARNING_PROCESS : English_Mapping_Table.WHAT_DO_YOU_WANT_TO_DO);
            }
        }

        public IRMessage()
        {
            InitializeComponent();
            lblTitle.Text = lang.GetString(English_Mapping_Table.IR_LEARNING);
            labelRetry.Text = lang.GetString(English_Mapping_Table.RETRY);
            labelOverwrite.Text = lang.GetString(English_Mapping_Table.OVERWITE);
            labelSkip.Text = lang.GetString(English_Mapping_Table.SKIP);
            labelCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            checkBox.Text = lang.GetString(English_Mapping_Table.APPLY_TO_ALL);
        }

        private void labelRetry_Click(object sender, EventArgs e)
        {
            QuickLearnControl.state = 0;
            Close();
        }

        private void labelOverwrite_Click(object sender, EventArgs e)
        {
            QuickLearnControl.isOverwrite = true;
            QuickLearnControl.isApplyToAll = checkBox.Checked;
            Close();
        }

        private void labelSkip_Click(object sender, EventArgs e)
        {
            QuickLearnControl.state = 1;
            QuickLearnControl.isOverwrite = false;
            QuickLearnControl.isApplyToAll = checkBox.Checked;
            Close();
        }

        private void labelCancel_Click(object sender, EventArgs e)
        {
            QuickLearnControl.state = 2;
            Close();
        }
    }
}
