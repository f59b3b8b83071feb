/*
 * Integration tests of the device editor that run the real WinForms controls on a shown host form
 * over two library files in a temporary folder. The constructor fills the layout tables, creates a
 * vendor library and an own library, and points Program's paths at them. The own library holds a
 * projector device with serial and LAN rows and a custom device with relay and HTTP rows. The
 * constructor then opens both connections and hosts an EditControl, recording every page number it
 * asks to show in pages. Tests open a device through Open, reach private members through Get, fire
 * protected handlers through Raise, answer modal dialogs through Drive and Warnings, and check the
 * results by reading the own library file with Query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.AdvancedSettings;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Database_Generator.Tests
{
    /// <summary>
    /// The device editor's own jobs: EditControl built and
    /// subscribed as MainForm builds it, on a shown form, opened as MainForm.IntoEditPage opens it,
    /// over library files made from the shipped schema that Program's library paths point at.
    /// </summary>
    public class EditorJobsTests : IDisposable
    {
        /// <summary>
        /// Public and non-public instance members, because the controls' fields and their On...
        /// handlers are mostly not public.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Device keys are maker, category, model and version number; table rows append a function
        /// suffix such as "_08".
        /// </summary>
        private const string SonyKey = "12_3_45_1";
        private const string AcmeKey = "2000000001_3_2000000001_1";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "editor-jobs-" + Guid.NewGuid().ToString("N"));
        private readonly string my;
        /// <summary>
        /// The host is large enough that the serial settings panel fits in its area, which a test
        /// checks.
        /// </summary>
        private readonly Form host = new Form { Size = new Size(1000, 860) };
        private readonly EditControl editor;
        /// <summary>
        /// Every page number that the editor's showevent asks for, in order.
        /// </summary>
        private readonly List<int> pages = new List<int>();
        private readonly Language lang = new Language();

        public EditorJobsTests()
        {
            // Program.Main fills the layout tables that the editor's screens read on Load.
            Type layout = typeof(EditControl).Assembly.GetType("Database_Generator.Form_property");
            foreach (MethodInfo fill in layout.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("get") && m.Name.EndsWith("UI")))
            {
                var table = (System.Collections.IDictionary)layout.GetField(fill.Name.Substring(3))?.GetValue(null);
                if (table != null && table.Count == 0)
                    fill.Invoke(null, null);
            }
            Directory.CreateDirectory(folder);
            string vendor = Library("Quatato.vkd", "'QUATATO',8", "INSERT INTO T_Action_Info VALUES(12,'Power On'),(13,'Power Off')");
            my = Library("MyLib.vkd", "'IO/RELAY/IR/UART',8",
                Model("'Sony',12,'Projector',3,'VPL-1',45,'UART/LAN',1,0,0,0,1,0,0,'V1.0','20240101-000000','HEX;;','TCP'"),
                Model("'Acme',2000000001,'Projector',3,'SW-1',2000000001,'RELAY/LAN',1,0,0,1,0,0,0,'V1.0','20240101-000000',';ASCII;','HTTP(S)'"),
                "INSERT INTO T_UARTAction(action_index,action_id,action_name,action_cmd,action_cfg,action_param,tested) VALUES('" + SonyKey + "_08',12,'Power On','50574F4E0D','','',0)",
                "INSERT INTO T_LANAction(action_index,action_id,action_name,action_cmd,action_cfg,action_param,tested) VALUES('" + SonyKey + "_16',13,'Power Off','504F46460D','','',0)",
                "INSERT INTO T_RelayAction(action_index,action_id,action_name,action_cmd,action_cfg,action_param,tested) VALUES('" + AcmeKey + "_02',2000000001,'Lamp','o','','',0)",
                "INSERT INTO T_DevCfg VALUES('" + SonyKey + "_08','cfg=8,Interval=0,ReceiveTime=300,FeedbackTimeout=100,KACmd=,KAInterval=1000,checksumType=0,BaudRate=19200,DataBit=8,Parity=n,StopBit=1,FlowControl=n,rs232','{}')",
                "INSERT INTO T_DevCfg VALUES('" + SonyKey + "_16','cfg=16,Port=23,Interval=0,CmdDelay=0,Cmd1=,Cmd2=,MsgType=0,KACmd=,KAInterval=1000,ReceiveTime=300,checksumType=0,Extra=1','{}')",
                "INSERT INTO T_DevCfg VALUES('" + AcmeKey + "_02','cfg=2,Interval=0',''),('" + AcmeKey + "_16','cfg=16,Port=80,Interval=0,authType=0,Timeout=3000','{}')",
                "INSERT INTO T_DataSheet(action_index,db_Version,version,Dev_Des,Dev_Note,ver_Sequence) VALUES('12_3_45',1,'V1.0','Sony projector','',1)");
            ProgramField("myLibrary", my);
            ProgramField("quatatoLibrary", vendor);
            ProgramField("backUp", Path.Combine(folder, "bk-"));
            Assert.True(AccessHelper.OpenQuatato(vendor));
            Assert.True(AccessHelper.OpenMy(my));
            // Protocol is static, so it is cleared here and in Dispose to keep one test's value
            // out of the next.
            EditControl.Protocol = string.Empty;

            // MainForm_Load and OtherControlInit
            editor = new EditControl { Dock = DockStyle.Fill };
            // Page requests are recorded; the other two events get empty handlers because the
            // editor raises them.
            editor.showevent += pages.Add;
            editor.menuStatusEvent += status => { };
            editor.enableSelectControlleEvent += enabled => { };
            host.Controls.Add(editor);
            host.Show();
            // The host is shown and pending messages are processed so the controls' Load handlers
            // run before any test.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Disposing the host also disposes the editor it contains.
            host.Dispose();
            AccessHelper.CloseQuatato();
            AccessHelper.CloseMy();
            EditControl.Protocol = string.Empty;
            Directory.Delete(folder, true);
        }

        /// <summary>MainForm.IntoEditPage for a row of My Library.</summary>
        private void Open(string brand, string model, int mfr, int modelId, string type, string mode, string protocol)
        {
            // The description is read from the sheet key (maker, category 3, model) before
            // InitPage, and is passed to it.
            string desc = AddToMyDataDao.GetDescription(mfr + "_3_" + modelId, "V1.0", AccessHelper.connMy);
            // false opens an existing device, at version number "1" and source version "V1.0".
            editor.InitPage(false, brand, "Projector", model, "1", "V1.0", type, mode, mfr, 3, modelId, protocol, desc);
            Application.DoEvents();
        }

        private void OpenSony() => Open("Sony", "VPL-1", 12, 45, "UART/LAN", "HEX;;", "TCP");

        private void OpenAcme() => Open("Acme", "SW-1", 2000000001, 2000000001, "RELAY/LAN", ";ASCII;", "HTTP(S)");

        private static T Get<T>(object owner, string field)
        {
            // GetField on a derived type does not return a base class's private fields, so each
            // base type is searched in turn.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Any);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            // A renamed field fails with its name instead of a null reference.
            throw new MissingFieldException(field);
        }

        private T Get<T>(string field) => Get<T>(editor, field);

        /// <summary>
        /// Finds the handler by name and by the exact type of the event args, such as OnKeyPress
        /// with KeyPressEventArgs, then invokes it.
        /// </summary>
        private static void Raise(object control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        private static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

        private static DataGridView View(Control grid) => Get<DataGridView>(grid, "dataGridView");

        private static void EditCell(Control grid, int row, string column, string text)
        {
            // Selecting the cell, typing into its editing text box and ending the edit commits the
            // value through the grid, as typing by hand would.
            DataGridView view = View(grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            view.BeginEdit(true);
            ((TextBox)view.EditingControl).Text = text;
            view.EndEdit();
        }

        /// <summary>The unsaved-changes or removal question of the editor's grey overlay.</summary>
        private ReplaceDeviceControl Question => Get<OpaqueCommand>("cmd").m_OpaqueLayer.replaceCtrl;

        /// <summary>
        /// Runs act, which opens a modal T, and inDialog on that dialog; message boxes opened
        /// meanwhile are closed and their texts returned. A Mono timer does not tick inside its own
        /// handler, so the boxes opened by inDialog are closed by an inner closer.
        /// </summary>
        private static List<string> Drive<T>(Action act, Action<T> inDialog) where T : Form
        {
            // texts gathers the message boxes closed by both closers, and error carries an
            // exception from inDialog out of the timer callback.
            var texts = new List<string>();
            Exception error = null;
            bool started = false;
            using (var closer = new DialogCloser(form =>
            {
                // The outer closer calls this for every modal form on each tick. Other forms
                // return false and are closed. Once started, T returns true so it is left alone.
                if (!(form is T) || started)
                    return form is T;
                started = true;
                // inDialog runs inside the outer closer's tick, where that timer cannot tick
                // again. This inner closer handles boxes opened meanwhile and leaves T open for
                // inDialog.
                using (var inner = new DialogCloser(f => f is T))
                {
                    try { inDialog((T)form); }
                    catch (Exception e) { error = e; }
                    // A dialog still open after inDialog is closed so that act can return.
                    if (form.Visible)
                        form.Close();
                    texts.AddRange(inner.Texts);
                }
                return true;
            }))
            {
                // act returns only when the modal dialog it opens has closed.
                act();
                texts.AddRange(closer.Texts);
            }
            // The dialog's exception is thrown here, on the test thread, wrapped with its origin.
            if (error != null)
                throw new Exception("in the dialog", error);
            // Fails when act never opened a T, since inDialog would then silently not run.
            Assert.True(started, typeof(T).Name + " was not opened");
            return texts;
        }

        /// <summary>
        /// Runs act with every modal box closed as it appears, and returns the texts they showed.
        /// </summary>
        private List<string> Warnings(Action act)
        {
            using (var closer = new DialogCloser())
            {
                act();
                return closer.Texts;
            }
        }

        [Fact]
        public void OpenedDeviceShowsItsFunctionsModesCommandsAndSettings()
        {
            OpenSony();
            // The control type "UART/LAN" ticks the serial and Ethernet functions and no others.
            Assert.True(Get<CheckBox>("checkSerial").Checked && Get<CheckBox>("checkEthernet").Checked);
            Assert.False(Get<CheckBox>("checkIR").Checked || Get<CheckBox>("checkDO").Checked || Get<CheckBox>("checkRelay").Checked);
            // Opening a device starts on the serial page, index 0.
            Assert.Equal(0, editor.index);
            // Save As is offered only when an existing device is open.
            Assert.True(Get<Button>("btnSaveAs").Visible);
            SerialControl serial = Get<SerialControl>("serialControl"), lan = Get<SerialControl>("ethernetControl");
            // Modes are taken by position from "HEX;;": serial is HEX, and LAN falls back to ASCII
            // for its empty entry.
            Assert.Equal("HEX", serial.GetMode());
            Assert.Equal("ASCII", lan.GetMode());
            Assert.Equal(new object[] { "Power On", "50574F4E0D" }, new[] { View(serial).Rows[0].Cells["action_name"].Value, View(serial).Rows[0].Cells["action_cmd"].Value });
            Assert.Equal("Power Off", View(lan).Rows[0].Cells["action_name"].Value);
            // The LAN row is stored as hex and shown as text because its mode is ASCII. Only the
            // start is compared, so the display form of the trailing byte does not matter.
            Assert.StartsWith("POFF", View(lan).Rows[0].Cells["action_cmd"].Value.ToString());
            Assert.Equal("19200", Get<ComboBox>(editor.m_serialSettingsPanel, "comboBaud").Text);
            Assert.Equal("Sony Projector VPL-1", Get<Label>("labelTitle").Text);
        }

        [Fact]
        public void VersionRefusesOtherCharactersAndTheTitleFollowsTheBrand()
        {
            OpenSony();
            var refused = new KeyPressEventArgs('#');
            // The warning box is closed by Warnings. Handled set to true is what keeps the
            // character out of the box.
            List<string> texts = Warnings(() => Raise(Get<TextBox>("textVersion"), "OnKeyPress", refused));
            Assert.True(refused.Handled);
            Assert.Contains(texts, t => t.Contains(lang.GetString(English_Mapping_Table.INVALID_CHAR_WARNING)));
            var accepted = new KeyPressEventArgs('2');
            Raise(Get<TextBox>("textVersion"), "OnKeyPress", accepted);
            Assert.False(accepted.Handled);

            Get<ComboBox>("comboBrand").Text = "Sony Pro";
            // The title changes when the brand box loses focus, not while typing.
            Raise(Get<ComboBox>("comboBrand"), "OnLeave", EventArgs.Empty);
            Assert.Equal("Sony Pro Projector VPL-1", Get<Label>("labelTitle").Text);
            // SetTitle shortens by the label's width, so the label must grow with its text.
            Assert.True(Get<Label>("labelTitle").Width >= Get<Label>("labelTitle").PreferredWidth);
        }

        [Fact]
        public void FunctionWithRowsIsRemovedOnlyAfterTheQuestionAndTabsSwitch()
        {
            OpenSony();
            CheckBox checkDO = Get<CheckBox>("checkDO");
            // The DO function has no rows yet, so ticking it asks nothing.
            Click(checkDO);
            Assert.True(checkDO.Checked);
            Click(Get<Label>("labelDO"));
            // The DO page has index 2.
            Assert.Equal(2, editor.index);
            RelayControl grid = Get<RelayControl>("DOControl");
            Click(Get<Label>(grid, "labelAdd"));
            Assert.Equal(1, View(grid).RowCount);

            // Unticking a function that has rows shows the removal question on the grey overlay,
            // and nothing changes until it is answered.
            Click(checkDO);
            Assert.Contains(lang.GetString(English_Mapping_Table.REMOVE_DO_FUNCTION_WARING), DialogCloser.AllTexts(Question));
            Click(Get<Label>(Question, "labelCan"));
            Assert.True(checkDO.Checked);
            Assert.Equal(1, View(grid).RowCount);
            Click(checkDO);
            // Only Yes clears the function's rows and unticks it.
            Click(Get<Label>(Question, "labelYes"));
            Assert.False(checkDO.Checked);
            Assert.Equal(0, View(grid).RowCount);

            Click(Get<Label>("labelEthernet"));
            // The Ethernet page has index 4.
            Assert.Equal(4, editor.index);
        }

        [Fact]
        public void NewDeviceIsSavedIntoTheLibraryTablesWithoutLeavingABackup()
        {
            // true opens an empty editor for a new device, with empty mode and protocol.
            editor.InitPage(true, null, null, null, null, null, null, "", 0, 0, 0, "", ""); // MainForm.ShowControl(0)
            Application.DoEvents();
            Assert.False(Get<Button>("btnSaveAs").Visible);
            Get<ComboBox>("comboBrand").Text = "Acme";
            Get<TextBox>("textModel").Text = "P1";
            Get<TextBox>("textVersion").Text = "V1.0";
            Click(Get<CheckBox>("checkSerial"));
            SerialControl serial = Get<SerialControl>("serialControl");
            Click(Get<Label>(serial, "labelAdd"));
            EditCell(serial, 0, "action_name", "Power On");
            // The typed escape for the final byte is turned into that byte, and the saved command
            // is the hex text of every byte.
            EditCell(serial, 0, "action_cmd", "PWR ON\\x0D");
            Get<Button>("btnSave").PerformClick();

            // Query returns every value as text; the first three are the ids the save chose.
            object[] model = Query("select mfr_id, dev_type_id, model_id, ctrlTyp, source from T_Model_Info where model_name = 'P1'").Single();
            Assert.Equal(new object[] { "UART", "V1.0" }, model.Skip(3));
            // The key of the new device at version number 1.
            string key = string.Join("_", model.Take(3)) + "_1";
            Assert.Equal(new object[] { "Power On", "505752204F4E0D" }, Query("select action_name, action_cmd from T_UARTAction where action_index = '" + key + "_08'").Single());
            Assert.StartsWith("cfg=8,", (string)Query("select devCfg from T_DevCfg where cfgIndex = '" + key + "_08'").Single()[0]);
            // A successful save leaves no backup file behind.
            Assert.Empty(Directory.GetFiles(folder, "bk-*"));
            Assert.Equal(key, MainForm.sendmsg); // sent to a host window at quit
            // After the save the editor asks once for page 4.
            Assert.Equal(new[] { 4 }, pages);
        }

        [Fact]
        public void SaveAsUnderAnotherVersionKeepsTheOriginal()
        {
            OpenSony();
            // Only the version text changes; Save As stores the device under the next version
            // number.
            Get<TextBox>("textVersion").Text = "V2.0";
            Get<Button>("btnSaveAs").PerformClick();
            Assert.Equal(new object[] { "V1.0", "V2.0" }, Query("select source from T_Model_Info where model_name = 'VPL-1' order by version").Select(r => r[0]));
            // The original UART rows stay at version 1, and a copy is added under the version 2
            // key.
            Assert.Equal(new object[] { SonyKey + "_08", "12_3_45_2_08" }, Query("select action_index from T_UARTAction order by action_index").Select(r => r[0]));
            // Both settings rows, serial and LAN, are copied to the new version.
            Assert.Equal(2, Query("select * from T_DevCfg where cfgIndex like '12_3_45_2_%'").Count);
            Assert.Equal(new[] { 4 }, pages);
        }

        [Fact]
        public void CancelLeavesAtOnceUnlessSomethingChanged()
        {
            OpenSony();
            // With nothing changed, Cancel leaves at once for the library page.
            Click(Get<Button>("btnCancel"));
            Assert.Equal(new[] { (int)MainForm.ControlIndex.MyData }, pages);

            OpenSony();
            // AppendText changes the text as typing would, so it counts as an unsaved change.
            Get<TextBox>("textModel").AppendText("X"); // typed at the end
            Click(Get<Button>("btnCancel"));
            // No page is shown while the unsaved-changes question waits.
            Assert.Single(pages);
            Assert.Contains(lang.GetString(English_Mapping_Table.SETTING_NOT_SAVED_PROMPT), DialogCloser.AllTexts(Question));
            Click(Get<Label>(Question, "labelYes"));
            // The first and second Cancel both led to page 3, the same index that MyData gave
            // above.
            Assert.Equal(new[] { 3, 3 }, pages);
            // Answering Yes leaves without saving, so the model row is still the only one.
            Assert.Single(Query("select * from T_Model_Info where model_name = 'VPL-1'"));
        }

        [Fact]
        public void LeftPanelHidesAndShowsAgain()
        {
            OpenSony();
            Panel left = Get<Panel>("leftPanel");
            Button show = Get<Button>("btnShow");
            // The button toggles the left panel on each click.
            show.PerformClick();
            Assert.False(left.Visible);
            show.PerformClick();
            Assert.True(left.Visible);
        }

        [Fact]
        public void SerialPanelAndAdvancedIntervalReachTheSavedSettings()
        {
            OpenSony();
            SerialSettingsPanel panel = editor.m_serialSettingsPanel;
            // The panel's bottom, where its buttons sit, must lie inside the visible settings
            // area.
            Assert.True(panel.Bottom <= Get<Panel>("settingsPanel").ClientSize.Height, "the panel's buttons are cut off");
            ComboBox baud = Get<ComboBox>(panel, "comboBaud");
            baud.SelectedItem = "38400";
            // Setting SelectedItem alone raises no committed-selection event, so the handler is
            // called directly.
            Raise(baud, "OnSelectionChangeCommitted", EventArgs.Empty);
            bool stayedOpen = false;
            List<string> texts = Drive<SerialAdvanced>(() => Get<Button>(panel, "btnAdv").PerformClick(), dialog =>
            {
                TextBox interval = Get<TextBox>(dialog, "txtInterval");
                // 0.5 is below the dialog's allowed range, so Save shows a warning and the dialog
                // stays open.
                interval.Text = "0.5";
                Get<Button>(dialog, "btnSave").PerformClick();
                stayedOpen = dialog.Visible;
                // 5 seconds is accepted and saved as 5000 milliseconds in KAInterval.
                interval.Text = "5";
                Get<Button>(dialog, "btnSave").PerformClick();
            });
            Assert.True(stayedOpen);
            Assert.Contains(texts, t => t.Contains(lang.GetString(English_Mapping_Table.INTERVAL_1_60)));
            // Settings changed in the panel and the dialog reach the library only through the
            // editor's save.
            Get<Button>("btnSave").PerformClick();
            string cfg = (string)Query("select devCfg from T_DevCfg where cfgIndex = '" + SonyKey + "_08'").Single()[0];
            Assert.Contains("KAInterval=5000,", cfg);
            Assert.Contains("BaudRate=38400,", cfg);
        }

        [Fact]
        public void HttpCommandIsSavedThroughItsDialogIntoTheRowsHttpJson()
        {
            OpenAcme();
            SerialControl lan = Get<SerialControl>("ethernetControl");
            Click(Get<Label>(lan, "labelAdd"));
            DataGridView view = View(lan);
            // A click on the edit column of row 0 opens the HTTP dialog.
            var clickEdit = new DataGridViewCellEventArgs(view.Columns["editHTTPCmd"].Index, 0);
            bool refused = false;
            List<string> texts = Drive<HTTPConfig>(() => Raise(view, "OnCellClick", clickEdit), dialog =>
            {
                Get<TextBox>(dialog, "editUriName").Text = "Input";
                Get<TextBox>(dialog, "editUriCmd").Text = "/api/in?x=[1,2]";
                // A URI holding a drop-down is refused while the function name has no "*", and the
                // URI warning icon shows.
                Click(Get<Label>(dialog, "btnSave"));
                refused = dialog.Visible && Get<PictureBox>(dialog, "picWarningUri").Visible;
                Get<TextBox>(dialog, "editUriName").Text = "Input *";
                // Adding "*" to the name makes the same URI acceptable, and the dialog closes.
                Click(Get<Label>(dialog, "btnSave"));
            });
            Assert.True(refused);
            Assert.NotEmpty(texts);
            Get<Button>("btnSave").PerformClick();

            object[] row = Query("select action_cmd, action_param from T_LANAction where action_index = '" + AcmeKey + "_16'").Single();
            // The stored command is "$http" followed by JSON; Substring(5) skips that
            // five-character prefix.
            Assert.StartsWith("$http{", (string)row[0]);
            JObject http = JObject.Parse(((string)row[0]).Substring(5));
            Assert.Equal("Input *", (string)http["action_name"]["uri"]);
            // No method was chosen, so GET is stored.
            Assert.Equal("GET", (string)http["action_cmd"]["setting"]["method"]);
            // The text before the drop-down is stored as hex followed by "@", and the drop-down's
            // options go into action_param.
            Assert.Equal(Hex("/api/in?x=") + "@", (string)http["action_cmd"]["command"]["uri"]);
            Assert.Contains("[1,2]", (string)row[1]);

            // the unsaved-changes check before a save leaves the row's command as it was
            OpenAcme();
            // IsEdit compares the editor with the stored data; running it before a save must not
            // change the saved row.
            editor.IsEdit();
            Get<Button>("btnSave").PerformClick();
            Assert.Equal(row, Query("select action_cmd, action_param from T_LANAction where action_index = '" + AcmeKey + "_16'").Single());
        }

        [Fact]
        public void WebSocketRowIsSavedBeforeItsCommandIsEdited()
        {
            OpenAcme();
            ComboBox protocol = Get<ComboBox>(editor.m_ethernetPanel, "comboProtocol");
            // Setting SelectedItem does not raise the committed event, so the handler is called
            // directly below.
            protocol.SelectedItem = "WEBSOCKET";
            Raise(protocol, "OnSelectionChangeCommitted", EventArgs.Empty);
            Click(Get<Label>(Get<SerialControl>("ethernetControl"), "labelAdd"));
            Button advanced = Get<Button>(editor.m_ethernetPanel, "btnAdv");
            Drive<WebSocketAdvanced>(() => advanced.PerformClick(), dialog =>
            {
                Get<TextBox>(dialog, "txtUriPath").Text = "/ws";
                Get<TextBox>(dialog, "txtLoginCmd").Text = "user";
                Get<Button>(dialog, "btnSave").PerformClick();
            });
            // settings opened again and saved unchanged report no change
            editor.setCfgChanged(false);
            Drive<WebSocketAdvanced>(() => advanced.PerformClick(), dialog => Get<Button>(dialog, "btnSave").PerformClick());
            Assert.False(Get<bool>("bValueChanged"));
            Get<Button>("btnSave").PerformClick();

            // The new WebSocket row never had a command edited, and it is saved with an empty
            // command.
            Assert.Equal("", Query("select action_cmd from T_LANAction where action_index = '" + AcmeKey + "_16'").Single()[0]);
        }

        [Fact]
        public void PulseOutsideTheRangeIsRefusedAndAValidOneIsSavedInMilliseconds()
        {
            OpenAcme();
            Click(Get<Label>("labelRelay"));
            RelayControl relay = Get<RelayControl>("relayControl");
            // A new relay row defaults to "Open", in the grid and in the command box.
            Assert.Equal("Open", View(relay).Rows[0].Cells["cmd"].Value);
            Assert.Equal("Open", Get<ComboBox>(relay, "combox").Text);
            // Item 4 is the pulse command, which shows the pulse-time box.
            Get<ComboBox>(relay, "combox").SelectedIndex = 4;
            TextBox pulse = Get<TextBox>(relay, "textBoxPulse");
            Assert.True(pulse.Visible);
            pulse.Text = "0.05";
            List<string> texts = Warnings(() => Raise(pulse, "OnLeave", EventArgs.Empty));
            // 0.05 seconds is outside the allowed range, so a warning is shown and the row falls
            // back to "Pulse 1".
            Assert.Contains(texts, t => t.Contains(lang.GetString(English_Mapping_Table.RANGE_01_1800)));
            Assert.Equal("Pulse 1", View(relay).Rows[0].Cells["cmd"].Value);
            pulse.Text = "2.5";
            Raise(pulse, "OnLeave", EventArgs.Empty);
            Get<Button>("btnSave").PerformClick();
            // 2.5 seconds is stored as 2500 milliseconds in the relay command text.
            Assert.Equal("p -t 2500", Query("select action_cmd from T_RelayAction where action_index = '" + AcmeKey + "_02'").Single()[0]);
        }

        [Fact]
        public void RelayRowsAreFoundByTypingAndADuplicateGetsItsOwnSerialNumber()
        {
            // Every relay row of the file gets serial number 5 in its misc JSON.
            Query("update T_RelayAction set misc = '{\"actionInfo\":{\"serialNumber\":5}}'");
            OpenAcme();
            Click(Get<Label>("labelRelay"));
            RelayControl relay = Get<RelayControl>("relayControl");
            // Keys go straight to ProcessCmdKey. Shift+L adds "L", NumPad2 adds "2", and F1 and
            // Ctrl+C leave the filter text unchanged, giving "L2".
            foreach (Keys key in new[] { Keys.Shift | Keys.L, Keys.F1, Keys.Control | Keys.C, Keys.NumPad2 })
                relay.GetType().GetMethod("ProcessCmdKey", Any).Invoke(relay, new object[] { new Message(), key });
            Assert.Equal("L2", Get<string>(relay, "filterPress"));

            // The duplicate of row 0 is saved with serial number 6, one above the original's 5.
            relay.Duplicate(0);
            Get<Button>("btnSave").PerformClick();
            Assert.Equal(new[] { 5, 6 }, Query("select misc from T_RelayAction where action_index = '" + AcmeKey + "_02' order by action_name")
                .Select(row => (int)JObject.Parse((string)row[0])["actionInfo"]["serialNumber"]));
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            using (var main = new MainForm())
            using (var closer = new DialogCloser())
            {
                // The handler is private, so it is invoked by name with a null sender.
                main.GetType().GetMethod("MenuAbout_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                AssemblyName program = typeof(MainForm).Assembly.GetName();
                // The about box must show the program assembly's name and version.
                Assert.Contains(closer.Texts, t => t.Contains(program.Name) && t.Contains(program.Version.ToString()));
            }
        }

        [Fact]
        public void RightClickOnATestedRowOffersUntestAndTheSaveStoresIt()
        {
            // Marks every stored UART row as tested before the device is opened.
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, "update T_UARTAction set tested=1");
            OpenSony();
            SerialControl serial = Get<SerialControl>("serialControl");
            DataGridView view = View(serial);
            Rectangle cell = view.GetCellDisplayRectangle(1, 0, false);
            // A right click inside the first data row's cell in column 1.
            Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0));
            ContextMenuStrip untest = Get<ContextMenuStrip>(serial, "contextMenuStrip1");
            // On a tested row only the untest menu opens, not the ordinary row menu.
            Assert.True(untest.Visible);
            Assert.False(Get<ContextMenuStrip>(serial, "dataRowcontextMenuStrip").Visible);
            // The first item clears the tested mark, and the save below stores "0".
            untest.Items[0].PerformClick();
            untest.Close();
            Get<Button>("btnSave").PerformClick();
            Assert.Equal("0", Query("select tested from T_UARTAction").Single()[0]);
        }

        [Fact]
        public void UpdateKeepsTheStoredLanSettingsOfItsOwnRowOnly()
        {
            OpenSony();
            // Saving without changes keeps the LAN row's stored settings, unknown entries
            // included.
            Get<Button>("btnSave").PerformClick();
            string lanCfg = (string)Query("select devCfg from T_DevCfg where cfgIndex = '" + SonyKey + "_16'").Single()[0];
            Assert.StartsWith("cfg=16,Port=23,", lanCfg);
            Assert.Contains("Extra=1", lanCfg);
            // The serial settings must not end up in the LAN row.
            Assert.DoesNotContain("BaudRate", lanCfg);
            // The description passed in at opening is saved back unchanged.
            Assert.Equal("Sony projector", Query("select Dev_Des from T_DataSheet where action_index = '12_3_45'").Single()[0]);
        }

        [Fact]
        public void SaveRefusesMissingIdentityNoFunctionAndAskesBeforeReplacingAnExistingDevice()
        {
            editor.InitPage(true, null, null, null, null, null, null, "", 0, 0, 0, "", "");
            Application.DoEvents();
            Button save = Get<Button>("btnSave");
            Get<ComboBox>("comboBrand").Text = "Sony";
            // Required fields are checked in order: model name first, then version, then device
            // type. Each save attempt stops at the first missing one.
            Assert.Contains(Warnings(save.PerformClick), t => t.Contains(lang.GetString(English_Mapping_Table.MODEL_NAME_PROMPT)));
            Get<TextBox>("textModel").Text = "VPL-1";
            Assert.Contains(Warnings(save.PerformClick), t => t.Contains(lang.GetString(English_Mapping_Table.VERSION_PROMPT)));
            Get<TextBox>("textVersion").Text = "V1.0";
            Assert.Contains(Warnings(save.PerformClick), t => t.Contains(lang.GetString(English_Mapping_Table.SELECT_TYPE)));

            Get<ComboBox>("comboCategory").Text = "Projector";
            Click(Get<CheckBox>("checkDO"));
            // Maker, model and version match the stored projector device, so the save asks before
            // replacing it.
            save.PerformClick();
            Assert.True(Question.Visible);
            Click(Get<Label>(Question, "labelCan"));
            // Cancel on the question saves nothing and shows no page.
            Assert.Empty(pages);
            // The stored device keeps its control type.
            Assert.Equal("UART/LAN", Query("select ctrlTyp from T_Model_Info where model_name = 'VPL-1'").Single()[0]);
        }

        [Fact]
        public void RowAddedToAnEmptyDoGridIsNewAndGetsItsCommandBox()
        {
            OpenAcme();
            Click(Get<CheckBox>("checkDO"));
            Click(Get<Label>("labelDO"));
            RelayControl grid = Get<RelayControl>("DOControl");
            Click(Get<Label>(grid, "labelAdd"));
            DataGridView view = View(grid);
            // The first row added to an empty DO grid is marked NEW.
            Assert.Equal(SerialControl.COLUMN_STATE.NEW, view.Rows[0].Cells["Modified"].Value);
            // The new row's return_message cell gets a Tag object.
            Assert.NotNull(view.Rows[0].Cells["return_message"].Tag);
            ComboBox command = Get<ComboBox>(grid, "combox");
            Assert.True(command.Visible);
            // The command box is placed over the first row, just below the column headers.
            Assert.Equal(view.ColumnHeadersHeight, command.Top);
            // A move of the current cell that passes through no current cell (Mono's End key) is ignored.
            view.CurrentCell = null;
            Raise(view, "OnSelectionChanged", EventArgs.Empty);
            Assert.Null(view.CurrentCell);
        }

        /// <summary>
        /// Builds a model insert with the same 18 columns in the same order as the values it is
        /// given.
        /// </summary>
        private static string Model(string values) =>
            "INSERT INTO T_Model_Info(mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type) VALUES(" + values + ")";

        private static void ProgramField(string name, object value) =>
            typeof(AccessHelper).Assembly.GetType("Database_Generator.Program").GetField(name).SetValue(null, value);

        private static string Hex(string text) => string.Concat(text.Select(c => ((int)c).ToString("X2")));

        /// <summary>A library file from the shipped schema with its DB_Version marker row.</summary>
        private string Library(string name, string marker, params string[] statements)
        {
            string path = Path.Combine(folder, name);
            // Every file gets the shipped schema and the DB_Version marker row, built from the
            // marker pair with zeros and empty text elsewhere.
            var all = new[] { TestLibrary.Schema, Model("'Quatato',1,'DB_Version',99999999,'',3," + marker + ",0,0,0,0,0,0,'','','',''") };
            return TestLibrary.Create(path, all.Concat(statements));
        }

        /// <summary>Rows read straight from the own library file, every value as text.</summary>
        private List<object[]> Query(string sql) => TestLibrary.Query(my, sql);
    }
}
