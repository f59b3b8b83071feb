using System;
using System.Drawing;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The program's own message box: ShowDialog returns DialogResult.OK for Yes/OK and
    /// DialogResult.Cancel for Cancel (or when the box is closed otherwise).
    /// </summary>
    public partial class MessageControl : Form
    {
        public enum DialogButtons { OKCancel, OK }

        private Language lang = new Language();

        public MessageControl()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.MesageFormUI);
            pictureBox1.Image = SystemIcons.Warning.ToBitmap();
            lblConfirm.Text = lang.GetString(English_Mapping_Table.YES);
            lblCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            lblOK.Text = lang.GetString(English_Mapping_Table.OK);
            ShowMode = DialogButtons.OKCancel;
        }

        public DialogButtons ShowMode
        {
            set
            {
                lblConfirm.Visible = value == DialogButtons.OKCancel;
                lblCancel.Visible = value == DialogButtons.OKCancel;
                lblOK.Visible = value == DialogButtons.OK;
            }
        }

        public string MessageInfo
        {
            set { lblMessageInfo.Text = value; }
        }

        public string TitleInfo
        {
            set
            {
                lblTitle.Text = value;
                this.Text = value;
            }
        }

        private void lblConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
