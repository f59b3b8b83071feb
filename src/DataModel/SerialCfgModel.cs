/*
 * Turns the serial settings of a configuration into a comma-separated string and reads them back.
 * Defaults from the constructor stand for any entry the string lacks. parse hands the string to
 * the base class first, then walks the entries itself. A lone entry starting with "rs" sets the
 * duplex mode, and key=value pairs with a known key (compared ignoring case) set their field.
 * generate writes every field in a fixed order, with the duplex mode bare at the end, so parse can
 * read its output back, as long as no value holds a comma or an equals sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// Serial settings in T_DevCfg.devCfg (cfgIndex ..._08), e.g.
    /// cfg=8,Interval=0,ReceiveTime=300,FeedbackTimeout=100,KACmd=,KAInterval=1000,checksumType=0,
    /// BaudRate=9600,DataBit=8,Parity=n,StopBit=1,FlowControl=n,rs232
    /// The duplex mode is the bare last entry, the form the version 1 conversion appends (",rs232").
    /// A missing entry keeps its default, so older strings such as "cfg=8,Interval=0,rs232" still load.
    /// Times are in milliseconds.
    /// </summary>
    public class SerialCfgModel : CfgModel
    {
        /// <summary>
        /// These spellings are what generate writes; parse accepts them in any letter case.
        /// </summary>
        public static string cfgPrefix_FeedbackTimeout = "FeedbackTimeout";
        public static string cfgPrefix_KACmd = "KACmd";
        public static string cfgPrefix_KAInterval = "KAInterval";
        public static string cfgPrefix_checksumType = "checksumType";
        public static string cfgPrefix_BaudRate = "BaudRate";
        public static string cfgPrefix_DataBit = "DataBit";
        public static string cfgPrefix_Parity = "Parity";
        public static string cfgPrefix_StopBit = "StopBit";
        public static string cfgPrefix_FlowControl = "FlowControl";
        /// <summary>
        /// A lone entry is taken as the duplex mode only if it is longer than this prefix, so a
        /// bare "rs" is ignored.
        /// </summary>
        public static string duplexModePrefix = "rs";

        /// <summary>
        /// "rs232", "rs422" or "rs485"
        /// </summary>
        public string duplexMode
        {
            get;
            set;
        }

        /// <summary>
        /// "n" (none) or "h" (CTS/RTS)
        /// </summary>
        public string flowControl
        {
            get;
            set;
        }

        public string defaultBaudRate
        {
            get;
            set;
        }

        public string dataBit
        {
            get;
            set;
        }

        /// <summary>
        /// "n", "e" or "o"
        /// </summary>
        public string parityBit
        {
            get;
            set;
        }

        public string stopBit
        {
            get;
            set;
        }

        public string feedbackTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// keep-alive command as hex
        /// </summary>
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
        /// a SerialChecksumType value (the index of the advanced dialog's protocol list)
        /// </summary>
        public int checksumType
        {
            get;
            set;
        }

        public SerialCfgModel()
        {
            // These values are what an older string such as "cfg=8,Interval=0,rs232" keeps: 9600
            // baud, 8 data bits, no parity, 1 stop bit, no flow control.
            cfg = "8";//8 means 0b00001000, serial; as the _08 suffix of its cfgIndex
            duplexMode = "rs232";
            flowControl = "n";
            defaultBaudRate = "9600";
            dataBit = "8";
            parityBit = "n";
            stopBit = "1";
            feedbackTimeout = "100";
            kaCmd = "";
            kaInterval = "1000";
            checksumType = (int)SerialChecksumType.None;
        }

        public override void parse(string cfgStr)
        {
            // The shared entries are the base class's job; this loop skips any key it does not
            // match below.
            base.parse(cfgStr);

            //Split ,
            string[] cfgStrArray = cfgStr.Split(',');

            List<string> tmpStrList = new List<string>();
            foreach (string temp in cfgStrArray)
            {
                //Split =
                tmpStrList = temp.Split('=').ToList();
                // An entry with no '=' splits into one part: " RS485 " is trimmed and lower-cased
                // to "rs485" and becomes the duplex mode.
                if (1 == tmpStrList.Count)
                {
                    //the duplex mode stands alone, like rs232
                    string mode = temp.Trim().ToLower();
                    if (mode.StartsWith(duplexModePrefix) && mode.Length > duplexModePrefix.Length)
                    {
                        duplexMode = mode;
                    }
                    continue;
                }
                // An entry such as "a=b=c" splits into three parts and is dropped.
                if (2 != tmpStrList.Count)
                {
                    //ignore if string is not like sth=value
                    continue;
                }

                string key = tmpStrList[keyIndex];
                string value = tmpStrList[valIndex];
                // KACmd is checked before the empty-value test, so a stored "KACmd=" clears the
                // keep-alive command. An empty value for any other key leaves the field as it was.
                if (string.Equals(key, cfgPrefix_KACmd, StringComparison.OrdinalIgnoreCase))
                {
                    kaCmd = value;
                    continue;
                }
                //the others keep their value when stored empty
                if (value == "")
                {
                    continue;
                }
                if (string.Equals(key, cfgPrefix_FeedbackTimeout, StringComparison.OrdinalIgnoreCase))
                {
                    feedbackTimeout = value;
                }
                else if (string.Equals(key, cfgPrefix_KAInterval, StringComparison.OrdinalIgnoreCase))
                {
                    kaInterval = value;
                }
                else if (string.Equals(key, cfgPrefix_checksumType, StringComparison.OrdinalIgnoreCase))
                {
                    // A value that is not a whole number makes int.Parse throw, so parse stops and
                    // the fields already read stay set.
                    checksumType = int.Parse(value);
                }
                else if (string.Equals(key, cfgPrefix_BaudRate, StringComparison.OrdinalIgnoreCase))
                {
                    defaultBaudRate = value;
                }
                else if (string.Equals(key, cfgPrefix_DataBit, StringComparison.OrdinalIgnoreCase))
                {
                    dataBit = value;
                }
                else if (string.Equals(key, cfgPrefix_Parity, StringComparison.OrdinalIgnoreCase))
                {
                    parityBit = value;
                }
                else if (string.Equals(key, cfgPrefix_StopBit, StringComparison.OrdinalIgnoreCase))
                {
                    stopBit = value;
                }
                else if (string.Equals(key, cfgPrefix_FlowControl, StringComparison.OrdinalIgnoreCase))
                {
                    flowControl = value;
                }
            }
        }

        public override string generate()
        {
            // An empty kaCmd is written as "KACmd=", which parse reads back as empty. With all
            // defaults the string ends ",Parity=n,StopBit=1,FlowControl=n,rs232".
            string returnStr = string.Format("cfg={0},{1}={2},{3}={4},{5}={6},{7}={8},{9}={10},{11}={12},{13}={14},{15}={16},{17}={18},{19}={20},{21}={22},{23}",
                cfg, cfgPrefix_Interval, interval, cfgPrefix_ReceiveTime, receiveTime, cfgPrefix_FeedbackTimeout, feedbackTimeout,
                cfgPrefix_KACmd, kaCmd, cfgPrefix_KAInterval, kaInterval, cfgPrefix_checksumType, checksumType,
                cfgPrefix_BaudRate, defaultBaudRate, cfgPrefix_DataBit, dataBit, cfgPrefix_Parity, parityBit,
                cfgPrefix_StopBit, stopBit, cfgPrefix_FlowControl, flowControl, duplexMode);
            return returnStr;
        }
    }
}
