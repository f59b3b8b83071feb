/*
 * Holds HTTP authentication settings that EthernetCfgModel fills during parse and writes back in
 * generate: auth type, login and keep-alive command ids, extra login parameters and a timeout.
 */
using System.Collections.Generic;

namespace Database_Generator.DataModel
{
    public class HttpProperties
    {
        public string authType
        {
            get;
            set;
        }
        public string loginCmd
        {
            get;
            set;
        }

        public string loginCmdId
        {
            get;
            set;
        }

        public string keepAliveCmd
        {
            get;
            set;
        }

        public string keepAliveCmdId
        {
            get;
            set;
        }

        /// <summary>
        /// Written as the loginactparam JSON only when authType is 3 and the dictionary is not
        /// empty; parse may replace it outright.
        /// </summary>
        public Dictionary<string, string> paramList = new Dictionary<string, string>();

        public string timeout
        {
            get;
            set;
        }

        /// <summary>
        /// authType "0" selects EthernetCfgModel's short HTTP layout, and Timeout is written as
        /// "3000" unless it is changed.
        /// </summary>
        public HttpProperties()
        {
            authType = "0";
            loginCmd = "";
            loginCmdId = "";
            keepAliveCmd = "";
            keepAliveCmdId = "";
            timeout = "3000"; //default 3000ms
        }
    }
}
