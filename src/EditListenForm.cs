using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class EditListenForm : Form
    {
        public EditListenForm(ref AdvancedCfg cfg) => throw null;
        public bool isSave;
        public AdvancedCfg m_advancedCfg;
    }
}
