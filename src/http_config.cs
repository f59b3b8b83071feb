/*
 * Holds HTTP request settings as objects that are saved as JSON text tagged with a "$http" prefix.
 * BaseHTTPConfig supplies the prefix and the serializer. Each class has a matching create that
 * strips the prefix only when the text starts with it, then deserializes. HTTPConfigData nests an
 * info object and a command, and the command nests a setting and a second info object. Copy
 * constructors build new child objects, so a copy shares no nested objects with its source.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Database_Generator
{
    // This file defines class for communicating with HTTP command.
    public class BaseHTTPConfig
    {
        /// <summary>
        /// Prefix checked by every create; toJsonString's default argument repeats this text
        /// instead of reading the field.
        /// </summary>
        public static string KEYWORD = "$http";

        /// <summary>
        /// SerializeObject uses the runtime type, so a subclass's public properties, including
        /// nested objects, are all written after the prefix.
        /// </summary>
        public string toJsonString(string str = "$http")
        {
            return str + JsonConvert.SerializeObject(this);
        }
    }

    public class HTTPConfigData : BaseHTTPConfig
    {
        public class HTTPConfigInfo : BaseHTTPConfig
        {
            public string uri { set; get; }
            public string param { set; get; }
            public string header { set; get; }
            public string body { set; get; }

            public static HTTPConfigInfo create(string str)
            {
                // For "$http{"uri":"a"}" the five prefix characters are removed; text without the
                // prefix at index zero is parsed unchanged, and a null str throws here.
                if (str.IndexOf(KEYWORD) == 0)
                {
                    str = str.Remove(0, KEYWORD.Length);
                }

                return JsonConvert.DeserializeObject<HTTPConfigInfo>(str);
            }

            /// <summary>
            /// Empty strings rather than nulls, so a new object serializes every field as "".
            /// </summary>
            public HTTPConfigInfo()
            {
                uri = "";
                param = "";
                header = "";
                body = "";
            }

            public HTTPConfigInfo(HTTPConfigInfo info)
            {
                uri = info.uri;
                param = info.param;
                header = info.header;
                body = info.body;
            }
        }

        public class HTTPConfigSetting : BaseHTTPConfig
        {
            public string security { set; get; }
            public string method { set; get; }
            public string contenttype { set; get; }
            /// <summary>
            /// Defaults to false in the parameterless constructor.
            /// </summary>
            public bool applyJsonFormat { set; get; }

            public static HTTPConfigSetting create(string str)
            {
                if (str.IndexOf(KEYWORD) == 0)
                {
                    str = str.Remove(0, KEYWORD.Length);
                }
                return JsonConvert.DeserializeObject<HTTPConfigSetting>(str);
            }


            public HTTPConfigSetting()
            {
                security = "";
                method = "";
                contenttype = "";
                applyJsonFormat = false;
            }

            public HTTPConfigSetting(HTTPConfigSetting setting)
            {
                security = setting.security;
                method = setting.method;
                contenttype = setting.contenttype;
                applyJsonFormat = setting.applyJsonFormat;
            }

        }

        public class HTTPConfigCommand : BaseHTTPConfig
        {
            public HTTPConfigSetting setting { set; get; }
            public HTTPConfigInfo command { set; get; }
            public static HTTPConfigCommand create(string str)
            {
                if (str.IndexOf(KEYWORD) == 0)
                {
                    str = str.Remove(0, KEYWORD.Length);
                }

                return JsonConvert.DeserializeObject<HTTPConfigCommand>(str);
            }
            public HTTPConfigCommand()
            {
                setting = new HTTPConfigSetting();
                command = new HTTPConfigInfo();
            }

            /// <summary>
            /// cmd.setting and cmd.command must be non-null, since the nested copy constructors
            /// read their properties.
            /// </summary>
            public HTTPConfigCommand(HTTPConfigCommand cmd)
            {
                setting = new HTTPConfigSetting(cmd.setting);
                command = new HTTPConfigInfo(cmd.command);
            }

        }

        public HTTPConfigInfo action_name { set; get; }
        public HTTPConfigCommand action_cmd { set; get; }

        public static HTTPConfigData create(string str) 
        {
            if (str.IndexOf(KEYWORD) == 0)
            {
                str = str.Remove(0, KEYWORD.Length);
            }
            // Parse errors still reach the caller as JsonException.
            try
            {
                return JsonConvert.DeserializeObject<HTTPConfigData>(str);
            } catch (Newtonsoft.Json.JsonException e)
            {
                throw e;                 
            }
        }

        public HTTPConfigData()
        {
            action_name = new HTTPConfigInfo();
            action_cmd = new HTTPConfigCommand();            
        }
        /// <summary>
        /// Deep copy through the nested copy constructors; data.action_name and data.action_cmd
        /// must not be null.
        /// </summary>
        public HTTPConfigData(HTTPConfigData data)
        {
            action_name = new HTTPConfigInfo(data.action_name);
            action_cmd = new HTTPConfigCommand(data.action_cmd);
        }
    }
}
