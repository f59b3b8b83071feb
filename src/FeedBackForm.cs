using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class FeedBackForm : Form
    {
        public enum DialogMode { GetFeedback }
        public delegate void ContinueDelegate(bool isSend, bool isOne, bool isContinue, GlobalHelper.showControl showMode);
        public delegate void ShowEnableDelegate(bool b);
        public static string testCmd;
        public static List<string> commandList;
        public event ContinueDelegate continueEvent;
        public event ShowEnableDelegate showenable;
        public void ShowFeedBackForm(DialogMode mode, string returnMsgNameList) => throw null;
        public void AddReturnMessage(string msg, bool isWait) => throw null;
        public void AddErrorMessage(string msg, bool isFinish) => throw null;
        public void ShowFinshControl() => throw null;
        public void ShowPauseMode(bool b) => throw null;
        public void TranslateUI() => throw null;
    }
}
