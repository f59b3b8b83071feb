using System;
using System.Collections.Generic;
using System.Drawing;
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
            GetOutMainUI();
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

        /// <summary>
        /// Applies Form_property.frmAboutFormUI, with the font sizes divided by Program.DPI.
        /// </summary>
        private void GetOutMainUI()
        {
            foreach (KeyValuePair<string, Form_property.SetFormProperty> item in Form_property.frmAboutFormUI)
            {
                Control[] found = this.Controls.Find(item.Key, true);
                if (found.Length > 0)
                {
                    found[0].Size = item.Value.m_Size;
                    found[0].Location = item.Value.m_Point;
                    found[0].Font = new Font("Microsoft Sans Serif", Convert.ToSingle(item.Value.m_FontSize / Program.DPI), item.Value.m_FontBolder ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }
    }
}
