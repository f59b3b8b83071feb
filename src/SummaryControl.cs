using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class SummaryControl : UserControl
    {
        public delegate void ExitSummaryFunction(bool isSave);
        public event ExitSummaryFunction exitSummaryEvent;
        public event ChangeCfgDelegate notifyCfgChangeEvent;
        public string GetText() => throw null;
        public void SetText(string text) => throw null;
        public void SetTitle(string title) => throw null;
        public void SetFocus() => throw null;
        public void TranslateUI() => throw null;
    }
}
