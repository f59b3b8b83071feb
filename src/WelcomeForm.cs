using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The start page shown over My Library after the splash. Each choice raises showevent with
    /// the page index of MainForm.ShowControl: 0 new device, 1 vendor library, 2 open another
    /// library, 3 close (stay on My Library). The check box turns the page off for later starts
    /// ([SHOW] IsShowAddDeviceForm in cfg.ini).
    /// </summary>
    public partial class WelcomeForm : UserControl
    {
        public delegate void ShowControl(int controlIndex);
        public event ShowControl showevent;

        private Language lang = new Language();

        public WelcomeForm()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.WelcomeFormUI);
            label.Text = lang.GetString(English_Mapping_Table.ADD_DEVICE_TO_MY_LIBRARY);
            label1.Text = lang.GetString(English_Mapping_Table.ADD_NEW_DEVICE);
            label2.Text = lang.GetString(English_Mapping_Table.ADD_DEVICE_FROM_QUATATO);
            label3.Text = lang.GetString(English_Mapping_Table.ADD_DEVICE_FROM_ANOTHER);
            btnClose.Text = lang.GetString(English_Mapping_Table.CLOSE);
            checkBox.Text = lang.GetString(English_Mapping_Table.DISABLE_DIALOG_BOX);
        }

        private void AddNewBox_Click(object sender, EventArgs e)
        {
            showevent(0);
        }

        private void AddQuatatoBox_Click(object sender, EventArgs e)
        {
            showevent(1);
        }

        private void AddOtherBox_Click(object sender, EventArgs e)
        {
            showevent(2);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            showevent(3);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalHelper.IsShowAddDeviceForm = !checkBox.Checked;
            IniFiles ini = new IniFiles(Application.StartupPath + "\\cfg.ini");
            ini.WriteBool("SHOW", "IsShowAddDeviceForm", GlobalHelper.IsShowAddDeviceForm);
        }
    }
}
