using System;
using System.Windows.Forms;

namespace Database_Generator
{
    /// <summary>
    /// Modal waiting box shown while a library conversion runs on another thread. It closes itself
    /// with DialogResult.OK once the conversion sets Program.isConvertOK (DatabaseConvert.ConvertDB
    /// sets it when it ends, failed or not).
    /// </summary>
    public partial class WaitingControl : Form
    {
        public enum DialogButtons { Waiting }

        private int spinnerStep;

        public WaitingControl()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.WaitFormUI);
        }

        public WaitingControl(FormStartPosition position) : this()
        {
            this.StartPosition = position;
        }

        public DialogButtons ShowMode
        {
            set { pictureBox.Visible = value == DialogButtons.Waiting; }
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

        private void WaitingControl_Load(object sender, EventArgs e)
        {
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (Program.isConvertOK)
            {
                timer.Stop();
                this.DialogResult = DialogResult.OK;
                return;
            }
            spinnerStep = (spinnerStep + 1) % 8;
            pictureBox.Invalidate();
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            GlobalHelper.PaintSpinner(e.Graphics, pictureBox.Size, spinnerStep);
        }
    }
}
