using System;
using System.Collections.Generic;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// A listen script. The property names are the JSON of AdvancedCfg.scriptList in T_DevCfg.advancedCfg.
    /// </summary>
    [Serializable()]
    public class ScriptModel : MessageModel
    {
        public ScriptModel()
        {
            content = "";
            frequency = 1000;   //query interval in ms, one of the items of ScriptEditArea's frequency list
            triggerMode = 0;    //"and"
            variableList = new List<VariableModel>();
        }

        /// <summary>
        /// Deep copy: the variables are new objects, so editing the copy leaves the original as it was.
        /// </summary>
        public ScriptModel(ScriptModel copyObj)
        {
            name = copyObj.name;
            content = copyObj.content;
            frequency = copyObj.frequency;
            triggerMode = copyObj.triggerMode;
            if (copyObj.variableList != null)
            {
                variableList = new List<VariableModel>();
                foreach (VariableModel var in copyObj.variableList)
                {
                    variableList.Add(new VariableModel
                    {
                        id = var.id,
                        name = var.name,
                        fullName = var.fullName,
                        type = var.type,
                        min = var.min,
                        max = var.max,
                        defaultValue = var.defaultValue
                    });
                }
            }
        }

        /// <summary>
        /// Script text as hex of its ASCII characters.
        /// </summary>
        public string content
        {
            get;
            set;
        }

        public int frequency
        {
            get;
            set;
        }

        public int triggerMode
        {
            get;
            set;
        }

        public List<VariableModel> variableList
        {
            get;
            set;
        }
    }
}
