namespace Database_Generator.DataModel
{
    public class IrCfgModel : CfgModel
    {
        public IrCfgModel()
        {
            cfg = "4";//4 means 0b00000100, IR; as the _04 suffix of its cfgIndex
        }
    }
}
