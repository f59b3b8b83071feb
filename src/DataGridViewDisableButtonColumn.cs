using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {

    }
}
namespace Database_Generator
{
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get => throw null; set => throw null; }
        public System.Drawing.Font TextFont { set => throw null; }
    }
}
