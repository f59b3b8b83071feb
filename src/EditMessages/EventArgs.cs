using System;
using System.Collections.Generic;
using Database_Generator.DataModel;

namespace Database_Generator.EditMessages
{
    /// <summary>
    /// Carries the feedback or script model of the row that was clicked, added or pasted.
    /// </summary>
    public class DataContentEventArgs : EventArgs
    {
        public DataContentEventArgs(MessageModel content)
        {
            this.content = content;
        }

        public MessageModel content { get; }
    }

    /// <summary>
    /// Carries the script models chosen for "Copy to Listen".
    /// </summary>
    public class ScriptListEventArgs : EventArgs
    {
        public ScriptListEventArgs(List<ScriptModel> scriptList)
        {
            this.scriptList = scriptList;
        }

        public List<ScriptModel> scriptList { get; }
    }
}
