using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class RangeTextBoxControl : UserControl
    {
        public string GetMin() => throw null;
        public string GetMax() => throw null;
        public void SetMin(string v) => throw null;
        public void SetMax(string v) => throw null;
    }
}
