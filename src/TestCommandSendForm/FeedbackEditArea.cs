/*
 * Edit area of the feedback tab, the counterpart of EditMessages/ScriptEditArea: LoadContent copies
 * the FeedbackModel of the chosen row and shows its message, and GetFeedbackObject writes the
 * edited message into that copy and returns it, so the host can store it back in the row's Tag.
 * The name is edited in the row itself.
 */
using System;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using DataBase_Generator;

namespace Database_Generator.TestCommandSendForm
{
    public partial class FeedbackEditArea : UserControl, IEditMessageAction
    {
        private Language lang = new Language();
        private FeedbackModel m_feedbackModel = null;

        public FeedbackEditArea()
        {
            InitializeComponent();
            labelEditFeedback.Text = lang.GetString(English_Mapping_Table.EDIT_FEEDBACK_TITLE);
            labelFeedbackInfo.Text = lang.GetString(English_Mapping_Table.FEEDBACK_INFORMATION);
        }

        /// <summary>
        /// Returns null while no feedback is loaded, as after ClearContent.
        /// </summary>
        public FeedbackModel GetFeedbackObject()
        {
            if (m_feedbackModel == null)
                return null;

            m_feedbackModel.message = feedbackMessageEditPanel.MessageText;
            return m_feedbackModel;
        }

        /// <summary>
        /// A null model leaves the area as it is.
        /// </summary>
        public void LoadContent(MessageModel dataModel)
        {
            if (dataModel != null)
            {
                FeedbackModel feedback = (FeedbackModel)dataModel;
                m_feedbackModel = new FeedbackModel();
                m_feedbackModel.name = feedback.name;
                m_feedbackModel.message = feedback.message;
                feedbackMessageEditPanel.MessageText = feedback.message ?? "";
            }
        }

        public void ClearContent()
        {
            m_feedbackModel = null;
            feedbackMessageEditPanel.MessageText = "";
        }

        public void SetEnable(bool bEnable)
        {
            feedbackMessageEditPanel.SetEnable(bEnable);
        }
    }
}
