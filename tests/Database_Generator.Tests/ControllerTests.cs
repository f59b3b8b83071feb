using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.TestCommandSendForm;
using Xunit;

namespace Database_Generator.Tests
{
    /// <summary>
    /// Starts the stand-in control box (stubs/controlbox.py) on a free loopback port for the
    /// controller tests, and points the program's controller settings at it.
    /// </summary>
    public sealed class ControlBoxFixture : IDisposable
    {
        /// <summary>
        /// The script's process, killed and awaited in Dispose, so one box serves every test of the
        /// class.
        /// </summary>
        private readonly Process box;
        public readonly int Port;

        public ControlBoxFixture()
        {
            // Binding to port 0 lets the system assign a free port. The listener is stopped right
            // after reading it, so the script can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "controlbox.py")))
            {
                // TrimEnd makes GetDirectoryName drop a whole directory, not just the trailing
                // slash: "/repo/tests/bin/Debug/" becomes "/repo/tests/bin/Debug", which gives
                // "/repo/tests/bin".
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            // The script path is quoted in case it holds spaces. Shell execution is off because
            // redirecting standard output requires that.
            box = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "controlbox.py") + "\" --port " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the box prints its first line, so no test posts to the port before the
            // script has written anything.
            box.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Sends a form-encoded POST to the box on loopback and returns the reply body. WebClient
        /// throws a WebException on an error status.
        /// </summary>
        public string Post(string path, string form)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString("http://127.0.0.1:" + Port + path, form);
            }
        }

        /// <summary>Points every controller setting of the program at the stand-in box.</summary>
        public void UseBox()
        {
            // With Port 50123 this becomes ":50123".
            GlobalHelper.testHttpPort = ":" + Port;
            // Every controller address setting, whether serial, Ethernet, IR learning or IR test,
            // is pointed at loopback, where the box listens.
            GlobalHelper.SERIAL_VK2100IP = GlobalHelper.ETHERNET_VK2100IP = "127.0.0.1";
            GlobalHelper.IRLEARN_VK2100IP = GlobalHelper.IRTEST_VK2100IP = "127.0.0.1";
            GlobalHelper.ipAddressT = GlobalHelper.ipAddress = "127.0.0.1";
            // Posts an empty fail field to /control, the same route
            // FailedLearningMarksTheRowFailed uses to set ir.cgi:01. This runs before each test,
            // because xUnit builds the test class anew for every test.
            Post("/control", "fail=");
        }

