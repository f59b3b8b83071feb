using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The tip shown before an IR code is learned. Its "don't show again" box clears
    /// GlobalHelper.IsShowIRTipForm and writes it to cfg.ini, where SerialControl reads it.
    /// </summary>
    public partial class IRTip : Form
    {
        private Language lang = new Language();

        public IRTip()
        {
            InitializeComponent();
            labelText.Text = lang.GetString(English_Mapping_Table.ATTENTION);
            label.Text = lang.GetString(English_Mapping_Table.IR_LEARNING_INSTRUCTION_1);
            labelOk.Text = lang.GetString(English_Mapping_Table.OK);
            checkBox.Text = lang.GetString(English_Mapping_Table.DISABLE_DIALOG_BOX);
        }

        private void labelOk_Click(object sender, EventArgs e)
        {
            if (checkBox.Checked)
            {
                GlobalHelper.IsShowIRTipForm = false;
                IniFiles ini = new IniFiles(Application.StartupPath + "\\cfg.ini");
                ini.WriteBool("SHOW", "IsShowIRTipForm", false);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
