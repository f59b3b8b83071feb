/*
 * A CfgModel whose cfg starts as "1"; parsing is the same as in the base class.
 */
namespace Database_Generator.DataModel
{
    public class DoCfgModel : CfgModel
    {
        public DoCfgModel()
        {
            cfg = "1";
        }

        public override void parse(string cfgStr)
        {
            base.parse(cfgStr);
        }
    }
}
