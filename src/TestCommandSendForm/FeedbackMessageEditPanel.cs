/*
 * The bordered panel of FeedbackEditArea that holds the text of one feedback message: the reply
 * the device sends and the program recognises under the feedback's name.
 */
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator.TestCommandSendForm
{
    public partial class FeedbackMessageEditPanel : UserControl
    {
        private Language lang = new Language();

        public FeedbackMessageEditPanel()
        {
            InitializeComponent();
            labelMessage.Text = lang.GetString(English_Mapping_Table.MESSAGE);
        }

        public string MessageText
        {
            get { return messageText.Text; }
            set { messageText.Text = value; }
        }

        public void SetEnable(bool bEnable)
        {
            messageText.Enabled = bEnable;
        }
    }
}
