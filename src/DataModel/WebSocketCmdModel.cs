namespace Database_Generator.DataModel
{
    /// <summary>
    /// The command of a WebSocket row, kept in the Tag of its action_cmd cell.
    /// </summary>
    public class WebSocketCmdModel
    {
        public WebSocketCmdModel()
        {
            cmd = "";
        }

        /// <summary>
        /// A row without a model (null) gives an empty command.
        /// </summary>
        public WebSocketCmdModel(WebSocketCmdModel copyObj) : this()
        {
            if (copyObj != null)
            {
                cmd = copyObj.cmd;
            }
        }

        public string cmd
        {
            get;
            set;
        }
    }
}
