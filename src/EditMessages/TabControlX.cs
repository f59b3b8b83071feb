using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator.EditMessages
{
    // SKELETON: declarations only, to be filled in
    public partial class TabControlX : UserControl
    {
        public void AddTab(string title, TabPanelControl panel, int type) => throw null;
        public int GetSelectedIndex() => throw null;
        public void ShowDataContent(object sender, DataContentEventArgs e) => throw null;
        public List<Control> editAreaCtrlList = new List<Control>();
        public List<TabPanelControl> tabPanelCtrlList = new List<TabPanelControl>();
    }
}
