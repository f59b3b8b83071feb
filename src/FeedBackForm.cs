/*
 * The modeless "Get Feedback" window of an older test path: it shows the command's saved feedback
 * messages, lists what the device answers while commands are sent, and hands its buttons back to
 * the grid through continueEvent. showenable locks the grid's editing while the window is open.
 */
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class FeedBackForm : Form
    {
        public enum DialogMode { GetFeedback }

        public delegate void ContinueDelegate(bool isSend, bool isOne, bool isContinue, GlobalHelper.showControl showMode);
        public delegate void ShowEnableDelegate(bool b);

        /// <summary>
        /// The command sent by Send, and the commands sent one after another by Continue.
        /// </summary>
        public static string testCmd;
        public static List<string> commandList = new List<string>();

        public event ContinueDelegate continueEvent;
        public event ShowEnableDelegate showenable;

        private Language lang = new Language();
        private bool isLastWait = false;

        public FeedBackForm()
        {
            InitializeComponent();
        }

        public void ShowFeedBackForm(DialogMode mode, string returnMsgNameList)
        {
            textSaved.Text = returnMsgNameList;
            textResult.Clear();
            textError.Clear();
            isLastWait = false;
            ShowPauseMode(false);
            showenable(false);
        }

        /// <summary>
        /// Appends a device answer; a waiting line is replaced by the answer that follows it.
        /// </summary>
        public void AddReturnMessage(string msg, bool isWait)
        {
            GlobalHelper.AppendLine(textResult, msg, isLastWait);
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
            btnSend.Enabled = true;
            ShowPauseMode(false);
        }

        /// <summary>
        /// In pause mode the Pause button turns into Continue.
        /// </summary>
        public void ShowPauseMode(bool b)
        {
            btnPause.Enabled = b;
            btnPause.Text = lang.GetString(b ? English_Mapping_Table.CONTINUE : English_Mapping_Table.PAUSE);
        }

        public void TranslateUI()
        {
            label.Text = lang.GetString(English_Mapping_Table.GET_FEEDBACK);
            label2.Text = lang.GetString(English_Mapping_Table.SAVED_FEEDBACK_MESSAGE);
            label1.Text = lang.GetString(English_Mapping_Table.FEEDBACK_RESULT);
            btnSend.Text = lang.GetString(English_Mapping_Table.SEND);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            ShowPauseMode(btnPause.Enabled);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            btnSend.Enabled = false;
            continueEvent(true, true, false, GlobalHelper.showControl.getFeedback);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            ShowPauseMode(false);
            continueEvent(true, false, true, GlobalHelper.showControl.getFeedback);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            continueEvent(false, false, false, GlobalHelper.showControl.getFeedback);
            showenable(true);
            Hide();
        }
    }
}
