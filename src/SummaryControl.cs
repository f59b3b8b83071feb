using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The editor's page for a device's description / version history. Save keeps the text
    /// (exitSummaryEvent(true)) and, when it differs from what was loaded, marks the device as
    /// changed through notifyCfgChangeEvent; Cancel drops the edit. Line breaks are CRLF.
    /// </summary>
    public partial class SummaryControl : UserControl
    {
        public delegate void ExitSummaryFunction(bool isSave);
        public event ExitSummaryFunction exitSummaryEvent;
        public event ChangeCfgDelegate notifyCfgChangeEvent;

        private Language lang = new Language();
        private string loadedText = string.Empty;

        public SummaryControl()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.SummaryFormUI);
            TranslateUI();
        }

        public string GetText()
        {
            return richTextBox1.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        public void SetText(string text)
        {
            richTextBox1.Text = text;
            loadedText = GetText();
        }

        public void SetTitle(string title)
        {
            labelTitle.Text = title;
        }

        public void SetFocus()
        {
            richTextBox1.Focus();
            richTextBox1.SelectionStart = richTextBox1.TextLength;
        }

        public void TranslateUI()
        {
            label1.Text = lang.GetString(English_Mapping_Table.VERSION_HISTORY);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (GetText() != loadedText && notifyCfgChangeEvent != null)
            {
                notifyCfgChangeEvent(true);
            }
            exitSummaryEvent(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            exitSummaryEvent(false);
        }
    }
}
