using System;

namespace Database_Generator
{
    /// <summary>
    /// One copied row of a function grid, put on the clipboard by SerialControl.CopyToClipboard.
    /// </summary>
    [Serializable]
    public class SerialControlCellModel
    {
        public string action_name;
        public string action_cmd;
        public string status;
        public string return_message;
        public string return_message_name_list;
    }
}
