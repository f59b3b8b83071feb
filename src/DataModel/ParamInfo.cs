namespace Database_Generator.DataModel
{
    /// <summary>
    /// One "vk_var_{id}_{name}" parameter of a script function call.
    /// </summary>
    public class ParamInfo
    {
        public int id
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }
    }
}
