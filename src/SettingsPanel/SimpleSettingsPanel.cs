using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator.SettingsPanel
{
    // SKELETON: declarations only, to be filled in
    public partial class SimpleSettingsPanel : UserControl
    {
        public SimpleSettingsPanel(ref CfgModel cfg) => throw null;
        public event ChangeCfgDelegate notifyCfgChangeEvent;
    }
}
