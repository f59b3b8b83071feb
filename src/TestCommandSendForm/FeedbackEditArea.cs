using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator.TestCommandSendForm
{
    // SKELETON: declarations only, to be filled in
    public partial class FeedbackEditArea : UserControl, EditMessages.IEditMessageAction
    {
        public FeedbackModel GetFeedbackObject() => throw null;
        public void LoadContent(MessageModel dataModel) => throw null;
        public void ClearContent() => throw null;
        public void SetEnable(bool bEnable) => throw null;
    }
}
