/*
 * Extends the key=value configuration with Ethernet command settings, HTTP login settings and
 * WebSocket parameters. parse runs the base parse first. It then takes a JSON login-parameter
 * block and a hex-encoded JSON WebSocket block out of the raw string by position, and finally
 * reads the simple keys. generate picks one of three layouts: plain when neither httpProperties
 * nor webSocketProperties is set, WebSocket when webSocketProperties is set, and HTTP otherwise.
 * The plain and HTTP layouts append the entries of oriCfg that generate does not produce itself,
 * so oriCfg has to be set before generate is called; the plain layout reads its Length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Database_Generator.DataModel
{
    public class EthernetCfgModel : CfgModel
    {
        /// <summary>
        /// Key names as they appear in the configuration string; the parse loop compares them
        /// without regard to case.
        /// </summary>
        public static string cfgPrefix_Port = "Port";
        public static string cfgPrefix_CmdDelay = "CmdDelay";
        public static string cfgPrefix_Cmd1 = "Cmd1";
        public static string cfgPrefix_Cmd2 = "Cmd2";
        public static string cfgPrefix_MsgType = "MsgType";
        public static string cfgPrefix_KACmd = "KACmd";
        public static string cfgPrefix_KAInterval = "KAInterval";
        public static string cfgPrefix_authType = "authType";
        public static string cfgPrefix_Login = "Login";
        public static string cfgPrefix_Keepalive = "Keepalive";
        public static string cfgPrefix_ActParam = "loginactparam";
        public static string cfgPrefix_Timeout = "Timeout";
        public static string cfgPrefix_webSocketParams = "webSocketParams";
        public static string cfgPrefix_respWaitTime = "respWaitTime";
        public static string cfgPrefix_wss = "wss";
        public static string cfgPrefix_uriPath = "uriPath";
        public static string cfgPrefix_subProtocol = "subProtocol";
        public static string cfgPrefix_extHeader = "extHeader";
        public static string cfgPrefix_extensions = "extensions";
        public static string cfgPrefix_checksumType = "checksumType";

        /// <summary>
        /// The 16 keys that generate writes or leaves out itself; matching entries in oriCfg are
        /// filtered out to avoid duplicates. webSocketParams is not listed, so such an entry in
        /// oriCfg survives the filter.
        /// </summary>
        private List<string> prefixList = new List<string> { cfgPrefix_cfg, cfgPrefix_Interval, cfgPrefix_Port, cfgPrefix_CmdDelay, cfgPrefix_Cmd1, cfgPrefix_Cmd2, cfgPrefix_MsgType, cfgPrefix_KACmd, cfgPrefix_KAInterval, cfgPrefix_authType, cfgPrefix_Login, cfgPrefix_Keepalive, cfgPrefix_Timeout, cfgPrefix_ActParam, cfgPrefix_ReceiveTime, cfgPrefix_checksumType};

        public string port
        {
            get;
            set;
        }

        public string cmdDelay
        {
            get;
            set;
        }

        public string cmd1
        {
            get;
            set;
        }

        public string cmd2
        {
            get;
            set;
        }

        public string msgType
        {
            get;
            set;
        }

        public string kaCmd
        {
            get;
            set;
        }

        public string kaInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Raw configuration string whose unrecognised entries generate carries over; parse never
        /// assigns it.
        /// </summary>
        public string oriCfg
        {
            get;
            set;
        }

        /// <summary>
        /// When non-null and webSocketProperties is null, generate uses the HTTP layout. parse
        /// creates it when it finds a login-parameter block or an authType, Login, Keepalive or
        /// Timeout key.
        /// </summary>
        public HttpProperties httpProperties
        {
            get;
            set;
        }

        /// <summary>
        /// When non-null, this selects the WebSocket layout in generate and takes precedence over
        /// httpProperties.
        /// </summary>
        public WebSocketProperties webSocketProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Read with int.Parse, so a non-empty value that is not a whole number throws during
        /// parse.
        /// </summary>
        public int checksumType
        {
            get;
            set;
        }

        /// <summary>
        /// generate compares only AUTH_INDEX_COOKIE_IXDALIN (3), against authType converted to int,
        /// to choose the HTTP layout that carries KACmd, Login, Keepalive and the login parameters.
        /// </summary>
        private enum HTTPS_AUTH_TYPE
        {
            AUTH_INDEX_NONE = 0,
            AUTH_INDEX_BASIC = 1,
            AUTH_INDEX_DIGEST = 2,
            AUTH_INDEX_COOKIE_IXDALIN = 3, /* This option only for HTTPS device */
            AUTH_COUNT
        }

        /// <summary>
        /// Both property objects start null, so generate produces the plain layout until parse
        /// finds HTTP or WebSocket keys.
        /// </summary>
        public EthernetCfgModel()
        {
            cfg = "16";//16 means 0b00010000, ethernet receiver trigger mode
            port = "";
            cmdDelay = "0";
            cmd1 = "";
            cmd2 = "";
            msgType = "0";
            kaCmd = "";
            kaInterval = "1000";
            checksumType = 0;
            httpProperties = null;
            webSocketProperties = null;
        }

         /// <summary>
         /// Order matters: base.parse fills cfg, Interval and ReceiveTime, and those keys have no
         /// branch in the loop below.
         /// </summary>
         public override void parse(string cfgStr)
        {
            base.parse(cfgStr);

            // This search is case-sensitive, unlike the key loop, and a match at index 0 counts as
            // absent, the same as -1.
            int actParamIdx = cfgStr.IndexOf(cfgPrefix_ActParam);
            if (actParamIdx > 0)
            {
                // When this literal marker is present, fixed username and password entries are
                // added instead of parsing a JSON block.
                if (cfgStr.Contains("[0#$u:1#$p]"))
                {                   
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    httpProperties.paramList.Add("username", "username");
                    httpProperties.paramList.Add("password", "password");
                }
                else
                {
                    // Takes the text from the key to the first '}' after it. Example:
                    // 'loginactparam={"u":"x"}' splits on '=' into the key and '{"u":"x"}', which
                    // becomes a one-entry dictionary. Commas inside the block do not matter here,
                    // and in the loop below its fragments match no key.
                    int actParamEndIdx = cfgStr.IndexOf("}", actParamIdx);
                    string loginActParam = cfgStr.Substring(actParamIdx, actParamEndIdx - actParamIdx + 1);
                    List<string> lstActParam = new List<string>();
                    lstActParam = loginActParam.Split('=').ToList();
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    // The dictionary is replaced as a whole, so earlier pairs are discarded.
                    httpProperties.paramList = JsonConvert.DeserializeObject<Dictionary<string, string>>(lstActParam[valIndex]);
                }
            }

            //一. websocket
            int wssParamBeginIdx = cfgStr.IndexOf(cfgPrefix_webSocketParams);
            if (wssParamBeginIdx > 0)
            {
                int wssParamEndIdx = cfgStr.IndexOf(",", wssParamBeginIdx);
                if (wssParamEndIdx == -1)
                {
                    wssParamEndIdx = cfgStr.Length;
                }
                // Skips the key and its '=' and ends at the next comma or at the end of the
                // string. Example: a key at index 7 with the next comma at 30 gives a start of
                // 7+15+1=23 and a length of 30-7-15-1=7, which is indices 23 to 29.
                string wssHexParam = cfgStr.Substring(wssParamBeginIdx + cfgPrefix_webSocketParams.Length + 1, wssParamEndIdx - wssParamBeginIdx - cfgPrefix_webSocketParams.Length - 1);
                //json format, hex-ascii
                string wssStrParam = GlobalHelper.HexToASCII(wssHexParam);
                if (webSocketProperties == null)
                {
                    webSocketProperties = new WebSocketProperties();
                }
                // The decoded JSON replaces the whole object, so any earlier webSocketProperties
                // values are lost.
                webSocketProperties = JsonConvert.DeserializeObject<WebSocketProperties>(wssStrParam);
            }            
          
            //Split ,
            string[] cfgStrArray = cfgStr.Split(',');

            List<string> tmpStrList = new List<string>();
            // This is a second pass over the same entries, for the Ethernet and HTTP keys; entries
            // that do not split into exactly two parts are skipped, as in the base class.
            foreach (string temp in cfgStrArray)
            {

                //Split =
                tmpStrList = temp.Split('=').ToList();
                if (2 != tmpStrList.Count)
                {
                    //ignore if string is not like sth=value
                    continue;
                }

                if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Port, StringComparison.OrdinalIgnoreCase))
                {
                    // Port, Cmd1, Cmd2 and KACmd accept an empty value as given, whereas CmdDelay,
                    // MsgType and KAInterval keep their defaults ("0", "0", "1000") when the value
                    // is empty.
                    port = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_CmdDelay, StringComparison.OrdinalIgnoreCase))
                {
                    if (tmpStrList[valIndex] != "")
                    {
                        cmdDelay = tmpStrList[valIndex];
                    }
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Cmd1, StringComparison.OrdinalIgnoreCase))
                {
                    cmd1 = tmpStrList[valIndex];
                }

                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Cmd2, StringComparison.OrdinalIgnoreCase))
                {
                    cmd2 = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_MsgType, StringComparison.OrdinalIgnoreCase))
                {
                    if (tmpStrList[valIndex] != "")
                    {
                        msgType = tmpStrList[valIndex];
                    }
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_KACmd, StringComparison.OrdinalIgnoreCase))
                {
                    kaCmd = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_KAInterval, StringComparison.OrdinalIgnoreCase))
                {
                    //fix null value issue
                    if (tmpStrList[valIndex] != "")
                    {
                        kaInterval = tmpStrList[valIndex];
                    }                    
                }
                //3 http authentication information
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_authType, StringComparison.OrdinalIgnoreCase))
                {
                    // Any one of authType, Login, Keepalive or Timeout creates httpProperties,
                    // which switches generate to the HTTP layout unless a WebSocket block was
                    // found.
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    httpProperties.authType = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Login, StringComparison.OrdinalIgnoreCase))
                {
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    httpProperties.loginCmdId = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Keepalive, StringComparison.OrdinalIgnoreCase))
                {
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    httpProperties.keepAliveCmdId = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Timeout, StringComparison.OrdinalIgnoreCase))
                {
                    if (httpProperties == null)
                    {
                        httpProperties = new HttpProperties();
                    }
                    httpProperties.timeout = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_checksumType, StringComparison.OrdinalIgnoreCase))
                {
                    if (tmpStrList[valIndex] != "")
                    {
                        // An empty value keeps the current checksumType, which is 0 after
                        // construction.
                        checksumType = int.Parse(tmpStrList[valIndex]);
                    }
                }
            }

            return;

        }

        public override string generate()
        {
            string returnStr = string.Empty;
            if (httpProperties == null && webSocketProperties == null)
            {
                // With constructor defaults and port "80", this gives
                // "cfg=16,Port=80,Interval=0,CmdDelay=0,Cmd1=,Cmd2=,MsgType=0,KACmd=,KAInterval=1000,ReceiveTime=300,checksumType=0".
                returnStr = string.Format("cfg={0},Port={1},Interval={2},CmdDelay={3},Cmd1={4},Cmd2={5},MsgType={6},KACmd={7},KAInterval={8},{9}={10},{11}={12}",
                           cfg, port, interval, cmdDelay, cmd1, cmd2, msgType, kaCmd, kaInterval, cfgPrefix_ReceiveTime, receiveTime, cfgPrefix_checksumType, checksumType);

                //过滤已知剩余字段（由prefixList中定义），添加未知剩余字段
                //如果该已知字段在prefixList中定义，则去掉该字段（因为上一步已经生成新的相关字段值了）；如果该已知字段未在prefixList中定义，则保留该字段，确保xml文件中不会删除这部分已知字段。
                if (oriCfg.Length > 0)
                {
                    string[] oriCfgArray = oriCfg.Split(',');
                    List<string> oriCfgList = oriCfgArray.ToList();
                    // The loop enumerates the array and removes from the list copy, so removal
                    // does not disturb enumeration. Each duplicate of a listed entry is removed in
                    // its own iteration. Keys match without regard to case, so "port=9" is dropped
                    // and "foo=1" is kept.
                    foreach (string entryInOriCfg in oriCfgArray)
                    {
                        string[] keyValArray = entryInOriCfg.Split('=');
                        foreach (string prefix in prefixList)
                        {
                            if (prefixList.Contains(keyValArray[0], StringComparer.OrdinalIgnoreCase))
                            {
                                oriCfgList.Remove(entryInOriCfg);
                                break;
                            }
                        }
                    }

                    // Empty pieces of oriCfg are appended here as bare commas, unlike in the HTTP
                    // branch.
                    foreach (string remainingEntry in oriCfgList)
                    {
                        returnStr = returnStr + "," + remainingEntry;
                    }
                }
            }
            else if (webSocketProperties != null)//websocket
            {
                // Null members are left out of the JSON, and the hex form is what parse later
                // reads back from webSocketParams.
                string wssStrParam = JsonConvert.SerializeObject(this.webSocketProperties, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                string wssHexParam = GlobalHelper.AsciiToHex(wssStrParam, false);

                // This layout has no CmdDelay, Cmd1, Cmd2, MsgType or checksumType and appends
                // nothing from oriCfg, so re-parsing its output leaves those fields at their
                // defaults.
                returnStr = string.Format("cfg={0},Port={1},{2}={3},{4}={5},{6}={7},{8}={9},webSocketParams={10}",
                    cfg, port, cfgPrefix_ReceiveTime, receiveTime, cfgPrefix_Interval, interval, cfgPrefix_KAInterval, kaInterval, cfgPrefix_KACmd, kaCmd, wssHexParam);

            }
            else//http
            {
                string actParam = string.Empty;

                // Convert.ToInt32 throws for non-numeric text and returns 0 for null; only the
                // value 3 selects the cookie layouts.
                if (Convert.ToInt32(httpProperties.authType) == (int)HTTPS_AUTH_TYPE.AUTH_INDEX_COOKIE_IXDALIN)
                {
                    if (httpProperties.paramList.Count > 0)
                    {
                        actParam = JsonConvert.SerializeObject(httpProperties.paramList, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });

                        // Example tail:
                        // ',loginactparam={"username":"username","password":"password"},Timeout=3000'.
                        // This contains no marker, so parse reads it back through the JSON path.
                        returnStr = string.Format("cfg={0},Port={1},Interval={2},KACmd={3},KAInterval={4},authType={5},Login={6},Keepalive={7},loginactparam={8},{9}={10}",
                                   cfg, port, interval, kaCmd, kaInterval, httpProperties.authType, httpProperties.loginCmdId, httpProperties.keepAliveCmdId, actParam, cfgPrefix_Timeout, httpProperties.timeout);
                    }
                    else
                    {
                        returnStr = string.Format("cfg={0},Port={1},Interval={2},KACmd={3},KAInterval={4},authType={5},Login={6},Keepalive={7},{8}={9}",
                                   cfg, port, interval, kaCmd, kaInterval, httpProperties.authType, httpProperties.loginCmdId, httpProperties.keepAliveCmdId, cfgPrefix_Timeout, httpProperties.timeout);
                    }
                }
                else
                {
                    // Every other auth type writes only cfg, Port, Interval, authType and Timeout.
                    returnStr = string.Format("cfg={0},Port={1},Interval={2},authType={3},{4}={5}",
                               cfg, port, interval, httpProperties.authType, cfgPrefix_Timeout, httpProperties.timeout);
                }

                //延续处理其他配置项
                string remainingCfgStr = oriCfg;
                if (!string.IsNullOrEmpty(oriCfg))
                {

                    //maybe has login active param
                    if (!oriCfg.Contains("[0#$u:1#$p]"))
                    {
                        int actParamIdx = oriCfg.IndexOf(cfgPrefix_ActParam);
                        if (actParamIdx > 0)
                        {
                            int actParamEndIdx = oriCfg.IndexOf("}", actParamIdx);
                            string loginActParam = oriCfg.Substring(actParamIdx, actParamEndIdx - actParamIdx + 1);
                            if (loginActParam != "")
                            {
                                // Replace removes every occurrence. For example,
                                // "Port=1,loginactparam={...},X=2" becomes "Port=1,,X=2", which
                                // leaves the empty entry that is skipped below.
                                remainingCfgStr = oriCfg.Replace(loginActParam, "");
                            }
                        }
                    }                    

                    //remove duplicated item which is injected from project
                    string[] oriCfgArray = remainingCfgStr.Split(',');
                    List<string> oriCfgList = oriCfgArray.ToList();
                    foreach (string entryInOriCfg in oriCfgArray)
                    {
                        string[] keyValArray = entryInOriCfg.Split('=');
                        foreach (string prefix in prefixList)
                        {
                            if (prefixList.Contains(keyValArray[0], StringComparer.OrdinalIgnoreCase))
                            {
                                oriCfgList.Remove(entryInOriCfg);
                                break;
                            }
                        }
                    }
                    
                    foreach (string remainingEntry in oriCfgList)
                    {
                        // This skips the empty pieces left by the cut and by stray commas, so no
                        // bare commas are appended.
                        if (remainingEntry != "")
                        {
                            returnStr = returnStr + "," + remainingEntry;
                        }
                    }
                }
            }
            return returnStr;
        }
    }
}
