/*
 * Edits the command of one WebSocket row, the counterpart of HTTPConfig for HTTP rows. The text is
 * checked with the owner's isCmdValid (balanced, unnested [..] and (..) groups); a valid command is
 * handed to the owner as a new WebSocketCmdModel through SetCurrentRowDataWebSocket, and the dialog
 * closes. The owner re-checks the '*' count of the row's name against the command afterwards.
 */
using System;
using System.Windows.Forms;
using Database_Generator.DataModel;
using DataBase_Generator;

namespace Database_Generator
{
    public partial class WebSocketCmdEditForm : Form
    {
        private SerialControl parant = null;
        private WebSocketCmdModel data = new WebSocketCmdModel();
        private Language lang = new Language();
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;

        /// <summary>
        /// A null model starts with an empty command. A passed model is only read.
        /// </summary>
        public WebSocketCmdEditForm(SerialControl owner, WebSocketCmdModel model)
        {
            InitializeComponent();
            parant = owner;
            if (model != null)
            {
                data = model;
            }
            labelTitle.Text = lang.GetString(English_Mapping_Table.EDIT_WSS_COMMAND);
            labelCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            editCmd.Text = data.cmd ?? "";
        }

        /// <summary>
        /// An invalid command shows the warning icon and the checker's message and keeps the
        /// dialog open; nothing reaches the owner.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string errorMsg = "";
            picWarning.Visible = !parant.isCmdValid(editCmd.Text, ref errorMsg, false);
            if (picWarning.Visible)
            {
                GlobalHelper.ShowWarning(errorMsg, "Attention");
                return;
            }

            WebSocketCmdModel currentData = new WebSocketCmdModel();
            currentData.cmd = editCmd.Text;
            parant.SetCurrentRowDataWebSocket(currentData);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
