/*
 * One key/value row of HttpScanAdvanced's parameter panel. The remove icon asks the owner, through
 * NotifyRemoveParamEvent, to take the row away; the owner decides, and keeps the last row.
 */
using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class HttpParamControl : UserControl
    {
        public event RemoveParamDelegate NotifyRemoveParamEvent;
        private Language lang = new Language();

        public HttpParamControl()
        {
            InitializeComponent();
            toolTip.SetToolTip(btnRemove, lang.GetString(English_Mapping_Table.REMOVE));
        }

        public string paramKey
        {
            get { return textKey.Text; }
            set { textKey.Text = value; }
        }

        public string paramValue
        {
            get { return textValue.Text; }
            set { textValue.Text = value; }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            NotifyRemoveParamEvent?.Invoke(this);
        }
    }
}
