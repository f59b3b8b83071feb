namespace Database_Generator.DataModel
{
    public class RelayCfgModel : CfgModel
    {
        public RelayCfgModel()
        {
            cfg = "2";//2 means 0b00000010, relay; as the _02 suffix of its cfgIndex
        }
    }
}
