/*
 * Drives the program's main screens in-process with no user: the overlay panels for import
 * questions and editor confirmations, the message and waiting boxes, the summary page,
 * preferences, the welcome page, and a category rename in a temporary library. Clicks are raised
 * through the protected Control.OnClick, controls are looked up by their designer names, and modal
 * boxes are answered by a DialogCloser callback while ShowDialog blocks. Several tests change
 * static state (ImportDeviceControl.isCancelImport, EditControl.isFristCancel, the language,
 * GlobalHelper flags, cfg.ini beside the executable) and restore it at the end or in finally
 * blocks, so later tests start from the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Database_Generator;
using Xunit;

namespace Database_Generator.Tests
{
    public class MainScreensTests
    {
        /// <summary>
        /// Preferences file that PreferenceControl and the welcome page write and these tests read
        /// back through IniFiles.
        /// </summary>
        private static readonly string CfgPath = Application.StartupPath + "\\cfg.ini";

        /// <summary>
        /// Raises the Click event by calling the protected OnClick through reflection, so labels
        /// and buttons respond without being shown or getting mouse input.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Searches every descendant of root by control name; Single fails the test when the name
        /// is missing or appears twice, and the cast fails if the control has another type.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Removes cfg.ini so a test starts from built-in defaults and leaves nothing behind.
        /// </summary>
        private static void DeleteCfg()
        {
            // Both spellings are deleted because CfgPath joins with a backslash, which a
            // slash-separated file system keeps as part of the file name, so the file may exist
            // under either; File.Delete does nothing when the file is absent.
            File.Delete(CfgPath);
            File.Delete(CfgPath.Replace('\\', '/'));
        }

        /// <summary>
        /// Builds an 800 by 576 page and lets OpaqueCommand lay its overlay over it with the
        /// requested panel showing; the returned layer gives access to the panels it holds, such as
        /// replaceCtrl and welcomeform.
        /// </summary>
        private static MyOpaqueLayer ShowOverlay(GlobalHelper.showControl what)
        {
            var page = new UserControl { Size = new Size(800, 576) };
            var cmd = new OpaqueCommand();
            cmd.ShowOpaqueLayer(page, 200, page.Width, page.Height, what);
            return cmd.m_OpaqueLayer;
        }

        [Fact]
        public void ImportDuplicateQuestionAnswersReachDoEventAndProgressCancelStopsTheImport()
        {
            ReplaceDeviceControl panel = ShowOverlay(GlobalHelper.showControl.replaceControl).replaceCtrl;
            var answers = new List<string>();
            // As ImportDeviceControl.DoDelgate does, each answer switches the panel to the progress view.
            panel.doEvent += (index, all) => { answers.Add(index + ":" + all); panel.SetImportWaitingMode(); };
            // One pass per answer button; a button's index in this array is the index that doEvent
            // reports.
            string[] buttons = { "labelReplace", "labelKeep", "labelSkip", "lableCancel" };
            for (int i = 0; i < buttons.Length; i++)
            {
                // The handler above leaves the panel in the progress view, so each pass must bring
                // the question back before its button can be clicked.
                panel.SetText("'Sony ,Projector ,VPL-1, V1.0' exists");
                panel.SetQueryMode();
                Assert.True(Find<Label>(panel, buttons[i]).Visible);
                Assert.False(Find<Label>(panel, "labelYes").Visible);
                // Odd passes tick checkBox, so the second value passed to doEvent alternates, and
                // the click must untick it again ready for the next question.
                Find<CheckBox>(panel, "checkBox").Checked = i % 2 == 1;
                Click(Find<Label>(panel, buttons[i]));
                Assert.False(Find<CheckBox>(panel, "checkBox").Checked);
            }
            // Each entry is index:checkBox state; for example pass 1 ticks the box and clicks
            // labelKeep, giving "1:True".
            Assert.Equal(new[] { "0:False", "1:True", "2:False", "3:True" }, answers);

            // Cancel in the progress view is no answer: it stops the loops that write the devices.
            ImportDeviceControl.isCancelImport = false;
            // With 2 of 5 devices written, the counter label must read 2/5.
            panel.TotalCount = 5;
            panel.ImportCount = 2;
            panel.SetImportWaitingMode();
            Assert.Equal("2/5", Find<Label>(panel, "labelImportCount").Text);
            Click(Find<Label>(panel, "lableCancel"));
            Assert.True(ImportDeviceControl.isCancelImport);
            // Still 4 answers: Cancel in this view raises no doEvent.
            Assert.Equal(4, answers.Count);
            // The flag is static, so it is reset for the other tests.
            ImportDeviceControl.isCancelImport = false;
        }

        [Fact]
        public void EditorConfirmationsRaiseTheEventsTheEditorHandles()
        {
            var panel = new ReplaceDeviceControl();
            var log = new List<string>();
            panel.closeEvent += () => log.Add("close");
            panel.showevent += index => log.Add("show" + index);
            panel.deviceExistEvent += () => log.Add("exist");
            panel.removeEvent += remove => log.Add("remove" + remove);
            panel.changeActionEvent += change => log.Add("change" + change);
            // Each mode is paired with the log its Yes (labelYes) and No (labelCan) buttons must
            // produce; for example Yes on SetAttentionCancelMode closes the panel and then raises
            // showevent with 3.
            var modes = new (Action set, string yes, string no)[]
            {
                (panel.SetAttentionCancelMode, "close show3", "close"),
                (panel.SetAttentionRemoveMode, "removeTrue", "removeFalse"),
                (panel.SetChangeCategoryMode, "changeTrue", "changeFalse"),
                (panel.SetWarningMode, "exist", "close"),
            };
            foreach (var mode in modes)
            {
                foreach (var (button, expected) in new[] { ("labelYes", mode.yes), ("labelCan", mode.no) })
                {
                    log.Clear();
                    // Set before every click so each case starts from the same static state; the
                    // loop ends on the warning's No, which leaves the flag set, as asserted after
                    // the loop.
                    EditControl.isFristCancel = true;
                    mode.set();
                    Click(Find<Label>(panel, button));
                    Assert.Equal(expected, string.Join(" ", log));
                }
            }
            // Only the unsaved-changes question releases the keys it had blocked.
            Assert.True(EditControl.isFristCancel);
            panel.SetAttentionCancelMode();
            Click(Find<Label>(panel, "labelCan"));
            Assert.False(EditControl.isFristCancel);
        }

        [Fact]
        public void MessageControlReturnsOkOrCancelForTheButtonPressed()
        {
            foreach (var (button, expected) in new[] { ("lblConfirm", DialogResult.OK), ("lblCancel", DialogResult.Cancel) })
            {
                var box = new MessageControl { MessageInfo = "Quit without saving?", TitleInfo = "Quit", ShowMode = MessageControl.DialogButtons.OKCancel };
                // The callback clicks the button while ShowDialog blocks; returning true keeps the
                // closer from closing the box itself, so the dialog result comes only from the
                // click.
                using (var closer = new DialogCloser(form => { Click(Find<Label>(form, button)); return true; }))
                {
                    Assert.Equal(expected, box.ShowDialog());
                    // The message text must be among the texts the closer collected from the box.
                    Assert.Contains("Quit without saving?", closer.All);
                }
            }
            var okBox = new MessageControl { MessageInfo = "Done", ShowMode = MessageControl.DialogButtons.OK };
            bool onlyOk = false;
            using (new DialogCloser(form =>
            {
                // Visibility is recorded inside the callback and asserted only once ShowDialog has
                // returned.
                onlyOk = Find<Label>(form, "lblOK").Visible && !Find<Label>(form, "lblCancel").Visible;
                Click(Find<Label>(form, "lblOK"));
                return true;
            }))
            {
                Assert.Equal(DialogResult.OK, okBox.ShowDialog());
            }
            Assert.True(onlyOk);
        }

        [Fact]
        public void WaitingBoxClosesItselfWhenTheConversionEnds()
        {
            // Program is reached by name through the program's assembly, and its static
            // isConvertOK flag is set by reflection; the box stays open until this flag turns
            // true.
            FieldInfo convertOK = typeof(MainForm).Assembly.GetType("Database_Generator.Program").GetField("isConvertOK");
            convertOK.SetValue(null, false);
            // A second thread plays the conversion, raising the flag 300 ms later while the box is
            // open.
            var conversion = new System.Threading.Thread(() => { System.Threading.Thread.Sleep(300); convertOK.SetValue(null, true); });
            conversion.Start();
            var started = DateTime.Now;
            var box = new WaitingControl(FormStartPosition.CenterScreen) { MessageInfo = "Library updated", TitleInfo = "Attention", ShowMode = WaitingControl.DialogButtons.Waiting };
            // The closer only steps in (Cancel) if the box is still open after 10 s.
            using (new DialogCloser(form => (DateTime.Now - started).TotalSeconds < 10))
            {
                // OK shows the box closed itself; a Cancel would come from the closer's 10 s
                // limit.
                Assert.Equal(DialogResult.OK, box.ShowDialog());
            }
            // Joined so the flag write has finished before any other test runs.
            conversion.Join();
        }

        [Fact]
        public void SummarySaveKeepsTheEditedTextAndMarksTheDeviceChangedCancelDropsIt()
        {
            var summary = new SummaryControl();
            var log = new List<string>();
            summary.exitSummaryEvent += save => log.Add("exit" + save);
            summary.notifyCfgChangeEvent += changed => log.Add("changed" + changed);
            // The first save leaves the text unchanged, so only exitTrue is raised and no change
            // notice.
            summary.SetText("line 1\r\nline 2");
            Click(Find<Button>(summary, "btnSave"));
            Assert.Equal("exitTrue", string.Join(" ", log));

            log.Clear();
            // An edit with a bare \n line break is saved; the change notice is raised before the
            // exit event.
            Find<RichTextBox>(summary, "richTextBox1").Text = "laser projector\nline 2";
            Click(Find<Button>(summary, "btnSave"));
            Assert.Equal("changedTrue exitTrue", string.Join(" ", log));
            // GetText returns the lines joined with \r\n, although the box was given a bare \n.
            Assert.Equal("laser projector\r\nline 2", summary.GetText());

            log.Clear();
            // Cancel raises exit with false and no change notice.
            Click(Find<Button>(summary, "btnCancel"));
            Assert.Equal("exitFalse", string.Join(" ", log));
        }

        [Fact]
        public void PreferencesAreWrittenToCfgIniAndReadBack()
        {
            // Starting without cfg.ini makes LoadPreference show the defaults asserted next.
            DeleteCfg();
            try
            {
                var page = new PreferenceControl();
                int languageEvents = 0;
                page.SetLanguageEvent += () => languageEvents++;
                page.LoadPreference();
                Assert.Equal(0, Find<ComboBox>(page, "cboLanguage").SelectedIndex);
                Assert.True(Find<CheckBox>(page, "chkShowAddPaeg").Checked);
                Assert.True(Find<CheckBox>(page, "chkShowIR").Checked);
                Assert.Equal(1, Find<ComboBox>(page, "cboIRTimeout").SelectedIndex);

                // Each control gets a value that differs from its default, so every value read
                // back below proves a write.
                Find<ComboBox>(page, "cboLanguage").SelectedIndex = 3;
                Find<CheckBox>(page, "chkShowAddPaeg").Checked = false;
                Find<ComboBox>(page, "cboIRTimeout").SelectedIndex = 2;
                Click(Find<Button>(page, "btnDone"));

                // The language moved from index 0 to 3, so Done raised SetLanguageEvent exactly
                // once.
                Assert.Equal(1, languageEvents);
                Assert.Equal("Japanese", Language._Language);
                // IR timeout index 2 is stored and applied as 7.
                Assert.Equal(7, GlobalHelper.IR_Timeout);
                var ini = new IniFiles(CfgPath);
                // The defaults passed to ReadInteger and ReadBool differ from the expected values,
                // so a key that was never written fails the assertion.
                Assert.Equal(3, ini.ReadInteger("Preference", "Language_Type_Index", 0));
                Assert.Equal(7, ini.ReadInteger("Preference", "IR_Timeout", 5));
                Assert.False(ini.ReadBool("SHOW", "IsShowAddDeviceForm", true));
                Assert.True(ini.ReadBool("SHOW", "IsShowIRTipForm", false));

                // A fresh page loads the file written above.
                var again = new PreferenceControl();
                again.SetLanguageEvent += () => languageEvents++;
                again.LoadPreference();
                Assert.Equal(3, Find<ComboBox>(again, "cboLanguage").SelectedIndex);
                Assert.False(Find<CheckBox>(again, "chkShowAddPaeg").Checked);
                Assert.Equal(2, Find<ComboBox>(again, "cboIRTimeout").SelectedIndex);
                // Done without a language change does not retranslate the program.
                Click(Find<Button>(again, "btnDone"));
                Assert.Equal(1, languageEvents);
            }
            finally
            {
                // Removes the file, restores the static settings that Done changed and translates
                // back to English, so later tests see the defaults.
                DeleteCfg();
                Language._Language = "English";
                new Language().ChangeLang();
                GlobalHelper.IsShowAddDeviceForm = true;
            }
        }

        [Fact]
        public void WelcomeChoicesRaiseMainFormPagesAndDontShowAgainIsSaved()
        {
            DeleteCfg();
            try
            {
                // The layer built for welcomeControl shows the welcome form and keeps the replace
                // panel hidden.
                MyOpaqueLayer layer = ShowOverlay(GlobalHelper.showControl.welcomeControl);
                WelcomeForm welcome = layer.welcomeform;
                Assert.True(welcome.Visible);
                Assert.False(layer.replaceCtrl.Visible);
                var pages = new List<int>();
                // Page requests are collected in the order the four choices are clicked.
                welcome.showevent += pages.Add;
                foreach (string choice in new[] { "AddNewBox", "AddQuatatoBox", "AddOtherBox", "btnClose" })
                {
                    Click(Find<Control>(welcome, choice));
                }
                // MainForm.ShowControl: 0 new device, 1 vendor library, 2 another library, 3 My Library.
                Assert.Equal(new[] { 0, 1, 2, 3 }, pages);

                // Ticking the box takes effect at once, with no button: both the static flag and
                // cfg.ini change.
                Find<CheckBox>(welcome, "checkBox").Checked = true;
                Assert.False(GlobalHelper.IsShowAddDeviceForm);
                // With true as the ReadBool default, only a stored false passes.
                Assert.False(new IniFiles(CfgPath).ReadBool("SHOW", "IsShowAddDeviceForm", true));
            }
            finally
            {
                DeleteCfg();
                GlobalHelper.IsShowAddDeviceForm = true;
            }
        }

        /// <summary>
        /// Creates a library file from TestLibrary.Schema holding a single T_Model_Info row; the
        /// rename test then opens it with AccessHelper.OpenMy.
        /// </summary>
        private static void CreateLibrary(string path) => TestLibrary.Create(path, new[] { TestLibrary.Schema,
            "INSERT INTO T_Model_Info VALUES('Quatato',1,'DB_Version',99999999,'',3,'IO/RELAY/IR/UART',8,0,0,0,0,0,0,'','','','')" });

        [Fact]
        public void RenamedCategoryKeepsTheDevicesCommandsSettingsAndDescription()
        {
            // A unique temporary file name keeps repeated or parallel runs apart.
            string path = Path.Combine(Path.GetTempPath(), "rename-" + Guid.NewGuid().ToString("N") + ".vkd");
            CreateLibrary(path);
            // OpenMy must succeed first, because the DAO calls below use the connection it opens.
            Assert.True(AccessHelper.OpenMy(path));
            try
            {
                // Two devices: vendor 12 in category 3 and vendor 13 in category 4; the action,
                // config and data-sheet keys begin with the vendor, category and model ids of
                // their device, so 12_3_45 belongs to the first one.
                AddToMyDataDao.InsertModelInfo("Sony", 12, "Projector", 3, "VPL-1", 45, "IR/UART", "1", "0", "1", "0", "1", "0", "0", "V1.0", "20240101-000000", "HEX;ASCII;", "", AccessHelper.connMy);
                AddToMyDataDao.InsertModelInfo("Acme", 13, "Screen", 4, "S-1", 46, "UART", "1", "0", "0", "0", "1", "0", "0", "V1.0", "20240101-000000", "HEX;ASCII;", "", AccessHelper.connMy);
                AddToMyDataDao.InsertAction("T_UARTAction", "12_3_45_1_08", 12, "Power On", "PWR ON\\x0D", "", "", "", "", AccessHelper.connMy);
                AddToMyDataDao.InsertAction("T_IRAction", "12_3_45_1_04", 13, "Power Off", "0000 006D", "", "", "", "", AccessHelper.connMy);
                AddToMyDataDao.InsertAction("T_UARTAction", "13_4_46_1_08", 12, "Power On", "ON", "", "", "", "", AccessHelper.connMy);
                AddToMyDataDao.EditInsertCfgTable("12_3_45_1_08", "cfg=8,Interval=0,ReceiveTime=300", "{}");
                AddToMyDataDao.InsertDataSheetTable("12_3_45", "1", "V1.0", "laser projector", "", "1", AccessHelper.connMy);

                // Renaming category 3 to Beamer with id 77 must rewrite every key that holds the
                // old category id: 12_3_45_1_08 becomes 12_77_45_1_08 and 12_3_45 becomes
                // 12_77_45.
                AddToMyDataDao.UpdateDevTypeName("Projector", "3", "Beamer", "77");

                Assert.True(AddToMyDataDao.QueryisHaveDevice("Sony", 77, "VPL-1", "V1.0", out _));
                Assert.Equal("Power On", AddToMyDataDao.QueryAction("T_UARTAction", "12_77_45_1_08").Rows.Cast<System.Data.DataRow>().Single()["action_name"]);
                Assert.Equal("Power Off", AddToMyDataDao.QueryAction("T_IRAction", "12_77_45_1_04").Rows.Cast<System.Data.DataRow>().Single()["action_name"]);
                // No row is left under the old key.
                Assert.Empty(AddToMyDataDao.QueryAction("T_UARTAction", "12_3_45_1_08").Rows.Cast<System.Data.DataRow>());
                Assert.Equal("cfg=8,Interval=0,ReceiveTime=300", AddToMyDataDao.QueryDeviceCfg("12_77_45_1_08").Rows[0]["devCfg"]);
                Assert.Equal("laser projector", AddToMyDataDao.GetDescription("12_77_45", "V1.0", AccessHelper.connMy));
                // Devices of other categories keep their keys.
                Assert.True(AddToMyDataDao.QueryisHaveDevice("Acme", 4, "S-1", "V1.0", out _));
                Assert.Single(AddToMyDataDao.QueryAction("T_UARTAction", "13_4_46_1_08").Rows.Cast<System.Data.DataRow>());
            }
            finally
            {
                // The connection is closed before the file is deleted, since the open library
                // still holds the file.
                AccessHelper.CloseMy();
                File.Delete(path);
            }
        }
    }
}
