using System.Collections.Generic;
using Newtonsoft.Json;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// What an action row keeps besides its command: its serial number and its feedback list. Stored
    /// as JSON in the misc column of the action tables and in the grid's return_message cell.
    /// </summary>
    public class MessageListObject
    {
        public MessageListObject()
        {
            actionInfo = new ActionModel();
            feedbackList = new List<FeedbackModel>();
        }

        /// <summary>
        /// Deep copy, so a duplicated row does not share its feedbacks with the original.
        /// </summary>
        public MessageListObject(MessageListObject copyObj)
        {
            actionInfo = copyObj.actionInfo == null ? new ActionModel() : new ActionModel(copyObj.actionInfo);
            if (copyObj.feedbackList != null)
            {
                feedbackList = new List<FeedbackModel>();
                foreach (FeedbackModel feedback in copyObj.feedbackList)
                {
                    feedbackList.Add(new FeedbackModel { name = feedback.name, message = feedback.message });
                }
            }
        }

        /// <summary>
        /// Reads the stored JSON; "{}" gives an object with serial number -1 and no feedback.
        /// </summary>
        public static MessageListObject Create(string jsonStr)
        {
            MessageListObject obj = JsonConvert.DeserializeObject<MessageListObject>(jsonStr) ?? new MessageListObject();
            if (obj.actionInfo == null)
            {
                obj.actionInfo = new ActionModel();
            }
            return obj;
        }

        public string toJsonString()
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }

        public ActionModel actionInfo
        {
            get;
            set;
        }

        public List<FeedbackModel> feedbackList
        {
            get;
            set;
        }
    }
}
