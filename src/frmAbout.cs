using System;
using System.Reflection;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// Help > About: the program's name and version, both taken from the assembly.
    /// </summary>
    public partial class frmAbout : Form
    {
        private Language lang = new Language();

        public frmAbout()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.frmAboutFormUI);
            labelTitle.Text = lang.GetString(English_Mapping_Table.ABOUT);
            this.Text = labelTitle.Text;
            Assembly assembly = Assembly.GetExecutingAssembly();
            label1.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            label2.Text = lang.GetString(English_Mapping_Table.VERSION);
            label5.Text = assembly.GetName().Version.ToString();
            label3.Text = lang.GetString(English_Mapping_Table.COPYRIGHT);
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
