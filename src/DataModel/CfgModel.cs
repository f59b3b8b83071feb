/*
 * Parses and rebuilds a comma-separated list of key=value settings and keeps three of them: cfg,
 * Interval and ReceiveTime. parse matches keys without regard to case and overwrites a field only
 * when its key is present. generate writes back only cfg and Interval. Subclasses extend both
 * methods and call this parse first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Database_Generator.DataModel
{
    public class CfgModel
    {
        public static string cfgPrefix_cfg = "cfg";
        public static string cfgPrefix_Interval = "Interval";
        public static string cfgPrefix_ReceiveTime = "ReceiveTime";

        /// <summary>
        /// Positions of the key and the value in the array produced by splitting one entry on '='.
        /// </summary>
        public int keyIndex = 0;
        public int valIndex = 1;

        public string cfg
        {
            get;
            set;
        }

        public string interval
        {
            get;
            set;
        }

        public string receiveTime
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute only records metadata; the constructor is what actually sets the starting
        /// value to true.
        /// </summary>
        [DefaultValue(true)]
        public bool oldCfg
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults apply to every key that is missing from the parsed string: Interval "0" and
        /// ReceiveTime "300".
        /// </summary>
        public CfgModel()
        {
            cfg = "";
            interval = "0";
            receiveTime = "300";
            oldCfg = true;
        }

        /// <summary>
        /// Example: "cfg=3,Interval=5,foo" sets cfg to "3", sets interval to "5" and clears oldCfg;
        /// "foo" has no '=' and is skipped.
        /// </summary>
        public virtual void parse(string cfgStr)
        {
            //Split , at first
            string[] cfgStrArray = cfgStr.Split(',');

            List<string> tmpStrList = new List<string>();
            foreach (string temp in cfgStrArray)
            {
                //Split =
                tmpStrList = temp.Split('=').ToList();
                // An entry such as "a=b=c" splits into three parts and is dropped, so a value that
                // contains '=' is never stored.
                if (2 != tmpStrList.Count)
                {
                    //ignore if string is not like sth=value
                    continue;
                }

                if (string.Equals(tmpStrList[keyIndex], cfgPrefix_cfg, StringComparison.OrdinalIgnoreCase))
                {
                    cfg = tmpStrList[valIndex];
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_Interval, StringComparison.OrdinalIgnoreCase))
                {
                    //oldCfg: fix '300 seconds' issue, if Interval= existed in generator read file, oldCfg is false, else is true, let default value as 300.
                    if (tmpStrList[valIndex] != "")
                    {
                        interval = tmpStrList[valIndex];
                    }

                    // This runs even for an empty value, so the key's presence alone marks the
                    // string as not old, while interval keeps its previous value.
                    oldCfg = false;
                }
                else if (string.Equals(tmpStrList[keyIndex], cfgPrefix_ReceiveTime, StringComparison.OrdinalIgnoreCase))
                {
                    // An empty ReceiveTime leaves the previous value, which is "300" after
                    // construction.
                    if (tmpStrList[valIndex] != "")
                    {
                        receiveTime = tmpStrList[valIndex];
                    }
                }

            }
            return;
        }

        /// <summary>
        /// With cfg "3" and interval "5", this gives "cfg=3,Interval=5"; receiveTime and oldCfg are
        /// not written.
        /// </summary>
        public virtual string generate()
        {
            string returnStr = string.Format("cfg={0},Interval={1}", cfg, interval);
            return returnStr;
        }
    }
}
