/*
 * Tests that build the command grid (SerialControl) and the settings panels on one host form, give
 * each grid event a no-op handler, then drive the controls. They find private controls by field
 * name and call the protected On* methods through reflection, so each handler runs as it would on
 * user input. EditControl.Protocol is static and shared by every grid, so each test starts by
 * resetting it. Steps that open message boxes run inside a DialogCloser, and the tests check the
 * box texts it collects in All.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBase_Generator;
using Database_Generator.DataModel;
using Database_Generator.SettingsPanel;
using Xunit;

namespace Database_Generator.Tests
{
    /// <summary>
    /// The command grid (SerialControl) of the Serial, IR and LAN functions and the IR, DO, relay and
    /// LAN settings panels, built and subscribed as EditControl builds them, and driven through the
    /// controls the designer wires.
    /// </summary>
    public class EditorSerialTests : IDisposable
    {
        /// <summary>
        /// Every control a test shows is added to this form, so disposing the form in Dispose also
        /// frees the grids and panels.
        /// </summary>
        private readonly Form host = new Form();
        private readonly Language lang = new Language();

        public EditorSerialTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test and stops
            // a "TELNET" set by one test from reaching the grids of the next.
            EditControl.Protocol = string.Empty;
        }

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// The id picks the cfg model: "IR" gets IrCfgModel, "Ethernet" gets EthernetCfgModel and
        /// any other id gets SerialCfgModel. Each grid then gets the event handlers it needs before
        /// it is shown.
        /// </summary>
        private SerialControl Grid(string id)
        {
            SerialControl grid;
            if (id == "IR")
            {
                IrCfgModel cfg = new IrCfgModel();
                grid = new SerialControl(id, host, ref cfg);
                // An IR grid gets only the quick-learn handler and no hex/ascii handler.
                grid.showQuickLearnEvent += () => { };
            }
            else if (id == "Ethernet")
            {
                EthernetCfgModel cfg = new EthernetCfgModel();
                grid = new SerialControl(id, host, ref cfg);
                // Uses EditControl's own static hex/ascii handler, so SetMode in a test goes
                // through the same handler the editor uses.
                grid.NotifyChangeHexAsciiEvent += EditControl.setHexAsciiModeEthernet;
                grid.editShow += b => { };
            }
            else
            {
                SerialCfgModel cfg = new SerialCfgModel();
                grid = new SerialControl(id, host, ref cfg);
                grid.NotifyChangeHexAsciiEvent += EditControl.setHexAsciiModeSerial;
                grid.editShow += b => { };
            }
            // Handlers shared by every grid kind; categoryEvent must return a value, and it
            // returns false here.
            grid.setTitleEvent += () => { };
            grid.categoryEvent += () => false;
            grid.menuStatusEvent += b => { };
            Show(grid);
            return grid;
        }

        /// <summary>
        /// Shows the control on the host form and lets the form's pending window messages pass, so
        /// that they do not reach the first message box the test opens.
        /// </summary>
        private void Show(Control control)
        {
            host.Controls.Add(control);
            host.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// GetField with Instance does not return private fields declared on a base class, so the
        /// loop climbs the base types until one declares the field. The loop stops only when such a
        /// type is found.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Looks up the protected On* method on the concrete type and calls it with the given args.
        /// The control then raises its event just as it would for a real click, leave or commit.
        /// </summary>
        private static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Add, Copy and Delete are Labels, so raising OnClick on the named label runs that grid
        /// action.
        /// </summary>
        private static void Click(SerialControl grid, string label)
        {
            Raise(Get<Label>(grid, label), "OnClick", EventArgs.Empty);
        }

        private static DataGridView View(SerialControl grid)
        {
            return Get<DataGridView>(grid, "dataGridView");
        }

        private static string[] Names(SerialControl grid)
        {
            // Reads action_name of every row in display order; a row whose name cell is null would
            // throw here.
            return View(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["action_name"].Value.ToString()).ToArray();
        }

        /// <summary>Types text into a cell as the grid's double-click and Enter do.</summary>
        private static void Edit(SerialControl grid, int row, string column, string text)
        {
            // Making the cell current and calling BeginEdit(true) opens the editor with all its
            // text selected. EndEdit then commits the new text, so the grid's cell validation and
            // end-edit handlers run.
            DataGridView view = View(grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            view.BeginEdit(true);
            ((TextBox)view.EditingControl).Text = text;
            view.EndEdit();
        }

        /// <summary>
        /// Builds the table layout that DataGridLoadData reads. Arguments come in triples of name,
        /// command and tested, and misc and return_message are left empty. For example, Rows("A",
        /// "1", "0") gives one row A | 1 | 0 | "" | "". The argument count must be a multiple of
        /// three, or the i + 2 index runs past the end.
        /// </summary>
        private static DataTable Rows(params string[] nameCmdTested)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "action_name", "action_cmd", "tested", "misc", "return_message" })
            {
                table.Columns.Add(column);
            }
            for (int i = 0; i < nameCmdTested.Length; i += 3)
            {
                table.Rows.Add(nameCmdTested[i], nameCmdTested[i + 1], nameCmdTested[i + 2], "", "");
            }
            return table;
        }

        private static void Commit(ComboBox combo, string item)
        {
            // WinForms raises SelectionChangeCommitted only for picks the user makes, not for a
            // SelectedItem set in code. The event is raised by hand so the panel's handler runs.
            combo.SelectedItem = item;
            Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        [Fact]
        public void AddedRowsGetFreshNamesAndADuplicateNameIsRefused()
        {
            SerialControl grid = Grid("Serial");
            Click(grid, "labelAdd");
            Click(grid, "labelAdd");
            // Two Adds give the copy name with suffixes 1 and 2, and the added row is marked NEW.
            string first = GlobalHelper.GetCopyName() + "1";
            Assert.Equal(new[] { first, GlobalHelper.GetCopyName() + "2" }, Names(grid));
            Assert.Equal(SerialControl.COLUMN_STATE.NEW, View(grid).Rows[1].Cells["Modified"].Value);

            using (DialogCloser closer = new DialogCloser())
            {
                DataGridView view = View(grid);
                view.CurrentCell = view.Rows[1].Cells["action_name"];
                view.BeginEdit(true);
                ((TextBox)view.EditingControl).Text = first;
                // The new text is still in the editor, not yet committed. IsSameName reports the
                // clash and shows NAME_EXIST, and the cell keeps its earlier name.
                Assert.True(grid.IsSameName());
                Assert.Contains(lang.GetString(English_Mapping_Table.NAME_EXIST), closer.All);
            }
            Assert.Equal(GlobalHelper.GetCopyName() + "2", View(grid).Rows[1].Cells["action_name"].Value);
        }

        [Fact]
        public void StarsInTheNameMustMatchTheCommandsMenusAndTextBoxes()
        {
            SerialControl grid = Grid("Serial");
            // Row 1 has a [..] group but no star, so only it gets FORMAT_ERROR_2. Row 2 has two
            // stars for its [..] and (..) groups. Row 3, with a quoted [x] and a (1-5) group,
            // passes with a single star.
            grid.DataGridLoadData(Rows("Input *", "IN [1,2,3]", "0", "Input", "IN [1,2,3]", "0",
                                       "Level * *", "LV [1,2] (0-9)", "0", "Quoted *", "\"[x]\" (1-5)", "0"));
            DataGridView view = View(grid);
            string formatError = lang.GetString(English_Mapping_Table.FORMAT_ERROR_2);
            Assert.Equal(new[] { "", formatError, "", "" },
                view.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["errorImage"].ToolTipText).ToArray());

            // Adding a star to row 1 clears its error. Cutting row 0's command to "IN" leaves its
            // one star unmatched, so row 0 gets the error.
            Edit(grid, 1, "action_name", "Input 2 *");
            Assert.Equal("", view.Rows[1].Cells["errorImage"].ToolTipText);
            Edit(grid, 0, "action_cmd", "IN");
            Assert.Equal(formatError, view.Rows[0].Cells["errorImage"].ToolTipText);

            // a HEX command with its (..) group before its [..] group
            grid.SetMode("HEX");
            // In HEX mode the command is accepted and stored without the space after the (..)
            // group: "4C (0A0B) 56 [01,02]" becomes "4C (0A0B)56 [01,02]".
            Edit(grid, 2, "action_cmd", "4C (0A0B) 56 [01,02]");
            Assert.Equal("", view.Rows[2].Cells["errorImage"].ToolTipText);
            Assert.Equal("4C (0A0B)56 [01,02]", view.Rows[2].Cells["action_cmd"].Value);
        }

        [Theory]
        [InlineData("A[1")]
        [InlineData("A]1[")]
        [InlineData("A(1")]
        [InlineData("A[1[2]]")]
        public void UnbalancedOrNestedBracketsAreRefusedWhenTheCellIsLeft(string command)
        {
            // Each case has an unclosed, reversed or nested bracket. When Add tries to leave the
            // cell, INVALID_STRING_9 is shown and no second row is added.
            SerialControl grid = Grid("Serial");
            Click(grid, "labelAdd");
            using (DialogCloser closer = new DialogCloser())
            {
                Edit(grid, 0, "action_cmd", command);
                Click(grid, "labelAdd");
                Assert.Contains(lang.GetString(English_Mapping_Table.INVALID_STRING_9), closer.All);
            }
            Assert.Single(Names(grid));
        }

        [Fact]
        public void SelectedRowsAreDuplicatedAsCopyAndDeleted()
        {
            // Copy puts a copy after each selected row, named with "-Copy". The copy keeps the
            // command, and its status is cleared to "". Deleting rows 1 and 3 then removes both
            // copies.
            SerialControl grid = Grid("Serial");
            grid.DataGridLoadData(Rows("Power On", "PWR ON", "1", "Input *", "IN [1,2]", "0"));
            DataGridView view = View(grid);
            view.Rows[0].Selected = true;
            view.Rows[1].Selected = true;
            Click(grid, "labelCopy");
            Assert.Equal(new[] { "Power On", "Power On-Copy", "Input *", "Input *-Copy" }, Names(grid));
            Assert.Equal("IN [1,2]", view.Rows[3].Cells["action_cmd"].Value);
            Assert.Equal("", view.Rows[3].Cells["status"].Value);

            view.ClearSelection();
            view.Rows[1].Selected = true;
            view.Rows[3].Selected = true;
            Click(grid, "labelDelete");
            Assert.Equal(new[] { "Power On", "Input *" }, Names(grid));
        }

        [Fact]
        public void DuplicateIsRefusedForAnExistingOrTooLongName()
        {
            // Row 0 cannot be copied because "A-Copy" already exists, and the message quotes that
            // name. Row 2 has a 65-character name and is refused with UNABLE_COPY_MODEL_NAME. No
            // row is added, so the count stays 3.
            SerialControl grid = Grid("Serial");
            string longName = new string('x', 65);
            grid.DataGridLoadData(Rows("A", "1", "0", "A-Copy", "2", "0", longName, "3", "0"));
            using (DialogCloser closer = new DialogCloser())
            {
                grid.Duplicate(0);
                grid.Duplicate(2);
                Assert.Contains(lang.GetString(English_Mapping_Table.UNABLE_COPY_FUNCTION_NAME) + " 'A-Copy'", closer.All);
                Assert.Contains(lang.GetString(English_Mapping_Table.UNABLE_COPY_MODEL_NAME), closer.All);
            }
            Assert.Equal(3, View(grid).RowCount);
        }

        [Fact]
        public void RowsCopiedFromTheSerialGridArePastedIntoTheLanGrid()
        {
            // Both rows are copied from the serial grid through its menu into the TELNET LAN grid.
            // The LAN grid already has "Power On", so pasting shows a box naming it and adds only
            // "Power Off".
            SerialControl serial = Grid("Serial");
            SerialControl lan = Grid("Ethernet");
            EditControl.Protocol = "TELNET";
            serial.DataGridLoadData(Rows("Power On", "PWR ON", "0", "Power Off", "PWR OFF", "0"));
            lan.DataGridLoadData(Rows("Power On", "PWR ON", "0"));
            View(serial).SelectAll();
            Get<ToolStripMenuItem>(serial, "copyToEthernetToolStripMenuItem").PerformClick();
            using (DialogCloser closer = new DialogCloser())
            {
                Get<ToolStripMenuItem>(lan, "pasteToolStripMenuItem").PerformClick();
                Assert.Contains("'Power On'", closer.All);
            }
            Assert.Equal(new[] { "Power On", "Power Off" }, Names(lan));
            Assert.Equal("PWR OFF", View(lan).Rows[1].Cells["action_cmd"].Value);
            // Saving reads every row's state; a pasted row is new.
            Assert.Equal(SerialControl.COLUMN_STATE.NEW, View(lan).Rows[1].Cells["Modified"].Value);
        }

        [Fact]
        public void ATestedRowIsMarkedUntestedFromItsContextMenu()
        {
            // Row 0 is tested ("1") and row 1 is not. The event args are (column 1, row 1) and
            // then (column 1, row 0).
            SerialControl grid = Grid("Serial");
            grid.DataGridLoadData(Rows("Power On", "PWR ON", "1", "Power Off", "PWR OFF", "0"));
            DataGridView view = View(grid);
            Assert.Equal("1", view.Rows[0].Cells["status"].Value);

            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            Raise(view, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, 1, 5, 5, right));
            // A right-click on the untested row gives it no context menu.
            Assert.Null(view.Rows[1].ContextMenuStrip);
            Raise(view, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, 0, 5, 5, right));
            ContextMenuStrip menu = view.Rows[0].ContextMenuStrip;
            Assert.NotNull(menu);
            // The first item of the tested row's menu sets its status to "0", and GetTestedValue
            // reads that as 0. The menu is then removed from the row.
            menu.Items[0].PerformClick();

            Assert.Equal("0", view.Rows[0].Cells["status"].Value);
            Assert.Equal(0, grid.GetTestedValue(view.Rows[0].Cells["status"].EditedFormattedValue.ToString()));
            Assert.Null(view.Rows[0].ContextMenuStrip);
        }

        [Fact]
        public void AnIrRowAskedForAsManualInputGetsNoLearnButton()
        {
            // Add on an IR grid opens an IRFunctionEditor. The closer's callback fills in the
            // name, picks manual input and presses OK. It returns true only for that form and
            // false for any other.
            SerialControl grid = Grid("IR");
            grid.ControlInit();
            using (DialogCloser closer = new DialogCloser(form =>
            {
                if (!(form is IRFunctionEditor))
                {
                    return false;
                }
                Get<TextBox>(form, "textName").Text = "Power On";
                Get<RadioButton>(form, "radioManual").Checked = true;
                Get<Button>(form, "btnOK").PerformClick();
                return true;
            }))
            {
                Click(grid, "labelAdd");
            }
            DataGridView view = View(grid);
            Assert.Equal(new[] { "Power On" }, Names(grid));
            // A manual row gets the manual learn-mode tag and a disabled Learn button, and Quick
            // mode stays enabled.
            Assert.Equal(SerialControl.IR_LEARN_MODE_MANUAL, view.Rows[0].Cells["action_type"].Tag);
            Assert.False(((DataGridViewDisableButtonCell)view.Rows[0].Cells["btnLearn"]).Enabled);
            Assert.True(Get<Label>(grid, "labelQuickMode").Enabled);
        }

        [Fact]
        public void IrFunctionEditorRefusesABlankNameAndAnswersYesOnOk()
        {
            // A name of only a space is refused with NAME_BLANK, and DialogResult stays None. A
            // trailing space is trimmed, OK answers Yes, and auto-learn is on unless manual is
            // picked.
            using (IRFunctionEditor editor = new IRFunctionEditor("Function1"))
            {
                Button ok = Get<Button>(editor, "btnOK");
                Get<TextBox>(editor, "textName").Text = " ";
                using (DialogCloser closer = new DialogCloser())
                {
                    Raise(ok, "OnClick", EventArgs.Empty);
                    Assert.Contains(lang.GetString(English_Mapping_Table.NAME_BLANK), closer.All);
                }
                Assert.Equal(DialogResult.None, editor.DialogResult);
                Get<TextBox>(editor, "textName").Text = "Volume Up ";
                Raise(ok, "OnClick", EventArgs.Empty);
                Assert.Equal(DialogResult.Yes, editor.DialogResult);
                Assert.Equal("Volume Up", editor.FunctionName);
                Assert.True(editor.AutoLearnMode);
            }
        }

        [Fact]
        public void DoRelayAndIrPanelsWriteTheIntervalAndReportOnlyChanges()
        {
            CfgModel relay = new DoCfgModel();
            IrCfgModel ir = new IrCfgModel();
            SimpleSettingsPanel relayPanel = new SimpleSettingsPanel(ref relay);
            IrSettingsPanel irPanel = new IrSettingsPanel(ref ir);
            // Relay notifications add 1 and IR notifications add 100, so 101 means each panel
            // reported exactly one true change.
            int changes = 0;
            relayPanel.notifyCfgChangeEvent += b => changes += b ? 1 : 0;
            irPanel.notifyCfgChangeEvent += b => changes += b ? 100 : 0;
            Show(relayPanel);
            Show(irPanel);

            // Committing "0.0" on the relay panel reports nothing. Only the "0.5" and "1.0"
            // commits count.
            Commit(Get<ComboBox>(relayPanel, "comboInterval"), "0.0");
            Assert.Equal(0, changes);
            Commit(Get<ComboBox>(relayPanel, "comboInterval"), "0.5");
            Commit(Get<ComboBox>(irPanel, "comboInterval"), "1.0");
            Assert.Equal(101, changes);
            // Intervals picked in seconds are written in milliseconds: 0.5 becomes Interval=500
            // and 1.0 becomes Interval=1000.
            Assert.Equal("cfg=1,Interval=500", relay.generate());
            Assert.Contains("Interval=1000", ir.generate());
        }

        [Fact]
        public void LanProtocolChangeReachesTheGridAndTheCfgModel()
        {
            SerialControl lan = Grid("Ethernet");
            EthernetCfgModel cfg = new EthernetCfgModel { port = "23", oriCfg = "" };
            System.Collections.Generic.List<string> actions = lan.getActionList();
            AdvancedCfg advanced = new AdvancedCfg();
            EditControl.Protocol = "TELNET";
            lan.DataGridLoadData(Rows("Power On", "PWR ON", "0"));
            EthernetSettingsPanel panel = new EthernetSettingsPanel(EditControl.Protocol, ref cfg, ref actions, ref advanced);
            string notified = null;
            int changes = 0;
            // as EditControl.setEthernetProtocol
            panel.NotifyProtocolChangeEvent += protocol => { notified = protocol; EditControl.Protocol = protocol; lan.ChangeDataGridUI(false, protocol); };
            panel.notifyCfgChangeEvent += b => changes++;
            Show(panel);
            Assert.Same(advanced, panel.GetAdvancedCfg());
            Assert.False(Get<Button>(panel, "btnAdv").Visible);

            // HTTP(S) creates httpProperties and shows the Advanced button. In the grid it shows
            // the HTTP command editor column and hides the plain command column.
            Commit(Get<ComboBox>(panel, "comboProtocol"), "HTTP(S)");
            Assert.Equal("HTTP(S)", notified);
            Assert.NotNull(cfg.httpProperties);
            Assert.True(Get<Button>(panel, "btnAdv").Visible);
            Assert.True(View(lan).Columns["editHTTPCmd"].Visible);
            Assert.False(View(lan).Columns["action_cmd"].Visible);
            // Stands for an HTTP command that was already edited on this row.
            View(lan).Rows[0].Cells["action_cmd"].Tag = new HTTPConfigData();

            // WEBSOCKET clears the row's HTTP model and swaps httpProperties for
            // webSocketProperties.
            Commit(Get<ComboBox>(panel, "comboProtocol"), "WEBSOCKET");
            // The HTTP model would break the WebSocket editor and save.
            Assert.Null(View(lan).Rows[0].Cells["action_cmd"].Tag);
            Assert.Null(cfg.httpProperties);
            Assert.NotNull(cfg.webSocketProperties);

            Commit(Get<ComboBox>(panel, "comboProtocol"), "TCP");
            Get<TextBox>(panel, "textPort").Text = "4999";
            // Four notifications are expected, across the three protocol picks and the port edit.
            // With TCP, webSocketProperties is dropped, and the model writes cfg=16 with the new
            // port.
            Assert.Equal(4, changes);
            Assert.Null(cfg.webSocketProperties);
            Assert.StartsWith("cfg=16,Port=4999,", cfg.generate());
            Assert.True(View(lan).Columns["action_cmd"].Visible);
        }

        [Fact]
        public void TelnetLoginDelayIsKeptInMillisecondsWithinZeroTo180Seconds()
        {
            EthernetCfgModel cfg = new EthernetCfgModel { port = "23" };
            System.Collections.Generic.List<string> actions = new System.Collections.Generic.List<string>();
            AdvancedCfg advanced = new AdvancedCfg();
            // The delay is typed in seconds and stored in cmdDelay in milliseconds when the box is
            // left, so 2.5 becomes "2500".
            EthernetSettingsPanel panel = new EthernetSettingsPanel("TELNET", ref cfg, ref actions, ref advanced);
            panel.notifyCfgChangeEvent += b => { };
            Show(panel);
            TextBox delay = Get<TextBox>(panel, "textDelay");
            Get<TextBox>(panel, "textFirstCmd").Text = "admin";

            delay.Text = "2.5";
            Raise(delay, "OnLeave", EventArgs.Empty);
            Assert.Equal("2500", cfg.cmdDelay);
            using (DialogCloser closer = new DialogCloser())
            {
                // 200 seconds is over the limit, so DELAY_TIME_LIMIT_1 is shown. Both cmdDelay and
                // the text go back to the last good value, 2.5. The first-command text is stored
                // as cmd1.
                delay.Text = "200";
                Raise(delay, "OnLeave", EventArgs.Empty);
                Assert.Contains(lang.GetString(English_Mapping_Table.DELAY_TIME_LIMIT_1), closer.All);
            }
            Assert.Equal("2500", cfg.cmdDelay);
            Assert.Equal("2.5", delay.Text);
            Assert.Equal("admin", cfg.cmd1);
        }
    }
}
