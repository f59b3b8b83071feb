using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class WaitingControl : Form
    {
        public WaitingControl() => throw null;
        public WaitingControl(FormStartPosition position) => throw null;
        public enum DialogButtons { Waiting }
        public DialogButtons ShowMode { set => throw null; }
        public string MessageInfo { set => throw null; }
        public string TitleInfo { set => throw null; }
    }
}
