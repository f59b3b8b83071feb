using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator.SettingsPanel
{
    // SKELETON: declarations only, to be filled in
    public partial class EthernetSettingsPanel : UserControl
    {
        public EthernetSettingsPanel(string protocol, ref EthernetCfgModel cfg, ref List<string> actionList, ref AdvancedCfg advCfg) => throw null;
        public event ChangeEthernetProtocolDelegate NotifyProtocolChangeEvent;
        public event ChangeCfgDelegate notifyCfgChangeEvent;
        public event GetHttpActionDelegate GetActionEvent;
        public AdvancedCfg GetAdvancedCfg() => throw null;
    }
}
