using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class MessageControl : Form
    {
        public enum DialogButtons { OKCancel, OK }
        public DialogButtons ShowMode { set => throw null; }
        public string MessageInfo { set => throw null; }
        public string TitleInfo { set => throw null; }
    }
}
