using System;

namespace Database_Generator.DataModel
{
    /// <summary>
    /// A script variable "vk_var_{id}_{name}". A new variable starts as ASCII with the range 0 - 10,
    /// the starting values ScriptEditArea gives the ASCII type.
    /// </summary>
    [Serializable()]
    public class VariableModel
    {
        public VariableModel()
        {
            id = "";
            name = "";
            fullName = "";
            type = "ASCII";
            min = "0";
            max = "10";
            defaultValue = "0";
        }

        public string id
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string fullName
        {
            get;
            set;
        }

        /// <summary>
        /// ASCII, HEX or STRING.
        /// </summary>
        public string type
        {
            get;
            set;
        }

        public string min
        {
            get;
            set;
        }

        public string max
        {
            get;
            set;
        }

        public string defaultValue
        {
            get;
            set;
        }
    }
}
