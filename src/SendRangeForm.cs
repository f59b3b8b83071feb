/*
 * The modeless result window of an older "send range" test path: it lists the device answers and
 * errors while the chosen commands are sent, and shows when sending has paused or finished.
 */
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class SendRangeForm : Form
    {
        public enum DialogMode { SelectRange }

        /// <summary>
        /// The command sent alone, and the commands sent one after another.
        /// </summary>
        public static string testCmd;
        public static List<string> commandList = new List<string>();

        private Language lang = new Language();
        private bool isLastWait = false;

        public SendRangeForm()
        {
            InitializeComponent();
            labelTitle.Text = lang.GetString(English_Mapping_Table.FEEDBACK_RESULT);
            btnExit.Text = lang.GetString(English_Mapping_Table.EXIT);
        }

        /// <summary>
        /// Appends a device answer; a waiting line is replaced by the answer that follows it.
        /// </summary>
        public void AddReturnMessage(string msg, bool isWait)
        {
            GlobalHelper.AppendLine(richTextBox1, msg, isLastWait);
            isLastWait = isWait;
        }

        public void AddErrorMessage(string msg, bool isFinish)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                GlobalHelper.AppendLine(textError, msg, false);
            }
            if (isFinish)
            {
                ShowFinshControl();
            }
        }

        public void ShowFinshControl()
        {
            labelState.Text = lang.GetString(English_Mapping_Table.FINISHED);
        }

        public void ShowPauseMode(bool b)
        {
            labelState.Text = b ? lang.GetString(English_Mapping_Table.PAUSE) : "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
