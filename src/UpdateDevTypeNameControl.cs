using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Database_Generator.Helper;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// Help's rename-a-category dialog: every My Library device of the chosen category moves to
    /// the chosen category of the category list (name and id), with its commands, settings and
    /// description (AddToMyDataDao.UpdateDevTypeName).
    /// </summary>
    public partial class UpdateDevTypeNameControl : Form
    {
        private Language lang = new Language();

        public UpdateDevTypeNameControl()
        {
            InitializeComponent();
            this.Text = lang.GetString(English_Mapping_Table.CATEGORY);
            labelOld.Text = lang.GetString(English_Mapping_Table.CATEGORY);
            btnOK.Text = lang.GetString(English_Mapping_Table.OK);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }

        /// <summary>
        /// The old categories are those of My Library's devices, in the range the list pages show:
        /// below 90000002, or the program's own ids above 99999999 (from 2000000001 on).
        /// </summary>
        private void UpdateDevTypeNameControl_Load(object sender, EventArgs e)
        {
            string sql = "select distinct dev_type_name, dev_type_id from T_Model_Info where (dev_type_id < :maxId or dev_type_id > :ownIds) order by dev_type_name";
            OleDbParameter[] parameters = { new OleDbParameter("maxId", 90000002), new OleDbParameter("ownIds", 99999999) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters);
            foreach (DataRow row in dt.Rows)
            {
                comboOld.Items.Add(new ComboboxItem(row["dev_type_name"].ToString(), row["dev_type_id"].ToString()));
            }
            foreach (ComboboxItem item in new CategoryLoader().getCategoryList())
            {
                comboNew.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ComboboxItem oldItem = comboOld.SelectedItem as ComboboxItem;
            ComboboxItem newItem = comboNew.SelectedItem as ComboboxItem;
            if (oldItem == null || newItem == null)
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.SELECT_CATEGORY), lang.GetString(English_Mapping_Table.ATTENTION));
                return;
            }
            AddToMyDataDao.UpdateDevTypeName(oldItem.Text, oldItem.Value.ToString(), newItem.Text, newItem.Value.ToString());
            this.DialogResult = DialogResult.OK;
        }
    }
}
