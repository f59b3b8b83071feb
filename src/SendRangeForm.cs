using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class SendRangeForm : Form
    {
        public enum DialogMode { SelectRange }
        public static string testCmd;
        public static List<string> commandList;
        public void AddReturnMessage(string msg, bool isWait) => throw null;
        public void AddErrorMessage(string msg, bool isFinish) => throw null;
        public void ShowFinshControl() => throw null;
        public void ShowPauseMode(bool b) => throw null;
    }
}
