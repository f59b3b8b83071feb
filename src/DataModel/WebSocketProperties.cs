namespace Database_Generator.DataModel
{
    /// <summary>
    /// WebSocket settings of the LAN function; EthernetCfgModel keeps them as hex-encoded JSON in
    /// webSocketParams, so the property names are a stored format.
    /// </summary>
    public class WebSocketProperties
    {
        public string uriPath
        {
            get;
            set;
        }

        public string subProtocol
        {
            get;
            set;
        }

        public string extHeader
        {
            get;
            set;
        }

        public string extentions
        {
            get;
            set;
        }

        public string loginCmd
        {
            get;
            set;
        }

        /// <summary>
        /// 1 for wss://, 0 for ws://
        /// </summary>
        public int wss
        {
            get;
            set;
        }

        public WebSocketProperties()
        {
            uriPath = "";
            subProtocol = "";
            extHeader = "";
            extentions = "";
            loginCmd = "";
            wss = 0;
        }
    }
}
