using System;
using System.Drawing;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The panel inside a grey overlay (MyOpaqueLayer.replaceCtrl). A Set*Mode call chooses what it
    /// shows: a waiting text with a spinner (and the progress ImportCount/TotalCount while devices are
    /// imported or exported), the duplicate question of an import (Replace / Keep both / Skip / Cancel,
    /// answered through doEvent with 0..3), or one of the editor's Yes/Cancel confirmations.
    /// ImportCount and TotalCount are written by worker threads, so only the timer shows them.
    /// </summary>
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

        private enum Mode { Waiting, Import, Query, AttentionCancel, AttentionRemove, ChangeCategory, Warning }

        public int ImportCount;
        private int totalCount;
        private Mode mode = Mode.Waiting;
        private int spinnerStep;
        private Language lang = new Language();

        public int TotalCount
        {
            set { totalCount = value; }
        }

        public ReplaceDeviceControl()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.ReplaceFormUI);
            pictureBox1.Image = SystemIcons.Warning.ToBitmap();
            SetPrepareWaitingMode();
            TranslateUI();
        }

        public void SetText(string text)
        {
            labelText.Text = text;
        }

        public void SetTitelText(string text)
        {
            labelTitle.Text = text;
        }

        public void SetWaitingText(string text)
        {
            labelWait.Text = text;
        }

        /// <summary>
        /// Unsaved changes in the editor: Yes leaves for My Library, Cancel stays.
        /// </summary>
        public void SetAttentionCancelMode()
        {
            ShowMode(Mode.AttentionCancel, pictureBox1, labelText, labelYes, labelCan);
        }

        public void SetAttentionRemoveMode()
        {
            ShowMode(Mode.AttentionRemove, pictureBox1, labelText, labelYes, labelCan);
        }

        public void SetChangeCategoryMode()
        {
            ShowMode(Mode.ChangeCategory, pictureBox1, labelText, labelYes, labelCan);
        }

        /// <summary>
        /// The saved device already exists: Yes overwrites it, Cancel returns to the editor.
        /// </summary>
        public void SetWarningMode()
        {
            ShowMode(Mode.Warning, pictureBox1, labelText, labelYes, labelCan);
        }

        public void SetIRWaitingMode()
        {
            ShowMode(Mode.Waiting, pictureBox, labelWait);
        }

        public void SetPrepareWaitingMode()
        {
            ShowMode(Mode.Waiting, pictureBox, labelWait);
        }

        /// <summary>
        /// Progress of an import or export; Cancel sets ImportDeviceControl.isCancelImport, which
        /// stops the loops that write the devices.
        /// </summary>
        public void SetImportWaitingMode()
        {
            ShowMode(Mode.Import, pictureBox, labelWait, labelCount, labelImportCount, lableCancel);
            lableCancel.Enabled = true;
            ShowImportCount();
        }

        public void SetQueryMode()
        {
            checkBox.Checked = false;
            ShowMode(Mode.Query, pictureBox1, labelText, checkBox, labelReplace, labelKeep, labelSkip, lableCancel);
        }

        public void TranslateUI()
        {
            labelReplace.Text = lang.GetString(English_Mapping_Table.REPLACE);
            labelKeep.Text = lang.GetString(English_Mapping_Table.KEEP_BOTH);
            labelSkip.Text = lang.GetString(English_Mapping_Table.SKIP);
            lableCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            labelYes.Text = lang.GetString(English_Mapping_Table.YES);
            labelCan.Text = lang.GetString(English_Mapping_Table.CANCEL);
            checkBox.Text = lang.GetString(English_Mapping_Table.APPLY_TO_ALL);
            labelCount.Text = lang.GetString(English_Mapping_Table.PROGRESS) + ":";
        }

        private void ShowMode(Mode newMode, params Control[] shown)
        {
            mode = newMode;
            foreach (Control control in panelContainer.Controls)
            {
                if (control != labelTitle)
                {
                    control.Visible = Array.IndexOf(shown, control) >= 0;
                }
            }
            if (Array.IndexOf(shown, pictureBox) >= 0)
            {
                timer.Start();
            }
            else
            {
                timer.Stop();
            }
        }

        private void ShowImportCount()
        {
            labelImportCount.Text = ImportCount + "/" + totalCount;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!Visible)
            {
                timer.Stop();
                return;
            }
            spinnerStep = (spinnerStep + 1) % 8;
            pictureBox.Invalidate();
            if (mode == Mode.Import)
            {
                ShowImportCount();
            }
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            GlobalHelper.PaintSpinner(e.Graphics, pictureBox.Size, spinnerStep);
        }

        /// <summary>
        /// The answer goes to ImportDeviceControl.DoDelgate: 0 replace, 1 copy (keep both), 2 skip,
        /// 3 cancel, with the apply-to-all box.
        /// </summary>
        private void Answer(int index)
        {
            bool isApplyToAll = checkBox.Checked;
            checkBox.Checked = false;
            if (doEvent != null)
            {
                doEvent(index, isApplyToAll);
            }
        }

        private void labelReplace_Click(object sender, EventArgs e)
        {
            Answer(0);
        }

        private void labelKeep_Click(object sender, EventArgs e)
        {
            Answer(1);
        }

        private void labelSkip_Click(object sender, EventArgs e)
        {
            Answer(2);
        }

        private void lableCancel_Click(object sender, EventArgs e)
        {
            if (mode == Mode.Import)
            {
                ImportDeviceControl.isCancelImport = true;
                lableCancel.Enabled = false;
            }
            else
            {
                Answer(3);
            }
        }

        /// <summary>
        /// closeEvent comes before showevent when leaving the editor, so that the editor's menu
        /// state is set before My Library sets its own.
        /// </summary>
        private void labelYes_Click(object sender, EventArgs e)
        {
            switch (mode)
            {
                case Mode.AttentionCancel:
                    EditControl.isFristCancel = false;
                    closeEvent();
                    showevent((int)MainForm.ControlIndex.MyData);
                    break;
                case Mode.AttentionRemove:
                    removeEvent(true);
                    break;
                case Mode.ChangeCategory:
                    changeActionEvent(true);
                    break;
                case Mode.Warning:
                    deviceExistEvent();
                    break;
            }
        }

        private void labelCan_Click(object sender, EventArgs e)
        {
            switch (mode)
            {
                case Mode.AttentionCancel:
                    EditControl.isFristCancel = false;
                    closeEvent();
                    break;
                case Mode.AttentionRemove:
                    removeEvent(false);
                    break;
                case Mode.ChangeCategory:
                    changeActionEvent(false);
                    break;
                case Mode.Warning:
                    closeEvent();
                    break;
            }
        }
    }
}
