using DataBase_Generator;
using System.Windows.Forms;

namespace Database_Generator
{
    /// <summary>
    /// The custom feedback panel that every grey overlay (MyOpaqueLayer) holds and shows in its
    /// customFeedback mode: a title and the custom feedback messages, one per line.
    /// </summary>
    public partial class CustomFeedbackControl : UserControl
    {
        private Language lang = new Language();

        public CustomFeedbackControl()
        {
            InitializeComponent();
            label.Text = lang.GetString(English_Mapping_Table.CUSTOM_FEEDBACK);
            label1.Text = lang.GetString(English_Mapping_Table.CUSTOM_FEEDBACK_MESSAGE);
        }
    }
}
