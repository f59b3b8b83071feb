/*
 * Min/max editor that ScriptEditArea lays over the Range cell of its variable grid. It only holds
 * the two texts; ScriptEditArea fills them from the row's VariableModel and checks and stores them
 * when the cell is left.
 */
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class RangeTextBoxControl : UserControl
    {
        public RangeTextBoxControl()
        {
            InitializeComponent();
        }

        public string GetMin()
        {
            return textMin.Text;
        }

        public string GetMax()
        {
            return textMax.Text;
        }

        public void SetMin(string v)
        {
            textMin.Text = v;
        }

        public void SetMax(string v)
        {
            textMax.Text = v;
        }
    }
}
