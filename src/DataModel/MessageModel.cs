using System;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// Base of the named entries edited in the message tabs (feedbacks and scripts).
    /// </summary>
    [Serializable()]
    public class MessageModel
    {
        public MessageModel()
        {
            name = "";
        }

        public string name
        {
            get;
            set;
        }
    }
}
