/*
 * Edits the Listen scripts of a serial or LAN function, the scriptList of its AdvancedCfg. The rows
 * hold copies of the scripts, so Cancel leaves the list as it was; Save writes the rows back into
 * the scriptList of the same AdvancedCfg object, which EditControl.AddCopiedScript also adds to, and
 * sets isSave.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class EditListenForm : Form
    {
        public bool isSave;
        /// <summary>
        /// Set from the constructor's argument, whose ref is never written back; when the argument
        /// is null, Save creates a new AdvancedCfg, and the caller can reach it only through this
        /// field.
        /// </summary>
        public AdvancedCfg m_advancedCfg;
        private TabPanelControl listenTpc;
        private Language lang = new Language();
        /// <summary>
        /// Whether a left-button drag on the title label is moving the form; the two positions are
        /// the screen point of the last mouse step.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;

        public EditListenForm(ref AdvancedCfg cfg)
        {
            InitializeComponent();
            m_advancedCfg = cfg;
            labelTitle.Text = lang.GetString(English_Mapping_Table.EDIT_LISTEN);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);

            // The Listen tab is the only tab, so its edit area is entry 0 of editAreaCtrlList, and
            // it is a ScriptEditArea because AddTab gives that to any type other than
            // FEEDBACK_TAB.
            listenTpc = new TabPanelControl((int)TabType.LISTEN_TAB);
            listenTpc.Dock = DockStyle.Fill;
            tabControlX.AddTab(lang.GetString(English_Mapping_Table.LISTEN), listenTpc, (int)TabType.LISTEN_TAB);
            if (m_advancedCfg != null && m_advancedCfg.scriptList != null)
            {
                foreach (ScriptModel script in m_advancedCfg.scriptList)
                {
                    listenTpc.AddRow(new ScriptModel(script), false);
                }
            }
            // RowChanged stores the edit area's script into the list's current item.
            listenTpc.RowChanged += SaveCurrentScriptModel;
            listenTpc.RowDeleted += ClearEditArea;
        }

        /// <summary>
        /// A script that does not parse is stored as null, which keeps the list on its row and
        /// Save from closing.
        /// </summary>
        private void SaveCurrentScriptModel(object sender, EventArgs e)
        {
            ScriptEditArea scriptEdit = (ScriptEditArea)tabControlX.editAreaCtrlList[0];
            listenTpc.SaveCurrentEditItem(scriptEdit.GetScriptObject());
        }

        private void ClearEditArea(object sender, EventArgs e)
        {
            ((IEditMessageAction)tabControlX.editAreaCtrlList[0]).ClearContent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A duplicate name stops Save before anything is stored, and the dialog stays open.
            if (listenTpc.IsNameDuplicate())
            {
                GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.NAME_EXIST), FormStartPosition.CenterScreen);
                return;
            }
            // The edit area's last changes are stored into the current row first, so SaveAllScript
            // includes them; the handler ignores its sender and arguments.
            SaveCurrentScriptModel(null, null);
            List<ScriptModel> scriptList = new List<ScriptModel>();
            // When this fails, the method returns without touching m_advancedCfg, and the dialog
            // stays open.
            if (!listenTpc.SaveAllScript(ref scriptList))
            {
                return;
            }
            if (m_advancedCfg == null)
            {
                m_advancedCfg = new AdvancedCfg();
            }
            // The old list object is replaced by the new one, not edited in place.
            m_advancedCfg.scriptList = scriptList;
            isSave = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isSave = false;
            Close();
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                // Only the change since the last step is added; for example, a mouse step from
                // (500, 300) to (510, 295) moves the form 10 right and 5 up, then the stored point
                // becomes (510, 295).
                Left += MousePosition.X - currentXPosition;
                Top += MousePosition.Y - currentYPosition;
                currentXPosition = MousePosition.X;
                currentYPosition = MousePosition.Y;
            }
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = false;
            }
        }
    }
}
