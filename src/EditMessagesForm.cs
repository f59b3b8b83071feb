/*
 * Edits the feedback messages of one command and lets the user write scripts for it. The feedback
 * tab lists the FeedbackModels of the MessageListObject, one row each, holding copies so that Cancel
 * leaves the command's list as it was; Save writes the rows back into m_msgListObj.feedbackList and
 * sets isSave. The script tab (scriptTpc) holds scripts made here; its "Copy to Listen" raises
 * OnCopyToListenEvent, which the command grid joins to EditControl.AddCopiedScript. The
 * MessageListObject carries no script list, so scripts leave this dialog only that way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using Database_Generator.TestCommandSendForm;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class EditMessagesForm : Form
    {
        public bool isSave;
        public MessageListObject m_msgListObj;
        public EditMessages.TabPanelControl scriptTpc;
        private TabPanelControl feedbackTpc;
        private Language lang = new Language();
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;

        public EditMessagesForm(MessageListObject msgList)
        {
            InitializeComponent();
            m_msgListObj = msgList;
            labelTitle.Text = lang.GetString(English_Mapping_Table.EDIT_MESSAGES);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);

            // The tabs are added in TabType order, so each type is also its tab's index.
            feedbackTpc = new TabPanelControl((int)TabType.FEEDBACK_TAB);
            feedbackTpc.Dock = DockStyle.Fill;
            tabControlX.AddTab(lang.GetString(English_Mapping_Table.FEEDBACK), feedbackTpc, (int)TabType.FEEDBACK_TAB);
            scriptTpc = new TabPanelControl((int)TabType.SCRIPT_TAB);
            scriptTpc.Dock = DockStyle.Fill;
            tabControlX.AddTab(lang.GetString(English_Mapping_Table.SCRIPT), scriptTpc, (int)TabType.SCRIPT_TAB);

            if (m_msgListObj != null && m_msgListObj.feedbackList != null)
            {
                foreach (FeedbackModel feedback in m_msgListObj.feedbackList)
                {
                    FeedbackModel row = new FeedbackModel();
                    row.name = feedback.name;
                    row.message = feedback.message;
                    feedbackTpc.AddRow(row, false);
                }
            }
            feedbackTpc.RowChanged += SaveCurrentFeedbackModel;
            feedbackTpc.RowDeleted += ClearEditArea;
            scriptTpc.RowChanged += SaveCurrentScriptModel;
            scriptTpc.RowDeleted += ClearEditArea;
        }

        private void SaveCurrentFeedbackModel(object sender, EventArgs e)
        {
            FeedbackEditArea feedbackEdit = (FeedbackEditArea)tabControlX.editAreaCtrlList[(int)TabType.FEEDBACK_TAB];
            feedbackTpc.SaveCurrentEditItem(feedbackEdit.GetFeedbackObject());
        }

        /// <summary>
        /// A script that does not parse is stored as null, which keeps the list on its row.
        /// </summary>
        private void SaveCurrentScriptModel(object sender, EventArgs e)
        {
            ScriptEditArea scriptEdit = (ScriptEditArea)tabControlX.editAreaCtrlList[(int)TabType.SCRIPT_TAB];
            scriptTpc.SaveCurrentEditItem(scriptEdit.GetScriptObject());
        }

        private void ClearEditArea(object sender, EventArgs e)
        {
            ((IEditMessageAction)tabControlX.editAreaCtrlList[tabControlX.GetSelectedIndex()]).ClearContent();
        }

        /// <summary>
        /// Duplicate feedback names, or a row without a stored model, keep the dialog open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (feedbackTpc.IsNameDuplicate())
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.FEEDBACK_MESSAGE_EXIST), FormStartPosition.CenterScreen);
                return;
            }
            SaveCurrentFeedbackModel(null, null);
            List<FeedbackModel> fdList = new List<FeedbackModel>();
            if (!feedbackTpc.SaveAllFeedback(ref fdList))
            {
                return;
            }
            if (m_msgListObj == null)
            {
                m_msgListObj = new MessageListObject();
            }
            m_msgListObj.feedbackList = fdList;
            isSave = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isSave = false;
            Close();
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                Left += MousePosition.X - currentXPosition;
                Top += MousePosition.Y - currentYPosition;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = false;
            }
        }
    }
}
