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
            if (isLastWait && richTextBox1.Lines.Length > 0)
            {
                List<string> lines = new List<string>(richTextBox1.Lines);
                lines.RemoveAt(lines.Count - 1);
                richTextBox1.Lines = lines.ToArray();
            }
            richTextBox1.AppendText((richTextBox1.TextLength > 0 ? Environment.NewLine : "") + msg);
            isLastWait = isWait;
        }

        public void AddErrorMessage(string msg, bool isFinish)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                textError.AppendText((textError.TextLength > 0 ? Environment.NewLine : "") + msg);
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
