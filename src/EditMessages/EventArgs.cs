using System;
using System.Collections.Generic;
using Database_Generator.DataModel;

namespace Database_Generator.EditMessages
{
    // SKELETON (issue 3)
    public class DataContentEventArgs : EventArgs
    {
        public DataContentEventArgs(MessageModel content) => throw null;
    }
    public class ScriptListEventArgs : EventArgs
    {
        public ScriptListEventArgs(List<ScriptModel> scriptList) => throw null;
        public List<ScriptModel> scriptList { get; }
    }
}
