/*
 * Builds a configuration from a JSON string with Newtonsoft.Json and answers whether its script
 * list holds a script with a given name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Database_Generator.DataModel
{
    public class AdvancedCfg
    {
        public static AdvancedCfg create(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AdvancedCfg>(jsonStr); 
        }

        public List<ScriptModel> scriptList
        {
            get;
            set;
        }

        /// <summary>
        /// Compares each script's name with ordinal, case-sensitive equality and stops at the first
        /// match; relies on scriptList having been set, for example by create.
        /// </summary>
        public bool IsScripNameExists(string scriptName)
        {
            foreach (ScriptModel script in this.scriptList)
            {
                if (script.name.Equals(scriptName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
