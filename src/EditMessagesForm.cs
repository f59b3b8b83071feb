using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class EditMessagesForm : Form
    {
        public EditMessagesForm(MessageListObject msgList) => throw null;
        public bool isSave;
        public MessageListObject m_msgListObj;
        public EditMessages.TabPanelControl scriptTpc;
    }
}