        public void Dispose()
        {
            // Kill and then WaitForExit, so the process is gone by the time Dispose returns.
            box.Kill();
            box.WaitForExit();
        }
    }

    /// <summary>
    /// xUnit creates one ControlBoxFixture for all tests here and a new ControllerTests for each
    /// test.
    /// </summary>
    public class ControllerTests : IClassFixture<ControlBoxFixture>
    {
        private readonly ControlBoxFixture box;

        public ControllerTests(ControlBoxFixture box)
        {
            this.box = box;
            box.UseBox();
        }

        /// <summary>
        /// Reads an instance field, public or not, by name from the object's runtime type. A wrong
        /// name makes GetField return null, so GetValue throws NullReferenceException; a wrong T
        /// throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Runs a command through the test dialog as SerialControl opens it, presses Send, waits
        /// for the sending dialog to finish and returns its reply rows and result rows.
        /// </summary>
        private static Tuple<List<string>, List<string>> SendThroughTestDialog(string command, string mode, CfgModel cfg, string controlInterface, bool sendToAll = false)
        {
            var replies = new List<string>();
            var results = new List<string>();
            var testForm = new TestCommandForm("Power", command, mode, false, cfg, controlInterface, "", "", MessageListObject.Create("{}"));
            if (sendToAll)
            {
                // Selects sending to all, which DropMenuCommandIsSentWithEveryOption relies on to
                // send every option.
                Field<RadioButton>(testForm, "sendAllRadioBtn").Checked = true;
            }
            testForm.Show();
            // Processes the messages queued by Show before Send is pressed.
            Application.DoEvents();
            // Once this deadline passes, the callback stops returning true and reads the grids
            // whether or not Finished appeared.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            using (new DialogCloser(form =>
            {
                // Any dialog other than the sending dialog gets false at once, and nothing is read
                // from it.
                if (!(form is SendTestCommandForm))
                {
                    return false;
                }
                var resultGrid = Field<DataGridView>(form, "resultGridView");
                // A run counts as done once any result row's error cell starts with Finished, as
                // both "Finished" and "Finished (1…" do.
                bool finished = resultGrid.Rows.Cast<DataGridViewRow>().Any(r => (r.Cells["error"].Value ?? "").ToString().StartsWith("Finished"));
                if (!finished && DateTime.Now < deadline)
                {
                    return true;
                }
                // Each feedback row becomes its cells joined by "|", with null cells as empty
                // text: cells Power and PWR ON give "Power|PWR ON".
                replies.AddRange(Field<DataGridView>(form, "feedbackGridView").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))));
                results.AddRange(resultGrid.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["error"].Value ?? "").ToString()));
                return false;
            }))
            {
                // The click happens inside the using block, so the closer is active while the
                // sending dialog opened by Send is up.
                Field<Button>(testForm, "sendTestBtn").PerformClick();
            }
            testForm.Dispose();
            return Tuple.Create(replies, results);
        }

        [Fact]
        public void SerialCommandIsSentAndItsReplyShown()
        {
            EditControl.m_serialCfg = new SerialCfgModel();
            // The C# literal holds a backslash and the letter r, not a carriage return.
            var sent = SendThroughTestDialog("PWR ON\\r", "ASCII", EditControl.m_serialCfg, "Serial");
            Assert.Contains(sent.Item1, r => r.Contains("Power") && r.Contains("PWR ON"));
            Assert.Equal(new[] { "Finished" }, sent.Item2);
        }

        [Fact]
        public void DropMenuCommandIsSentWithEveryOption()
        {
            EditControl.m_serialCfg = new SerialCfgModel();
            // The brackets hold two named options, low=1 and high=9. With send-to-all on, the
            // replies must show both VOL1 and VOL9.
            var sent = SendThroughTestDialog("VOL[\"low\"=1,\"high\"=9]", "ASCII", EditControl.m_serialCfg, "Serial", true);
            Assert.Contains(sent.Item1, r => r.Contains("VOL1"));
            Assert.Contains(sent.Item1, r => r.Contains("VOL9"));
        }

        [Fact]
        public void ErrorCodeOfTheBoxGivesAnErrorRow()
        {
            EditControl.m_serialCfg = new SerialCfgModel();
            var sent = SendThroughTestDialog("ERR02", "ASCII", EditControl.m_serialCfg, "Serial");
            // The box's error reply yields two result rows: a Finished row first, then one holding
            // the program's CODE_02 text in the current language.
            Assert.Equal(2, sent.Item2.Count);
            Assert.StartsWith("Finished (1", sent.Item2[0]);
            Assert.Contains(new Language().GetString(DataBase_Generator.English_Mapping_Table.CODE_02), sent.Item2[1]);
        }

        [Theory]
        [InlineData("TELNET", "hello")]
        [InlineData("HTTP(S)", "/status")]
        [InlineData("TCP", "GET")]
        public void LanCommandIsSentThroughTheBox(string protocol, string text)
        {
            // Protocol and Port are static on EditControl, so they stay set for later tests.
            EditControl.Protocol = protocol;
            EditControl.Port = "8080";
            var cfg = new EthernetCfgModel();
            string command = text;
            // For HTTP(S), the command is an HTTPConfigData with the text as its URI, serialized
            // by toJsonString("$http"). It is sent through SendHttp rather than the test dialog.
            if (protocol == "HTTP(S)")
            {
                var http = new HTTPConfigData();
                http.action_cmd.command.uri = text;
                command = http.toJsonString("$http");
            }
            var sent = protocol == "HTTP(S)"
                ? SendHttp(command, cfg)
                : SendThroughTestDialog(command, "ASCII", cfg, "Ethernet");
            // Some reply row must hold the protocol's text: hello, /status or GET.
            Assert.Contains(sent.Item1, r => r.Contains(text));
            Assert.Equal(new[] { "Finished" }, sent.Item2);
        }

        /// <summary>
        /// Opens the sending dialog directly, with one command named Status. Its callback checks
        /// neither the form type nor a deadline: it returns true until a result row starts with
        /// Finished, then reads both grids as SendThroughTestDialog does.
        /// </summary>
        private static Tuple<List<string>, List<string>> SendHttp(string command, CfgModel cfg)
        {
            var replies = new List<string>();
            var results = new List<string>();
            using (new DialogCloser(form =>
            {
                var resultGrid = Field<DataGridView>(form, "resultGridView");
                if (!resultGrid.Rows.Cast<DataGridViewRow>().Any(r => (r.Cells["error"].Value ?? "").ToString().StartsWith("Finished")))
                {
                    return true;
                }
                replies.AddRange(Field<DataGridView>(form, "feedbackGridView").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))));
                results.AddRange(resultGrid.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["error"].Value ?? "").ToString()));
                return false;
            }))
            {
                new SendTestCommandForm(new List<string> { "Status" }, new List<string> { command }, "ASCII", true, cfg, "Ethernet", "", "", MessageListObject.Create("{}")).ShowDialog();
            }
            return Tuple.Create(replies, results);
        }

        [Fact]
        public void ControllerChosenByAddressSetsTheTestSettings()
        {
            // Cleared first, so the assertion after the scan shows that ApplySelection set it.
            GlobalHelper.ETHERNET_VK2100IP = "";
            using (var scan = new ScanController())
            {
                scan.ShowMode = ScanController.ScanControllerMode.ShowTestInfo;
                scan.PortMode = ScanController.ShowPortMode.TELNET;
                Assert.True(scan.SearchByIP("127.0.0.1"));
                Field<TextBox>(scan, "textIP").Text = "127.0.0.9";
                Field<TextBox>(scan, "textName").Text = "admin";
                Assert.True(scan.ApplySelection());
                // The box's entry appears in the first row, with CONTROL-BOX-1 in the first
                // column.
                Assert.Equal("CONTROL-BOX-1", Field<DataGridView>(scan, "dataGridView1").Rows[0].Cells[0].Value);
            }
            // The Ethernet address comes from the found controller, while the test address and
            // user name come from the text boxes filled above.
            Assert.Equal("127.0.0.1", GlobalHelper.ETHERNET_VK2100IP);
            Assert.Equal("127.0.0.9", GlobalHelper.ipAddressT);
            Assert.Equal("admin", GlobalHelper.userNameT);
            Assert.Equal("300", GlobalHelper.receiveTimeT);
        }

        [Fact]
        public void ScanRefusesABadAddressAndReportsAMissingController()
        {
            using (var closer = new DialogCloser())
            using (var scan = new ScanController())
            {
                scan.ShowMode = ScanController.ScanControllerMode.OnlyShowIP;
                // An address with three octets is refused, and the format message must be among
                // the texts the closer saw.
                Assert.False(scan.SearchByIP("127.0.0"));
                Assert.Contains("IP format incorrect", closer.All);
                // Nothing answers on 127.0.0.2 at the box's port.
                GlobalHelper.IRLEARN_VK2100IP = "";
                // The search fails and the grid stays empty. ApplySelection then returns false,
                // and IRLEARN_VK2100IP keeps the empty value set above.
                Assert.False(scan.SearchByIP("127.0.0.2"));
                Assert.Equal(0, Field<DataGridView>(scan, "dataGridView1").RowCount);
                Assert.False(scan.ApplySelection());
                Assert.Equal("", GlobalHelper.IRLEARN_VK2100IP);
            }
        }
    
        /// <summary>An IR grid as EditControl builds it, on a shown host form, with one auto-learn row.</summary>
        private static Tuple<Form, SerialControl, DataGridView> IrGrid()
        {
            var host = new Form();
            IrCfgModel cfg = new IrCfgModel();
            var grid = new SerialControl("IR", host, ref cfg);
            // Each of the control's four events gets an empty handler, so raising any of them here
            // does nothing.
            grid.showQuickLearnEvent += () => { };
            grid.setTitleEvent += () => { };
            grid.categoryEvent += () => false;
            grid.menuStatusEvent += b => { };
            host.Controls.Add(grid);
            host.Show();
            Application.DoEvents();
            // When the add dialog opens, this callback names the new row Power On and presses OK,
            // which gives the grid its single row.
            using (new DialogCloser(form =>
            {
                Field<TextBox>(form, "textName").Text = "Power On";
                Field<Button>(form, "btnOK").PerformClick();
                return true;
            }))
            {
                // Label has no PerformClick, so its protected OnClick is found by reflection and
                // invoked to raise Click.
                Field<Label>(grid, "labelAdd").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Field<Label>(grid, "labelAdd"), new object[] { EventArgs.Empty });
            }
            return Tuple.Create(host, grid, Field<DataGridView>(grid, "dataGridView"));
        }

        /// <summary>
        /// Polls done, pumping messages and sleeping 20 ms between checks, for up to the given
        /// seconds. It returns silently on timeout, so callers assert the outcome afterwards.
        /// </summary>
        private static void WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void ClickCell(SerialControl grid, DataGridView view, string column, int row)
        {
            // Makes the row current through its action_name cell, whatever column is being
            // clicked. The private CellClick handler is then invoked directly with that column's
            // index.
            view.CurrentCell = view.Rows[row].Cells["action_name"];
            grid.GetType().GetMethod("DataGrid_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { view, new DataGridViewCellEventArgs(view.Columns[column].Index, row) });
        }

        [Fact]
        public void IrCodeIsLearnedIntoItsRowAndTestShot()
        {
            var ir = IrGrid();
            DataGridView view = ir.Item3;
            // The control's opaque overlay. Its layer turning disabled again is taken here as the
            // end of learning.
            var overlay = Field<OpaqueCommand>(ir.Item2, "_cmd");
            using (var tip = new DialogCloser())
            {
                ClickCell(ir.Item2, view, "btnLearn", 0);
                Assert.Contains("Hold your remote control", tip.All);
            }
            WaitFor(() => (view.Rows[0].Cells["status"].Value ?? "").ToString() == "Learned" && !overlay.m_OpaqueLayer.Enabled);
            string learned = (view.Rows[0].Cells["action_cmd"].Value ?? "").ToString();
            // The stored code must start with the same prefix that the quick-learning test checks.
            Assert.StartsWith("B013000601", learned);
            Assert.True(((DataGridViewDisableButtonCell)view.Rows[0].Cells["testIR"]).Enabled);

            // The learned code is sent back to the box as a shooting frame, which the box checks.
            Label waiting = Field<Label>(overlay.m_OpaqueLayer.replaceCtrl, "labelWait");
            // Clicking testIR sends the learned code back to the box. Success is read from the
            // overlay's waiting label, polled for up to 10 seconds.
            ClickCell(ir.Item2, view, "testIR", 0);
            WaitFor(() => waiting.Text == "Data transmitted successfully.", 10);
            Assert.Equal("Data transmitted successfully.", waiting.Text);
            ir.Item1.Dispose();
        }

        [Fact]
        public void FailedLearningMarksTheRowFailed()
        {
            // Turns the IR tip setting off before learning starts.
            GlobalHelper.IsShowIRTipForm = false;
            // Sets the box's failure for ir.cgi to 01, through the same route UseBox posts to.
            box.Post("/control", "fail=ir.cgi:01");
            var ir = IrGrid();
            DataGridView view = ir.Item3;
            using (new DialogCloser())
            {
                ClickCell(ir.Item2, view, "btnLearn", 0);
            }
            WaitFor(() => (view.Rows[0].Cells["status"].Value ?? "").ToString() == "Failed");
            Assert.Equal("Failed", view.Rows[0].Cells["status"].Value);
            // A failed learn leaves the command cell empty.
            Assert.Equal("", (view.Rows[0].Cells["action_cmd"].Value ?? "").ToString());
            ir.Item1.Dispose();
        }

        [Fact]
        public void QuickLearningFillsEveryRowInTurn()
        {
            // Program fills the quick-learn layout table at start; the control reads it on Load.
            Type layout = typeof(QuickLearnControl).Assembly.GetType("Database_Generator.Form_property");
            // Fills the static QuickFormUI table only when it is empty, so an already filled table
            // is left as it is.
            if (((System.Collections.IDictionary)layout.GetField("QuickFormUI").GetValue(null)).Count == 0)
            {
                layout.GetMethod("getQuickFormUI").Invoke(null, null);
            }
            using (var host = new Form())
            {
                var quick = new QuickLearnControl();
                quick.menuStatusEvent += b => { };
                quick.refreshIREvent += () => { };
                host.Controls.Add(quick);
                host.Show();
                var table = new System.Data.DataTable();
                table.Columns.Add("action_name");
                table.Columns.Add("action_cmd");
                table.Rows.Add("Power On", "");
                table.Rows.Add("Power Off", "");
                // Two rows with empty commands, one for each code to learn.
                quick.SetFunctionList(table);
                Field<Button>(quick, "btnStart").PerformClick();
                // Waits up to 30 seconds for every row's result to read success. The assertion
                // below then checks each learned code's prefix.
                WaitFor(() => quick.GetIRFunctionList().Rows.Cast<System.Data.DataRow>().All(r => (r["result"] ?? "").ToString() == "success"), 30);
                var rows = quick.GetIRFunctionList().Rows.Cast<System.Data.DataRow>().ToList();
                Assert.All(rows, r => Assert.StartsWith("B013000601", r["action_cmd"].ToString()));
            }
        }
    }
}
