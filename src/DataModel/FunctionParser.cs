/*
 * Declares two data holders: one with a function's monitor id, names, index and typed parameter
 * list, and one with string fields for a function's name, id, index and parameters.
 */
using System.Collections.Generic;
using Database_Generator.DataModel;


namespace Database_Generator.DataModel
{
    public class FunctionInfo
    {
        public int m_monitorId { get; set; }
        public string m_functionName { get; set; }
        public string m_functionDisplayName { get; set; }
        public int m_functionIndex { get; set; }        
        public List<ParamInfo> m_parameters { get; set; }

        /// <summary>
        /// The parameter list starts empty, so callers can add to it without checking for null.
        /// </summary>
        public FunctionInfo()
        {
            m_parameters = new List<ParamInfo>();
        }
    }
   

    public class FunctionParserResult
    {
        public string functionName { get; set; }
        public string functionId { get; set; }
        public string functionIndex { get; set; }
        public string parameters{ get; set; }
    }
}
