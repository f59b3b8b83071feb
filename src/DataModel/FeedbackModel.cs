using System;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// A named reply that the device may send back; kept in MessageListObject.feedbackList.
    /// </summary>
    [Serializable()]
    public class FeedbackModel : MessageModel
    {
        public FeedbackModel()
        {
            message = "";
        }

        public string message
        {
            get;
            set;
        }
    }
}
