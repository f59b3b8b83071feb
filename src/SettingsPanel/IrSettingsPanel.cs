/*
 * Settings of the IR function. Like the DO and relay functions, its IrCfgModel stores only cfg and
 * Interval, so its panel is the DO and relay one: the delay interval between two IR commands.
 */
using Database_Generator.DataModel;

namespace Database_Generator.SettingsPanel
{
    public class IrSettingsPanel : SimpleSettingsPanel
    {
        public IrSettingsPanel(ref IrCfgModel cfg) : base(cfg)
        {
        }
    }
}
