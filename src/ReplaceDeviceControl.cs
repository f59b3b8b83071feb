using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class ReplaceDeviceControl : UserControl
    {
        public delegate void CloseWindow();
        public delegate void ShowControl(int index);
        public delegate void DeviceExist();
        public delegate void FunctionRemove(bool isRemove);
        public delegate void ChangeIRFunction(bool isChange);
        public delegate void DoDelegate(int index, bool isApplyToAll);
        public event CloseWindow closeEvent;
        public event ShowControl showevent;
        public event DeviceExist deviceExistEvent;
        public event FunctionRemove removeEvent;
        public event ChangeIRFunction changeActionEvent;
        public event DoDelegate doEvent;
        public int ImportCount;
        public int TotalCount { set => throw null; }
        public void SetText(string text) => throw null;
        public void SetTitelText(string text) => throw null;
        public void SetWaitingText(string text) => throw null;
        public void SetAttentionCancelMode() => throw null;
        public void SetAttentionRemoveMode() => throw null;
        public void SetChangeCategoryMode() => throw null;
        public void SetIRWaitingMode() => throw null;
        public void SetImportWaitingMode() => throw null;
        public void SetPrepareWaitingMode() => throw null;
        public void SetQueryMode() => throw null;
        public void SetWarningMode() => throw null;
        public void TranslateUI() => throw null;
    }
}
