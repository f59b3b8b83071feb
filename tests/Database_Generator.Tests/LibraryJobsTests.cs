/*
 * Drives the whole MainForm through library jobs: starting, opening, importing, duplicating,
 * deleting, exporting, renaming categories, replacing the vendor library, opening the help viewer
 * and quitting. It also runs the exe's update mode as a child process. LibraryJobsFixture builds
 * every library from Schema.sql plus generated inserts in a temporary folder and points Program's
 * static path fields at them. It runs a message loop on its own STA thread, which Ui invokes on.
 * Dialogs runs an action there and answers each dialog through Answer, steered by confirm,
 * nextFile and other. Results are checked both in the grids and by querying the library files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using static Database_Generator.Tests.LibraryJobsFixture;
using Dev = System.ValueTuple<string, int, string, int, string, int, string, System.ValueTuple<string>>;

namespace Database_Generator.Tests
{
    /// <summary>A MainForm on libraries made from Schema.sql, on a UI thread that serves the workers' Invoke calls.</summary>
    public sealed class LibraryJobsFixture : IDisposable
    {
        /// <summary>
        /// This is the tail of the version row's values: the interface list, then the version
        /// number. Own + 8 therefore makes a program-owned library of version 8, while vendor
        /// libraries put another value first.
        /// </summary>
        public const string Own = "'IO/RELAY/IR/UART',";
        /// <summary>
        /// Program is reached by reflection, and its static fields hold the library paths the form
        /// works on.
        /// </summary>
        public static readonly Type Program = typeof(MainForm).Assembly.GetType("Database_Generator.Program");
        /// <summary>
        /// A fresh folder is made for each run, and Dispose deletes it with everything inside.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "library-jobs-" + Guid.NewGuid().ToString("N"));
        public readonly string Vendor, My;
        public static readonly string Template = Application.StartupPath + "/temp";
        /// <summary>
        /// The template is made only if none existed before, so Dispose deletes only a template
        /// this fixture made.
        /// </summary>
        private readonly bool madeTemplate = !File.Exists(Template); // export copies this template
        /// <summary>
        /// Holds Program's field values from before the fixture changed them. Dispose restores
        /// them, and tests also read them.
        /// </summary>
        public readonly Dictionary<string, object> Saved = new Dictionary<string, object>();
        private Control ui;
        /// <summary>
        /// Written by the ThreadException handler on the UI thread, then read and cleared by the
        /// next Ui call.
        /// </summary>
        private Exception failure;
        private readonly ThreadExceptionEventHandler caught;
        /// <summary>
        /// Created lazily by Form, which recreates it when a test has closed the window.
        /// </summary>
        private MainForm form;

        // brand, mfr id, category, category id, model, model id, ctrlTyp, description
        public static readonly Dev[] VendorDevices = new Dev[]
        {
            ("Sony", 12, "Projector", 3, "VPL-1", 45, "UART", "laser projector"), ("Sony", 12, "Projector", 3, "VPL-2", 50, "IR/UART", "lcd"),
            ("Panasonic", 16, "Display", 2, "TH-55", 51, "IR", "flat panel"), ("Extron", 17, "Screen Lift", 22, "R-1", 52, "RELAY", ""),
            ("Crestron", 18, "Curtain", 21, "DO-1", 53, "IO", ""), ("Biamp", 19, "Audio Processor", 15, "DSP-1", 54, "LAN", ""),
            ("Quatato", 1, "Control Box", 7, "CB-1", 5, "IR/UART/IO/RELAY", ""),
        }.Concat(Enumerable.Range(0, 4).SelectMany(i => new[] { ("Acme", 30, "Projector", 3, "Dup" + i, 100 + i, "UART", ""), ("Acme", 30, "Projector", 3, "New" + i, 200 + i, "UART", "") })).ToArray();

        /// <summary>
        /// The vendor list's Dup0..3 (ids 100..103) and New0..3 (200..203) are UART. Here Dup0..3
        /// reuse those keys with IR instead. Cam-1..3 (300..302) and Exp-1..3 (310..312) each have
        /// one interface mix, and Ren-1 has a category id from the program's own numbering. Each
        /// entry is an eight-field tuple, which ValueTuple stores with its eighth item in a nested
        /// one-item tuple.
        /// </summary>
        public static readonly Dev[] MyDevices = new[] { "UART", "IR", "RELAY" }.Select((c, i) => ("Cam", 40, "Camera", 18, "Cam-" + (i + 1), 300 + i, c, ""))
            .Concat(new[] { "IR", "UART", "IR/LAN" }.Select((c, i) => ("Expo", 41, "Tuner", 27, "Exp-" + (i + 1), 310 + i, c, "")))
            .Concat(Enumerable.Range(0, 4).Select(i => ("Acme", 30, "Projector", 3, "Dup" + i, 100 + i, "IR", ""))).Append(("Ren", 42, "Recorder", 2000000002, "Ren-1", 320, "IO", "")).ToArray();

        /// <summary>
        /// Builds the vendor and own libraries and makes the export template if it is absent. It
        /// then swaps Program's path fields to files in Folder, starts the UI thread and waits
        /// until its control exists.
        /// </summary>
        public LibraryJobsFixture()
        {
            Directory.CreateDirectory(Folder);
            Vendor = Library("Quatato.vkd", "'QUATATO',8", VendorDevices);
            My = Library("MyLib.vkd", Own + 8, MyDevices);
            if (madeTemplate)
                File.Copy(Library("template.vkd", Own + 8), Template);
            // Each Program field is saved before it is set. The other library paths point into
            // Folder, and handle null means no host window started the program.
            foreach (var (field, value) in new[] { ("quatatoLibrary", Vendor), ("myLibrary", My), ("library", Path.Combine(Folder, "Other1.vkd")), ("temp", Path.Combine(Folder, "temp.vkd")),
                ("myLibraryTemp", Path.Combine(Folder, "MyLibTemp.vkd")), ("backUp", Path.Combine(Folder, "backup-")), ("handle", null), ("_library", Folder + "/") })
            {
                Saved[field] = Program.GetField(field).GetValue(null);
                Set(field, value);
            }
            GlobalHelper.IsShowAddDeviceForm = false;
            var ready = new ManualResetEventSlim();
            // an event handler's exception is thrown again by the next Ui call
            Application.ThreadException += caught = (s, e) => failure = e.Exception;
            // left running: Application.ExitThread would end the next modal dialog on any thread
            var thread = new Thread(() => { (ui = new Control()).CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            // WinForms windows and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }

        public static void Set(string field, object value) => Program.GetField(field).SetValue(null, value);

        public T Ui<T>(Func<T> f)
        {
            // Invoke blocks until f has run on the UI thread, and an exception thrown by f itself
            // comes out of Invoke.
            var result = (T)ui.Invoke(f);
            // An exception from an event handler reaches Application.ThreadException rather than
            // Invoke. It is picked up here and thrown again, wrapped.
            Exception error = failure;
            failure = null;
            return error == null ? result : throw new Exception("UI thread", error);
        }

        public void Ui(Action a) => Ui(() => { a(); return 0; });

        /// <summary>The main window, started as Program.Main starts it, past its splash.</summary>
        public MainForm Form
        {
            get
            {
                // IsDisposed covers the case where a previous test closed the window.
                if (form == null || form.IsDisposed)
                {
                    Ui(() =>
                    {
                        // As in Program.Main, the layout tables are filled through the static
                        // get...FormUI methods before MainForm is built. The tables are emptied
                        // first so each fill starts from nothing.
                        foreach (MethodInfo fill in ClearLayouts().GetMethods().Where(m => m.IsStatic && m.Name.StartsWith("get") && m.Name.EndsWith("FormUI")))
                            fill.Invoke(null, null);
                        (form = new MainForm()).Show();
                    });
                    // The window opens on a splash and reaches My Library later, so this waits for
                    // that page.
                    Until(() => form.PageID == "MyData Page");
                }
                return form;
            }
        }

        public static Type ClearLayouts()
        {
            Type layout = Program.Assembly.GetType("Database_Generator.Form_property");
            // Every static Dictionary field of Form_property is emptied. The type is returned so
            // the caller can find the fill methods.
            foreach (FieldInfo table in layout.GetFields().Where(f => f.FieldType.Name.StartsWith("Dictionary")))
                ((System.Collections.IDictionary)table.GetValue(null)).Clear();
            return layout;
        }

        public void Until(Func<bool> done)
        {
            var start = DateTime.Now;
            // done runs on the UI thread each round, with polls every 20 ms. The test fails after
            // 20 seconds.
            while (!Ui(done))
            {
                Assert.True((DateTime.Now - start).TotalSeconds < 20, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Writes a library file from Schema.sql plus inserts. A non-null marker adds the version
        /// row with dev_type_id 99999999. Each device gets a model row, a data sheet and, for each
        /// interface in ctrlTyp, a config and one Power On action. Keys are mfr_category_model, so
        /// the own Dup0 (IR) becomes 30_3_100 with action index 30_3_100_1_04. Extra statements run
        /// last.
        /// </summary>
        public string Library(string name, string marker, IEnumerable<Dev> devices = null, params string[] statements)
        {
            string path = Path.Combine(Folder, name);
            var all = new List<string> { TestLibrary.Schema };
            if (marker != null)
                all.Add("INSERT INTO T_Model_Info VALUES('Quatato',1,'DB_Version',99999999,'',3," + marker + ",0,0,0,0,0,0,'','','','')");
            // The two-digit prefix of each entry is the interface code appended to action and
            // config indexes. The rest, from Substring(2), is the table name.
            var tables = new Dictionary<string, string> { { "IO", "01T_IOAction" }, { "RELAY", "02T_RelayAction" }, { "IR", "04T_IRAction" }, { "UART", "08T_UARTAction" }, { "LAN", "16T_LANAction" } };
            foreach (var (brand, mfr, category, cat, model, id, ctrl, des) in devices ?? new Dev[0])
            {
                string key = mfr + "_" + cat + "_" + id;
                all.Add($"INSERT INTO T_Model_Info VALUES('{brand}',{mfr},'{category}',{cat},'{model}',{id},'{ctrl}',1,0,0,0,0,0,0,'V1.0','20240101-000000','ASCII;ASCII;','')");
                all.Add($"INSERT INTO T_DataSheet VALUES(NULL,'{key}',1,'V1.0','{des}','',1)");
                foreach (string table in ctrl.Split('/').Select(t => tables[t]))
                {
                    // The doubled braces put a literal {} into the SQL.
                    all.Add($"INSERT INTO T_DevCfg VALUES('{key}_1_{table.Substring(0, 2)}','cfg=8,Interval=0','{{}}')");
                    all.Add($"INSERT INTO {table.Substring(2)}(action_index,action_id,action_name,action_cmd,misc) VALUES('{key}_1_{table.Substring(0, 2)}',12,'Power On','50574F4E0D','')");
                }
            }
            return TestLibrary.Create(path, all.Concat(statements));
        }

        public void Dispose()
        {
            Ui(() =>
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ShowControl(3);
                    form.Close();
                }
            });
            Application.ThreadException -= caught;
            // Program's fields get back their values from before the fixture. Then the template,
            // if made here, and the folder are removed.
            foreach (var field in Saved)
                Set(field.Key, field.Value);
            GlobalHelper.IsShowAddDeviceForm = true;
            if (madeTemplate)
                File.Delete(Template);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The start is checked on the window's first start; only the last test closes it.</summary>
    public class StartFirstQuitLast : ITestCaseOrderer
    {
        /// <summary>
        /// OrderBy is stable, so tests whose names start with neither Start nor Quit keep xUnit's
        /// order among themselves.
        /// </summary>
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase =>
            cases.OrderBy(c => c.TestMethod.Method.Name.StartsWith("Start") ? 0 : c.TestMethod.Method.Name.StartsWith("Quit") ? 2 : 1);
    }

    [TestCaseOrderer("Database_Generator.Tests.StartFirstQuitLast", "Database_Generator.Tests")]
    public class LibraryJobsTests : IClassFixture<LibraryJobsFixture>
    {
        private readonly LibraryJobsFixture fx;
        private string nextFile;
        private bool confirm = true;
        private Func<Form, bool> other = form => false;
        private readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>
        /// xUnit makes a new instance for every test but shares the fixture. Reading Form here
        /// reopens the window if the previous test closed it.
        /// </summary>
        public LibraryJobsTests(LibraryJobsFixture fixture)
        {
            fx = fixture;
            Assert.NotNull(fx.Form);
        }

        /// <summary>
        /// These flags let reflection reach private and protected members of the form and its
        /// controls.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The member is looked up on the object's runtime type, so MainForm's handlers can be
        /// called by name.
        /// </summary>
        private static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

        private static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);

        /// <summary>
        /// Calls the protected OnClick, which raises Click without mouse input.
        /// </summary>
        private static void Click(Control control) => Call(control, "OnClick", EventArgs.Empty);

        /// <summary>
        /// Searches all descendants and takes the first match; with no match, indexing [0] throws.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        private void Tap(Control page, string name) => fx.Ui(() => Click(Find<Control>(page, name)));

        private string Press(Control page, string name) => Dialogs(() => Click(Find<Control>(page, name)));

        private ImportDeviceControl Page(string name) => Get<ImportDeviceControl>(fx.Form, name);

        /// <summary>
        /// Switches the page, then clears the search text and picks the All tab. Each test thus
        /// starts from the full list, whatever the previous test left.
        /// </summary>
        private ImportDeviceControl Show(int page, string name)
        {
            fx.Ui(() => fx.Form.ShowControl(page));
            var control = Page(name);
            Search(control, "");
            Tap(control, "labelAll");
            return control;
        }

        /// <summary>
        /// Returns the model names the grid shows after the search.
        /// </summary>
        private List<string> Search(ImportDeviceControl page, string text)
        {
            fx.Ui(() => Find<TextBox>(page, "textBox").Text = text);
            Tap(page, "btnSearch");
            return Column(page);
        }

        private static IEnumerable<DataGridViewRow> Rows(ImportDeviceControl page) => Find<DataGridView>(page, "dataGridView").Rows.Cast<DataGridViewRow>();

        private List<string> Column(ImportDeviceControl page, string column = "model_name") => fx.Ui(() => Rows(page).Select(r => r.Cells[column].Value.ToString()).ToList());

        /// <summary>Ticks the models, imports them, answers the duplicate question with the
        /// given button and waits for My Library.</summary>
        private void ImportAnswering(ImportDeviceControl page, string answer, params string[] models)
        {
            Tick(page, models);
            Tap(page, "btnImport");
            // The duplicate question is the replace control on the page's opaque layer. Its answer
            // label shows only after the import has found a duplicate, hence the wait.
            var question = page.cmd.m_OpaqueLayer.replaceCtrl;
            fx.Until(() => Find<Label>(question, answer).Visible);
            Tap(question, answer);
            // The import counts as finished when the form is back on My Library and isFristAdd is
            // set.
            fx.Until(() => fx.Form.PageID == "MyData Page" && ImportDeviceControl.isFristAdd);
        }

        /// <summary>
        /// Column 0 is the tick box. Every row not named is unticked, so Tick(page) with no models
        /// clears all ticks.
        /// </summary>
        private void Tick(ImportDeviceControl page, params string[] models) =>
            fx.Ui(() => Rows(page).ToList().ForEach(r => r.Cells[0].Value = models.Contains((string)r.Cells["model_name"].Value)));

        /// <summary>
        /// Setting CurrentCell on column 1 of the model's row makes that device the current one for
        /// the menu handlers that follow.
        /// </summary>
        private void Select(ImportDeviceControl page, string model) =>
            fx.Ui(() => { Rows(page).First().DataGridView.CurrentCell = Rows(page).First(r => r.Cells["model_name"].Value.Equals(model)).Cells[1]; });

        /// <summary>Runs an action on the UI thread, answering its dialogs (see Answer); returns their texts.</summary>
        private string Dialogs(Action action) => fx.Ui(() =>
        {
            // This runs inside the Ui call, so dialogs are shown and answered on the UI thread,
            // and an exception from the action still passes through Ui.
            using (var closer = new DialogCloser(Answer))
            {
                action();
                return closer.All;
            }
        });

        /// <summary>
        /// Yields every descendant of root, depth first, without root itself.
        /// </summary>
        private static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>File dialogs get nextFile, OK/Cancel boxes confirm, a waiting box closes itself, message boxes OK.</summary>
        private bool Answer(Form form)
        {
            // A waiting box is left to close itself. The answered set keeps a form from being
            // handled twice when it is reported again, and the other hook takes forms a test fills
            // itself.
            if (form is WaitingControl || !answered.Add(form) || other(form))
                return true;
            if (form is MessageControl)
            {
                // confirm picks between the confirm and cancel labels of the program's own message
                // box.
                Click(Find<Label>(form, confirm ? "lblConfirm" : "lblCancel"));
                return true;
            }
            // A Save or Open button marks a file dialog, and OK marks a plain message box. The
            // first such button in control order is used.
            Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK");
            // The file-name box is the plain ComboBox whose text is not the type filter, and it
            // receives nextFile before the click.
            if (button != null && button.Text != "OK")
                All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text != "vkd file").Text = nextFile;
            // clicked from the message loop, so that a box the click opens is answered in turn
            button?.BeginInvoke(new Action(button.PerformClick));
            return button != null;
        }

        /// <summary>Rows read from the file, values joined by ':'.</summary>
        private static List<string> Query(string path, string sql) => TestLibrary.Query(path, sql).Select(row => string.Join(":", row)).ToList();

        /// <summary>
        /// Excluding dev_type_id 99999999 leaves out the version row. Passing dev_type_id =
        /// 99999999 with column version reads the library's version instead.
        /// </summary>
        private List<string> Models(string path, string where = "dev_type_id <> 99999999", string column = "model_name") =>
            Query(path, $"select {column} from T_Model_Info where {where} order by model_name");

        [Fact]
        public void StartShowsMyLibraryOrRefusesMissingAndMismatchedLibraries()
        {
            // after the splash: My Library, translated, without the version row; no recent library (runs first)
            var my = Page("myLibraryControl");
            Assert.Equal(Models(fx.My), Column(my).OrderBy(m => m).ToList());
            Assert.Equal("All", fx.Ui(() => Find<Label>(my, "labelAll").Text));
            // The recent-library menu items other1 to other3 stay hidden while no other library
            // has been opened.
            Assert.All(new[] { "1", "2", "3" }, n => Assert.False(fx.Ui(() => Get<ToolStripMenuItem>(fx.Form, $"other{n}ToolStripMenuItem").Available)));

            // Program.Main stops with a warning (then its handlers are taken off and the libraries reopened)
            var cases = new[] { (fx.Vendor, Path.Combine(fx.Folder, "none.vkd"), "none.vkd\r\nThe library cannot be found."),
                (fx.Vendor, fx.Library("MyLib9.vkd", Own + 9), "upgrade the software"), (fx.Library("Quatato6.vkd", "'QUATATO',6"), fx.My, "Database version conflict") };
            // Three stops: an own library path with no file, an own library of version 9, and a
            // vendor library of version 6. Each must give its warning in a dialog.
            foreach (var (vendor, own, warning) in cases)
            {
                Set("quatatoLibrary", vendor);
                Set("myLibrary", own);
                Assert.Contains(warning, Dialogs(() =>
                {
                    ClearLayouts();
                    // Main runs on the UI thread inside Dialogs, so its warning box is answered
                    // and its text collected. The layouts are cleared first, as Form does.
                    Program.GetMethod("Main", Any).Invoke(null, new object[] { new string[0] });
                    // A delegate built from the same static method equals the one Main added, so
                    // this removes it and keeps it out of later tests.
                    Application.ThreadException -= (ThreadExceptionEventHandler)Program.GetMethod("Application_ThreadException", Any).CreateDelegate(typeof(ThreadExceptionEventHandler));
                }));
            }
            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Program.GetMethod("CurrentDomain_UnhandledException", Any).CreateDelegate(typeof(UnhandledExceptionEventHandler));
            Set("quatatoLibrary", fx.Vendor);
            Set("myLibrary", fx.My);
            GlobalHelper.IsShowAddDeviceForm = false;
            Assert.True(AccessHelper.OpenQuatato(fx.Vendor) && AccessHelper.OpenMy(fx.My));
        }

        /// <summary>The exe in update mode; the Windows stand-in finds the libraries under HOME, prints the reply on stderr.</summary>
        private Process Update(string name, string vendorMarker, string libMarker, params string[] statements)
        {
            // Builds a HOME holding the vendor library under Program Files, the own library under
            // Documents and a user library in a folder whose name has a space. Each holds Cam-1
            // and Cam-2, and only the user library gets the extra statements. Files are made in
            // Folder and then moved into place.
            string home = Path.Combine(fx.Folder, name);
            foreach (var (dir, file, marker) in new[] { ("Program Files/QUATATO/VK6000/Configurator/Library", "Quatato.vkd", vendorMarker),
                ("Documents/QUATATO/VK6000/Configurator/My Library", "MyLib.vkd", Own + 8), ("User Libs", "UserLib.vkd", libMarker) })
            {
                Directory.CreateDirectory(Path.Combine(home, dir));
                File.Move(fx.Library(name + file, marker, MyDevices.Take(2), file == "UserLib.vkd" ? statements : new string[0]), Path.Combine(home, dir, file));
            }
            return Run(home);
        }

        private static Process Run(string home)
        {
            // The user library path is passed with its spaces as commas, followed by the hwnd 1A2B
            // and the update keyword. MONO_IOMAP=all lets Mono resolve paths regardless of case
            // and separator.
            var start = new ProcessStartInfo("mono", $"\"{typeof(MainForm).Assembly.Location}\" \"{home.Replace(' ', ',')}/User,Libs/UserLib.vkd\" 1A2B update")
            { UseShellExecute = false, RedirectStandardError = true };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        /// <summary>
        /// The reply line written to standard error is the whole observable result of a run.
        /// </summary>
        private static string Reply(Process process) => process.StandardError.ReadToEnd().Trim();

        [Fact]
        public void UpdateModeConvertsTheLibraryAndRepliesToTheCallingWindow()
        {
            // A version 7 user library, beside current vendor and own libraries, gets code 3 and
            // is converted to version 8. A single file matching 20*.vkd appears beside the own
            // library.
            Assert.Equal("WM_COPYDATA hwnd=0x1A2B dwData=3 text=finish", Reply(Update("update", "'QUATATO',8", Own + 7)));
            Assert.Equal(new[] { "8" }, Models(Path.Combine(fx.Folder, "update/User Libs/UserLib.vkd"), "dev_type_id = 99999999", "version"));
            Assert.Single(Directory.GetFiles(Path.Combine(fx.Folder, "update/Documents/QUATATO/VK6000/Configurator/My Library"), "20*.vkd"));
            // A second run on the same HOME, with the user library now at version 8, gets code 6.
            Assert.EndsWith("dwData=6 text=finish", Reply(Run(Path.Combine(fx.Folder, "update"))));
        }

        [Fact]
        public void UpdateModeRepliesWhyItStopsOrFails()
        {
            // 2 interrupted (a library too new), 5 vendor library older than 7, 4 conversion failed
            var runs = new[] { (Update("u2", "'QUATATO',9", Own + 7), 2), (Update("u2b", "'QUATATO',8", Own + 9), 2), (Update("u5", "'QUATATO',6", Own + 7), 5),
                (Update("u4", "'QUATATO',8", Own + 3, "ALTER TABLE T_IOAction RENAME COLUMN return_message TO RETURN_MESSAGE"), 4) };
            // All four children are started while the array is built, before any reply is read, so
            // the runs overlap.
            Assert.All(runs, run => Assert.Equal($"WM_COPYDATA hwnd=0x1A2B dwData={run.Item2} text=finish", Reply(run.Item1)));
        }

        [Fact]
        public void VendorLibraryFiltersByInterfaceSortsByColumnAndReturnsToMyLibrary()
        {
            var vendor = Show(1, "quatatoLibraryControl");
            Assert.Equal("Quatato Page", fx.Form.PageID);
            // no control boxes (category 7); a tab lists the devices having its interface; no "library is empty" hint
            Assert.False(fx.Ui(() => Find<Label>(vendor, "labelString1").Visible));
            // Each tab lists the vendor devices outside category 7 whose ctrlTyp, split at '/',
            // holds the tab's code. All has the empty code and lists every one of them.
            foreach (var (tab, code) in new[] { ("labelAll", ""), ("labelRs232", "UART"), ("labelIR", "IR"), ("labelDO", "IO"), ("labelRelay", "RELAY"), ("labelLan", "LAN"), ("labelAll", "") })
            {
                Tap(vendor, tab);
                Assert.Equal(VendorDevices.Where(d => d.Item4 != 7 && (d.Item7.Split('/').Contains(code) || code == "")).Select(d => d.Item5).OrderBy(m => m), Column(vendor).OrderBy(m => m));
            }
            // a column's first click sorts descending, the next ascending
            Func<IEnumerable<string>, IEnumerable<string>> down = s => s.OrderByDescending(x => x, StringComparer.CurrentCultureIgnoreCase);
            // After the All tab is picked, the maker column is already in descending order,
            // ignoring case.
            Assert.Equal(down(Column(vendor, "mfr_name")), Column(vendor, "mfr_name"));
            foreach (var (header, column) in new[] { ("labelModel", "model_name"), ("labelCategories", "dev_type_name"), ("labelType", "ctrlTyp") })
            {
                Tap(vendor, header);
                Assert.Equal(down(Column(vendor, column)), Column(vendor, column));
                Tap(vendor, header);
                Assert.Equal(down(Column(vendor, column)).Reverse(), Column(vendor, column));
            }
            Tap(vendor, "btnCancel");
            Assert.Equal("MyData Page", fx.Form.PageID);
        }

        [Fact]
        public void SearchFindsEveryWordInNamesOrInTheDescriptionWithinTheTab()
        {
            var vendor = Show(1, "quatatoLibraryControl");
            // Each word must be found in the maker, the model or the description, ignoring case.
            // So sony vpl finds both VPL models, LASER and panel find only the devices with those
            // words in their descriptions, and an unknown word empties the list.
            Func<string, List<string>> search = text => Search(vendor, text).OrderBy(m => m).ToList();
            Assert.Equal(new[] { "VPL-1", "VPL-2" }, search("sony vpl"));
            Assert.Equal(new[] { "VPL-1" }, search("LASER"));
            Assert.Equal(new[] { "TH-55" }, search("panel"));
            Assert.Empty(search("sony zzz"));
            // Search stays within the tab. Relay holds only R-1, whose maker is not sony, and an
            // empty search lists the whole tab again.
            Tap(vendor, "labelRelay");
            Assert.Empty(search("sony"));
            Assert.Equal(new[] { "R-1" }, search(""));
        }

        /// <summary>
        /// Calls a form's menu handler by name, with a null sender, and answers its dialogs.
        /// </summary>
        private string Menu(string handler) => Dialogs(() => Call(fx.Form, handler, null, EventArgs.Empty));

        /// <summary>
        /// Returns the number, 1 to 3, of the visible recent-library item with the given text, or
        /// null. The text is the file name without extension plus Library, so LibA.vkd gives LibA
        /// Library.
        /// </summary>
        private string Slot(string text) => fx.Ui(() => new[] { "1", "2", "3" }.FirstOrDefault(n => Get<ToolStripMenuItem>(fx.Form, "other" + n + "ToolStripMenuItem") is var item && item.Available && item.Text == text));

        private string Open(string path)
        {
            nextFile = path;
            return Dialogs(() => fx.Form.OpenLibrary());
        }

        [Fact]
        public void AnotherLibraryIsOpenedAndReopenedFromTheRecentList()
        {
            // Library A holds the two VPL models, and library B holds the next two vendor devices.
            string a = fx.Library("LibA.vkd", Own + 8, VendorDevices.Take(2));
            string b = fx.Library("LibB.vkd", Own + 8, VendorDevices.Skip(2).Take(2));
            var page = Page("otherLibraryControl");
            Open(a);
            Assert.Equal(new[] { "VPL-1", "VPL-2" }, Column(page).OrderBy(m => m));
            Open(b);
            Assert.Equal(new[] { "R-1", "TH-55" }, Column(page).OrderBy(m => m));

            // Reopening A from its recent slot shows it again and leaves a copy of it at Program's
            // library path, Other1.vkd.
            Menu("MenuOther" + Slot("LibA Library") + "_Click");
            Assert.Equal(new[] { "VPL-1", "VPL-2" }, Column(page).OrderBy(m => m));
            Assert.Equal(new[] { "VPL-1", "VPL-2" }, Models(Path.Combine(fx.Folder, "Other1.vkd")));
        }

        [Fact]
        public void OpeningRefusesOpenLibrariesNewerOnesAndConvertsOlderOnesWhenConfirmed()
        {
            Show(4, "myLibraryControl");
            // the program's own library paths compare equal to what the file dialog returns
            Assert.All(new[] { "myLibrary", "quatatoLibrary", "library" }, field => Assert.DoesNotContain("\\", (string)fx.Saved[field]));
            // The own library's path is refused as already open, and a version 9 library as too
            // new. Neither leaves a working copy.
            Assert.Contains("This library is already open.", Open(fx.My));
            Assert.Contains("upgrade the software", Open(fx.Library("Lib9.vkd", Own + 9)));
            Assert.False(File.Exists(Path.Combine(fx.Folder, "Other1.vkd")));

            string old = fx.Library("Lib7.vkd", Own + 7, VendorDevices.Take(1));
            // Declining the conversion of a version 7 library keeps My Library shown. Confirming
            // converts the file itself to version 8 and shows its devices.
            confirm = false;
            Open(old);
            Assert.Equal("MyData Page", fx.Form.PageID);
            confirm = true;
            Open(old);
            Assert.Equal("Other Page", fx.Form.PageID);
            Assert.Equal(new[] { "8" }, Models(old, "dev_type_id = 99999999", "version"));
            Assert.Equal(new[] { "VPL-1" }, Column(Page("otherLibraryControl")));

            // a library whose conversion fails is neither shown nor listed
            Assert.Contains("Failed to convert", Open(fx.Library("Bad3.vkd", Own + 3, VendorDevices.Skip(2).Take(1), "ALTER TABLE T_IOAction RENAME COLUMN return_message TO RETURN_MESSAGE")));
            Assert.Null(Slot("Bad3 Library"));
            Assert.Equal(new[] { "VPL-1" }, Column(Page("otherLibraryControl")));

            // a recent library whose file is gone is dropped from the list
            string gone = fx.Library("Gone.vkd", Own + 8);
            Open(gone);
            File.Delete(gone);
            fx.Ui(() => fx.Form.ShowControl(3));
            // The missing file's path is named in the warning, and then its slot is emptied.
            Assert.Contains(gone + "\r\nThe library cannot be found.", Menu("MenuOther" + Slot("Gone Library") + "_Click"));
            Assert.Null(Slot("Gone Library"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void ImportAsksAboutADuplicateAndAddsTheNewDevices(int answer)
        {
            // Maps the answer index to the question's labels: replace, keep, skip and cancel.
            string button = new[] { "labelReplace", "labelKeep", "labelSkip", "lableCancel" }[answer];
            var vendor = Show(1, "quatatoLibraryControl");
            // Each run ticks a vendor Dup device, which the own library holds under the same key,
            // and a New device the own library lacks.
            ImportAnswering(vendor, button, "Dup" + answer, "New" + answer);

            // replaced, kept, kept beside a copy "(2)"; the new device is added each time
            var expected = new[] { answer == 0 ? $"Dup{answer}:UART" : $"Dup{answer}:IR", answer == 1 ? $"Dup{answer}(2):UART" : null, $"New{answer}:UART" };
            // For answer 0, the own Dup0 becomes the vendor's UART one. For 1, the own IR one
            // stays and the vendor's is added as Dup1(2). For 2 and 3, only the own one remains.
            Assert.Equal(expected.Where(r => r != null), Query(fx.My, $"select model_name, ctrlTyp from T_Model_Info where model_name like 'Dup{answer}%' or model_name = 'New{answer}' order by model_name"));
            Assert.Contains("New" + answer, Column(Page("myLibraryControl")));
            // The own Dup's IR action, indexed 30_3_100_1_04 for Dup0, is gone only after a
            // replace.
            Assert.Equal(answer == 0 ? 0 : 1, Query(fx.My, $"select * from T_IRAction where action_index = '30_3_{100 + answer}_1_04'").Count);
        }

        [Fact]
        public void DevicesNumberedTheProgramsOwnWayAreImportedFromAnotherLibrary()
        {
            // as a library exported from My Library has them: every id from 2000000001 on; Exp-2 is in My Library already
            Show(4, "myLibraryControl");
            Open(fx.Library("Own.vkd", Own + 8, new Dev[] { ("Expo", 2000000001, "Tuner", 2000000001, "Exp-2", 2000000001, "UART", ""),
                ("Own", 2000000002, "Recorder", 2000000002, "Own-1", 2000000002, "UART", ""), ("Own", 2000000002, "Recorder", 2000000002, "Own-2", 2000000003, "UART", "") }));
            var other = Page("otherLibraryControl");
            // Exp-2 raises the duplicate question, which is answered with Skip. Each of the three
            // models must then be present exactly once, with Own-1 and Own-2 both added although
            // they share maker and category ids.
            ImportAnswering(other, "labelSkip", "Exp-2", "Own-1", "Own-2");
            Assert.Equal(new[] { "Exp-2", "Own-1", "Own-2" }, Models(fx.My, "model_name in ('Exp-2', 'Own-1', 'Own-2')").OrderBy(m => m));
        }

        [Fact]
        public void ADeviceRenamedInMyLibraryIsReplacedAndLanSettingsEndingInACommandAreImported()
        {
            Show(4, "myLibraryControl");
            // A model row is written straight into the own library under key 55_16_70 with the
            // name Mine. The imported Theirs therefore has the same key but a different name.
            Query(fx.My, "INSERT INTO T_Model_Info VALUES('Bose',55,'Speaker',16,'Mine',70,'IR',1,0,0,0,0,0,0,'V1.0','20240101-000000','ASCII;ASCII;','')");
            // The two LAN devices' configs end in Keepalive=12 and Login=12; 12 is the action_id
            // Library gives every action.
            Open(fx.Library("Lan.vkd", Own + 8, new Dev[] { ("Bose", 55, "Speaker", 16, "Theirs", 70, "UART", ""),
                ("Bose", 55, "Speaker", 16, "Lan-1", 71, "LAN", ""), ("Bose", 55, "Speaker", 16, "Lan-2", 72, "LAN", "") },
                "UPDATE T_DevCfg SET devCfg = 'cfg=16,Port=80,Keepalive=12' WHERE cfgIndex = '55_16_71_1_16'",
                "UPDATE T_DevCfg SET devCfg = 'cfg=16,Port=80,Login=12' WHERE cfgIndex = '55_16_72_1_16'"));
            var other = Page("otherLibraryControl");
            ImportAnswering(other, "labelReplace", "Theirs", "Lan-1", "Lan-2");
            // Replace keeps the own name and takes the imported interface.
            Assert.Equal(new[] { "Mine:UART" }, Query(fx.My, "select model_name, ctrlTyp from T_Model_Info where model_id = 70"));
            // The trailing number is trimmed before comparing, so only the setting names and what
            // precedes them are checked.
            Assert.Equal(new[] { "cfg=16,Port=80,Keepalive=", "cfg=16,Port=80,Login=" },
                Query(fx.My, "select devCfg from T_DevCfg where cfgIndex like '55_16_7%_16' order by cfgIndex").Select(cfg => cfg.TrimEnd("0123456789".ToCharArray())));
        }

        [Fact]
        public void DuplicateDeleteAndDeleteTickedWorkOnMyLibrary()
        {
            var my = Show(4, "myLibraryControl");
            // The copy is named with -Copy, and its UART action is copied too, giving two actions
            // under the 40_18_ prefix.
            Select(my, "Cam-1");
            Menu("MenuDuplicate_Click");
            Assert.Equal(new[] { "Cam-1", "Cam-1-Copy" }, Column(my).Where(m => m.StartsWith("Cam-1")));
            Assert.Equal(2, Query(fx.My, "select * from T_UARTAction where action_index like '40_18_%'").Count);
            Select(my, "Cam-1");
            // A second copy would reuse the name Cam-1-Copy, so it is refused with that device
            // named in the message.
            Assert.Contains("Unable to copy the device. ' Cam ,Camera ,Cam-1-Copy, 1 '", Menu("MenuDuplicate_Click"));

            Select(my, "Cam-1-Copy");
            // Declining the confirmation leaves the device in the file, while confirming deletes
            // it.
            confirm = false;
            Menu("MenuDelete_Click");
            Assert.Contains("Cam-1-Copy", Models(fx.My));
            confirm = true;
            Menu("MenuDelete_Click");
            Assert.DoesNotContain("Cam-1-Copy", Models(fx.My));

            Tap(my, "labelRelay");
            // With nothing ticked, the delete button asks for a selection.
            Assert.Contains("Please select a device to delete.", Press(my, "btnDelete"));
            Tap(my, "labelAll");
            Tick(my, "Cam-2", "Cam-3");
            Press(my, "btnDelete");
            // The ticked delete runs behind the opaque layer and is finished once the layer hides.
            fx.Until(() => !my._cmd.m_OpaqueLayer.Visible);
            Assert.Equal(new[] { "Cam-1" }, Models(fx.My, "mfr_name = 'Cam'"));
            // Cam-2's IR actions and Cam-3's relay actions go with their models. Cam-3 held the
            // only relay actions, so the whole relay table ends empty.
            Assert.Empty(Query(fx.My, "select * from T_IRAction where action_index like '40_18_%' union select * from T_RelayAction"));
            Assert.DoesNotContain("Cam-2", Column(my));
        }

        [Fact]
        public void ExportWritesTheShownOrTheTickedDevicesToANewLibrary()
        {
            var my = Show(4, "myLibraryControl");
            // Export from the menu writes the devices shown. The IR tab narrowed to expo shows
            // Exp-1 and Exp-3.
            Tap(my, "labelIR");
            Search(my, "expo");
            nextFile = Path.Combine(fx.Folder, "shown.vkd");
            Menu("MenuExportMyDatabase_Click");
            // Export runs behind the opaque layer, so both the file and the hidden layer are
            // waited for before reading.
            fx.Until(() => !my._cmd.m_OpaqueLayer.Visible && File.Exists(nextFile));
            Assert.Equal(new[] { "Exp-1", "Exp-3" }, Models(nextFile));
            // Exp-3's LAN action comes along with its config row, found by joining on the index.
            Assert.Equal("Power On", Query(nextFile, "select action_name from T_LANAction join T_DevCfg on cfgIndex = action_index")[0]);
            // No temp.vkd working file is left in Folder after the export.
            Assert.False(File.Exists(Path.Combine(fx.Folder, "temp.vkd")));

            Show(4, "myLibraryControl");
            Tick(my, "Exp-2", "Exp-3");
            nextFile = Path.Combine(fx.Folder, "ticked.vkd");
            // The export button writes the ticked devices instead of the shown ones.
            Press(my, "btnExport");
            fx.Until(() => !my._cmd.m_OpaqueLayer.Visible && File.Exists(nextFile));
            Assert.Equal(new[] { "Exp-2", "Exp-3" }, Models(nextFile));
        }

        [Fact]
        public void ExportRefusesAnOpenLibraryNoTickedDevicesAndAMissingTemplate()
        {
            var my = Show(4, "myLibraryControl");
            // Choosing the open own library as the target file is refused.
            nextFile = fx.My;
            Assert.Contains("The library is open and cannot be replaced.", Menu("MenuExportMyDatabase_Click"));
            Tick(my);
            Assert.Contains("Please select a device to export.", Press(my, "btnExport"));
            Tick(my, "Exp-1");
            // The template is moved away for this export only and moved back before the assertion,
            // so later exports still find it.
            File.Move(Template, Template + ".away");
            string texts = Press(my, "btnExport");
            File.Move(Template + ".away", Template);
            Assert.Contains("Failed to export library.", texts);
        }

        [Fact]
        public void RenamedCategoryIsShownInMyLibrary()
        {
            // the category was made by the editor, with an id of the program's own numbering
            var my = Show(4, "myLibraryControl");
            string computer = null;
            // The rename dialog is filled here instead of by Answer, from Recorder to Computer.
            // Computer's id is kept to check the rewritten keys.
            other = form =>
            {
                if (!(form is UpdateDevTypeNameControl))
                    return false;
                foreach (var (combo, text) in new[] { ("comboOld", "Recorder"), ("comboNew", "Computer") })
                    Find<ComboBox>(form, combo).SelectedItem = Find<ComboBox>(form, combo).Items.Cast<ComboboxItem>().First(i => i.Text == text);
                computer = ((ComboboxItem)Find<ComboBox>(form, "comboNew").SelectedItem).Value.ToString();
                Find<Button>(form, "btnOK").PerformClick();
                return true;
            };
            Menu("updateTypeNameMenuItem_Click");
            Assert.Equal("Computer", Column(my, "dev_type_name")[Column(my).IndexOf("Ren-1")]);
            // Ren-1's IO action index now carries the new category id in place of 2000000002.
            Assert.Equal("Power On", Query(fx.My, "select action_name from T_IOAction where action_index = '42_" + computer + "_320_1_01'")[0]);
        }

        [Fact]
        public void VendorLibraryIsReplacedOnlyByAFileOfTheSameVersion()
        {
            Func<string, string, string> replace = (name, marker) =>
            {
                nextFile = Path.Combine(fx.Folder, name + ".enc");
                // The replacement is an encrypted library: version 7 with only VPL-1, or version 8
                // with all vendor devices but VPL-1.
                EncryDecryFile.encryFiles(fx.Library(name, marker, name == "Q7.vkd" ? VendorDevices.Take(1) : VendorDevices.Skip(1)), nextFile);
                return Menu("updateQuatatoLibraryToolStripMenuItem_Click");
            };
            // The version 7 file is refused, and the vendor library keeps every device.
            Assert.Contains("Unable to update", replace("Q7.vkd", "'QUATATO',7"));
            Assert.Equal(VendorDevices.Length, Models(fx.Vendor).Count);
            // The version 8 file replaces the vendor library, and the vendor page shows its
            // devices outside category 7.
            replace("Q8.vkd", "'QUATATO',8");
            Assert.Equal("Quatato Page", fx.Form.PageID);
            Assert.Equal(VendorDevices.Skip(1).Where(d => d.Item4 != 7).Select(d => d.Item5).OrderBy(m => m), Column(Page("quatatoLibraryControl")).OrderBy(m => m));
            Assert.DoesNotContain("VPL-1", Models(fx.Vendor));
            // the vendor library is put back for the other tests
            File.Copy(fx.Library("Q8full.vkd", "'QUATATO',8", VendorDevices), nextFile, true);
            Menu("updateQuatatoLibraryToolStripMenuItem_Click");
        }

        [Fact]
        public void UserManualBesideTheProgramGoesToTheHelpViewer()
        {
            // The manual is expected beside the program, and its path must be what the viewer
            // receives.
            string manual = Application.StartupPath + "/Quatato_Manual.chm", opened = Path.Combine(fx.Folder, "opened.txt"), viewer = Path.Combine(fx.Folder, "viewer.sh");
            // without a viewer the help shows its own error and the program goes on
            Assert.Contains("The help viewer could not load.", Menu("userManualMenuItem_Click"));
            // This viewer script writes its arguments to opened.txt. The test points
            // MONO_HELP_VIEWER at it for one menu call.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + opened + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try { Assert.Empty(Menu("userManualMenuItem_Click")); }
            finally { Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null); }
            var start = DateTime.Now;
            // The viewer runs as its own process, so its output file is polled for up to 10
            // seconds.
            while (!(File.Exists(opened) && new FileInfo(opened).Length > 0) && (DateTime.Now - start).TotalSeconds < 10)
                Thread.Sleep(50);
            Assert.Equal(manual, File.ReadAllText(opened).Trim());
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int to);

        [DllImport("libc")]
        private static extern int creat(string path, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>What the Windows stand-in writes to the process's standard error while the action runs.</summary>
        private string StandardError(Action action)
        {
            string path = Path.Combine(fx.Folder, "stderr.txt");
            // dup keeps the current standard error. creat makes the file with octal mode 600
            // (384), read and write for the owner only.
            int saved = dup(2), file = creat(path, Convert.ToInt32("600", 8));
            // Anything written to descriptor 2 while the action runs lands in the file.
            dup2(file, 2);
            // finally restores descriptor 2 and closes both extra descriptors, even when the
            // action throws.
            try { action(); }
            finally { dup2(saved, 2); close(file); close(saved); }
            return File.ReadAllText(path);
        }

        [Fact]
        public void QuitAsksOutsideMyLibraryThenClosesTheLibrariesAndDropsTheWorkingCopy()
        {
            // Opening a library makes the working copy Other1.vkd, which quitting must remove.
            Open(fx.Library("Quit.vkd", Own + 8));
            // Page 1 is outside My Library, so closing first asks whether to quit; declined, the
            // window stays open.
            fx.Ui(() => fx.Form.ShowControl(1));
            confirm = false;
            Assert.Contains("Do you want to quit without saving changes?", Dialogs(() => fx.Form.Close()));
            Assert.False(fx.Form.IsDisposed);
            confirm = true;
            var form = fx.Form;
            // started by a host window: the last saved device's key is sent to it
            Set("handle", "1A2B");
            MainForm.sendmsg = "12_3_45_1";
            // The message goes to standard error, so it is captured around the close: code 1 with
            // the key set in sendmsg.
            Assert.Contains("WM_COPYDATA hwnd=0x1A2B dwData=1 text=12_3_45_1", StandardError(() => Dialogs(() => form.Close())));
            Assert.True(form.IsDisposed);
            // Both library connections are closed once the window is gone.
            Assert.All(new[] { AccessHelper.connMy, AccessHelper.connQuatato }, c => Assert.Equal(System.Data.ConnectionState.Closed, c.State));
            Assert.False(File.Exists(Path.Combine(fx.Folder, "Other1.vkd")));
        }
    }
}
