/*
 * Asked by the IR grid's Add before a new row is created: the function name (the grid's proposal
 * first) and whether its code will be learned from a remote control or typed in as a Pronto code.
 * OK closes with DialogResult.Yes; a blank name is refused.
 */
using DataBase_Generator;
using System;
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class IRFunctionEditor : Form
    {
        private Language lang = new Language();

        public IRFunctionEditor(string actionName)
        {
            InitializeComponent();
            textName.Text = actionName;
            TranslateUI();
        }

        /// <summary>
        /// True for learning by the controller, false for a manually entered Pronto code.
        /// </summary>
        public bool AutoLearnMode
        {
            get { return radioAuto.Checked; }
        }

        public string FunctionName
        {
            get { return textName.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FunctionName == string.Empty)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_BLANK), "Attention");
                textName.Focus();
                return;
            }
            DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TranslateUI()
        {
            Text = lang.GetString(English_Mapping_Table.CREATE_FUNCTION);
            labelInfo.Text = lang.GetString(English_Mapping_Table.IR_EDITOR_INFO);
            labelName.Text = lang.GetString(English_Mapping_Table.FUNCTION_NAME);
            labelMode.Text = lang.GetString(English_Mapping_Table.LEARN_MODE);
            radioAuto.Text = lang.GetString(English_Mapping_Table.IR_AUTO_LEARN);
            radioManual.Text = lang.GetString(English_Mapping_Table.IR_MANUAL_INPUT);
            btnOK.Text = lang.GetString(English_Mapping_Table.OK);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }
    }
}
