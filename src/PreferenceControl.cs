/*
 * Nothing is filled in by the constructor except translated texts, so the host must call
 * LoadPreference to set the controls from cfg.ini before Done is used. loadedLanguage is the
 * baseline both methods share: Done writes every setting, then compares the chosen language with
 * that baseline and switches only on a real change. TranslateUI rebuilds the timeout list and
 * keeps its current selection.
 */
using System;
using System.Windows.Forms;
using DataBase_Generator;

namespace Database_Generator
{
    /// <summary>
    /// The Preferences page: language, IR learning timeout, the IR learning tip and the start page,
    /// kept in cfg.ini beside the exe ([Preference] Language_Type_Index and IR_Timeout, [SHOW]
    /// IsShowAddDeviceForm and IsShowIRTipForm; Program reads them at start). Done writes them
    /// and, when the language changed, switches it and raises SetLanguageEvent; Done, Cancel and
    /// Back return to the page MainForm left for this one (MainForm.prePage).
    /// </summary>
    public partial class PreferenceControl : UserControl
    {
        public delegate void SetLanguage();
        public event SetLanguage SetLanguageEvent;

        /// <summary>
        /// Language._Language for each Language_Type_Index, as Program maps them.
        /// </summary>
        private static readonly string[] LanguageNames = { "English", "Traditional Chinese", "Simplified Chinese", "Japanese", "Korean" };
        /// <summary>
        /// IR learning timeouts in seconds offered by cboIRTimeout; the controller's quick learning
        /// texts exist for 3, 5 and 7 seconds.
        /// </summary>
        private static readonly int[] IRTimeouts = { 3, 5, 7 };
        private const int DefaultIRTimeout = 5;

        private Language lang = new Language();
        /// <summary>
        /// Language index last read by LoadPreference or last applied by Done; it tells Done
        /// whether the language really changed.
        /// </summary>
        private int loadedLanguage;

        public PreferenceControl()
        {
            InitializeComponent();
            Form_property.ApplyTo(this, Form_property.PreferenceFormUI);
            TranslateUI();
        }

        private static IniFiles GetIni()
        {
            // The path is built from Application.StartupPath on each call, and each caller gets
            // its own IniFiles object.
            return new IniFiles(Application.StartupPath + "\\cfg.ini");
        }

        public void LoadPreference()
        {
            IniFiles ini = GetIni();
            loadedLanguage = ini.ReadInteger("Preference", "Language_Type_Index", 0);
            // A stored index outside 0..4, such as 7, falls back to 0 (English).
            if (loadedLanguage < 0 || loadedLanguage >= LanguageNames.Length)
            {
                loadedLanguage = 0;
            }
            cboLanguage.SelectedIndex = loadedLanguage;
            chkShowAddPaeg.Checked = ini.ReadBool("SHOW", "IsShowAddDeviceForm", true);
            chkShowIR.Checked = ini.ReadBool("SHOW", "IsShowIRTipForm", true);
            // IndexOf turns the stored seconds into a list position. A stored 10 gives -1, so the
            // next line selects the position of 5, which is 1.
            int timeoutIndex = Array.IndexOf(IRTimeouts, ini.ReadInteger("Preference", "IR_Timeout", DefaultIRTimeout));
            cboIRTimeout.SelectedIndex = timeoutIndex >= 0 ? timeoutIndex : Array.IndexOf(IRTimeouts, DefaultIRTimeout);
        }

        public void TranslateUI()
        {
            label.Text = lang.GetString(English_Mapping_Table.PREFERENCES);
            label1.Text = lang.GetString(English_Mapping_Table.GENERAL);
            label2.Text = lang.GetString(English_Mapping_Table.LANGUAGE);
            chkShowAddPaeg.Text = lang.GetString(English_Mapping_Table.SHOW_ADD_DEVICE_DIALOG);
            chkShowIR.Text = lang.GetString(English_Mapping_Table.SHOW_IR_LEARNING_TIP);
            label3.Text = lang.GetString(English_Mapping_Table.IR_LEARNING_TIMEOUT);
            btnDone.Text = lang.GetString(English_Mapping_Table.DONE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            // Items.Clear resets SelectedIndex to -1, so the selection is saved and restored.
            // Before LoadPreference it is already -1 and stays unselected.
            int selected = cboIRTimeout.SelectedIndex;
            cboIRTimeout.Items.Clear();
            foreach (int seconds in IRTimeouts)
            {
                string text = seconds + " " + lang.GetString(English_Mapping_Table.SEC);
                if (seconds == DefaultIRTimeout)
                {
                    text += " (" + lang.GetString(English_Mapping_Table.DEFAULT) + ")";
                }
                cboIRTimeout.Items.Add(text);
            }
            cboIRTimeout.SelectedIndex = selected;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            IniFiles ini = GetIni();
            GlobalHelper.IsShowAddDeviceForm = chkShowAddPaeg.Checked;
            GlobalHelper.IsShowIRTipForm = chkShowIR.Checked;
            // The selected position maps back to seconds. Position 2 gives 7.
            GlobalHelper.IR_Timeout = IRTimeouts[cboIRTimeout.SelectedIndex];
            ini.WriteInteger("Preference", "Language_Type_Index", cboLanguage.SelectedIndex);
            ini.WriteInteger("Preference", "IR_Timeout", GlobalHelper.IR_Timeout);
            ini.WriteBool("SHOW", "IsShowAddDeviceForm", GlobalHelper.IsShowAddDeviceForm);
            ini.WriteBool("SHOW", "IsShowIRTipForm", GlobalHelper.IsShowIRTipForm);
            // The page is swapped back before any language switch, so the previous page is visible
            // when SetLanguageEvent fires.
            ReturnToPreviousPage();
            // If the language is unchanged, the new choice is saved to cfg.ini but nothing is
            // retranslated.
            if (cboLanguage.SelectedIndex != loadedLanguage)
            {
                loadedLanguage = cboLanguage.SelectedIndex;
                // The name comes from the chosen index, so 2 gives "Simplified Chinese". It is set
                // before lang.ChangeLang and SetLanguageEvent run.
                Language._Language = LanguageNames[loadedLanguage];
                lang.ChangeLang();
                if (SetLanguageEvent != null)
                {
                    SetLanguageEvent();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ReturnToPreviousPage();
        }

        private void ReturnToPreviousPage()
        {
            // When the control is not hosted by a MainForm, nothing happens and this page stays
            // shown.
            MainForm main = this.ParentForm as MainForm;
            if (main != null)
            {
                // The current page is hidden, PageID takes prePage, that page is shown and the
                // menu state is refreshed, in that order.
                main.HideControl(main.PageID);
                main.PageID = main.prePage;
                main.VisibleControl(main.PageID);
                main.SetPageMenuStatus();
            }
        }
    }
}
