/*
 * Help for HttpScanAdvanced's key/value parameters: what they are for and an example.
 */
using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class KVInfoDialog : Form
    {
        private Language lang = new Language();

        public KVInfoDialog()
        {
            // InitializeComponent must run first so the labels exist. Their designer texts are
            // then replaced by translated ones, and a key with no translation shows the key
            // itself.
            InitializeComponent();
            labelTitle.Text = lang.GetString(English_Mapping_Table.PARAMETER);
            labelInfo.Text = lang.GetString(English_Mapping_Table.KEY_VALUE_INFO);
            labelExample.Text = lang.GetString(English_Mapping_Table.KEY_VALUE_EXAMPLE);
            btnOK.Text = lang.GetString(English_Mapping_Table.OK);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
