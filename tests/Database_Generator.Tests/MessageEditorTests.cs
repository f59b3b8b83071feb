/*
 * Opens the device editor's modal dialogs for feedback, Listen scripts, WebSocket commands and
 * HTTP parameters, and works them from inside ShowDialog through the Driver helper, which acts on
 * the dialog once and closes any other form it meets while keeping that form's texts. Where a
 * dialog needs a large editor control, the test creates that control with
 * FormatterServices.GetUninitializedObject and sets only the fields the dialog reads. Results are
 * checked on the model objects passed in, on the dialog's result and flags, and on the warning
 * texts the Driver collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using Database_Generator.TestCommandSendForm;
using Xunit;

namespace Database_Generator.Tests
{
    /// <summary>
    /// The message, script and command editors of the device editor (Listen scripts, HTTP
    /// parameters, WebSocket commands, feedback), driven as a user would while their modal
    /// dialogs are open.
    /// </summary>
    public class MessageEditorTests
    {
        /// <summary>
        /// Reflection flags for the private instance members these tests reach into.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        // Parses with the "and" trigger mode: exactly one vk_parser with one parameter.
        private const string Script = "function vk_parser(data)\n  return data\nend";

        /// <summary>
        /// Yields every descendant depth-first, each child before its own children, so Find returns
        /// the first match in tree order.
        /// </summary>
        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Unlike the lookup in MainScreensTests, takes the first match instead of requiring a
        /// single one, and an omitted name matches any control of type T.
        /// </summary>
        private static T Find<T>(Control root, string name = null) where T : Control
        {
            return All(root).OfType<T>().First(c => name == null || c.Name == name);
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Reads a private instance field declared on the owner's runtime type; GetField with these
        /// flags does not find private fields of base classes.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Runs act once on the first dialog of type T. Other modal forms, such as warnings, are
        /// closed and their texts kept in Texts, also those opened while act runs (a Mono timer
        /// does not tick again inside its own handler, hence the inner closer). The dialog is
        /// closed after act if act left it open (only then: Mono disposes a modal form closed
        /// twice), and an exception in act is thrown again by Dispose.
        /// </summary>
        private sealed class Driver<T> : IDisposable where T : Form
        {
            public readonly List<string> Texts = new List<string>();
            private readonly DialogCloser closer;
            /// <summary>
            /// Exception thrown by act, held until Dispose so the modal loop can end first.
            /// </summary>
            private Exception error;
            /// <summary>
            /// Guards the single run of act; later callbacks for the same dialog just return true.
            /// </summary>
            private bool started;

            public Driver(Action<T> act)
            {
                closer = new DialogCloser(form =>
                {
                    if (!(form is T))
                        return false;
                    if (!started)
                    {
                        started = true;
                        using (var inner = new DialogCloser(f => f is T))
                        {
                            try { act((T)form); }
                            catch (Exception e) { error = e; }
                            // Closed only if act left it open.
                            if (form.Visible)
                                form.Close();
                            // Texts that start with the dialog's type name belong to the dialog
                            // and are dropped, so only warnings and similar forms remain.
                            Texts.AddRange(inner.Texts.Where(t => !t.StartsWith(typeof(T).Name)));
                        }
                    }
                    // True leaves the dialog to act and the closing above.
                    return true;
                });
            }

            public void Dispose()
            {
                // The closer is stopped first, so its text list is final before it is copied.
                closer.Dispose();
                Texts.AddRange(closer.Texts.Where(t => !t.StartsWith(typeof(T).Name)));
                if (error != null)
                    throw new Exception("in the dialog", error);
            }
        }

        /// <summary>
        /// Adds a script through the list's add button and types it, choosing the first query
        /// interval, as the new script has none.
        /// </summary>
        private static void AddScript(TabControlX tabs, int tab, string text)
        {
            // The add button lives on the tab's list panel; the new script's fields appear in the
            // matching edit area.
            Click(tabs.tabPanelCtrlList[tab].Controls["addNewItemBtn"]);
            Control area = tabs.editAreaCtrlList[tab];
            Find<RichTextBox>(area, "scriptContentText").Text = text;
            Find<ComboBox>(area, "comboFrequency").SelectedIndex = 0;
        }

        [Fact]
        public void FeedbackListIsEditedAndStoredBack()
        {
            var msgList = new MessageListObject { feedbackList = new List<FeedbackModel> { new FeedbackModel { name = "Power", message = "PWR=1" } } };
            using (var form = new EditMessagesForm(msgList))
            using (new Driver<EditMessagesForm>(f =>
            {
                TabControlX tabs = Find<TabControlX>(f);
                // The first row is shown when the dialog opens; its message is edited in place.
                Find<FeedbackMessageEditPanel>(f).MessageText = "PWR=ON";
                // The add button creates a second row, named Feedback 1, and shows it in the same
                // edit panel.
                Click(tabs.tabPanelCtrlList[0].Controls["addNewItemBtn"]);
                Find<FeedbackMessageEditPanel>(f).MessageText = "OK";
                Click(Find<Button>(f, "btnSave"));
            }))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.True(form.isSave);
                // The form edits the list object it was given rather than a new one.
                Assert.Same(msgList, form.m_msgListObj);
                Assert.Equal(new[] { "Power=PWR=ON", "Feedback 1=OK" }, form.m_msgListObj.feedbackList.Select(m => m.name + "=" + m.message));
            }
        }

        [Fact]
        public void CancelLeavesTheFeedbackListAsItWas()
        {
            var feedback = new FeedbackModel { name = "Power", message = "PWR=1" };
            var msgList = new MessageListObject { feedbackList = new List<FeedbackModel> { feedback } };
            using (var form = new EditMessagesForm(msgList))
            using (new Driver<EditMessagesForm>(f =>
            {
                // Both the edit and the added row must be dropped on Cancel.
                Find<FeedbackMessageEditPanel>(f).MessageText = "PWR=ON";
                Click(Find<TabControlX>(f).tabPanelCtrlList[0].Controls["addNewItemBtn"]);
                Click(Find<Button>(f, "btnCancel"));
            }))
            {
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.False(form.isSave);
                // The list still holds the original model object, with its message unchanged.
                Assert.Same(feedback, msgList.feedbackList.Single());
                Assert.Equal("PWR=1", feedback.message);
            }
        }

        [Fact]
        public void ScriptCopiedToListenIsRenamedWhenItsNameIsTaken()
        {
            // Only the editor's current tab (index 0, serial) and its static AdvancedCfg take part.
            var editControl = (EditControl)FormatterServices.GetUninitializedObject(typeof(EditControl));
            editControl.index = 0;
            // The static serial config already holds a script named Init, so a copy under that
            // name must be renamed.
            EditControl.m_serialAdvCfg = new AdvancedCfg { scriptList = new List<ScriptModel> { new ScriptModel { name = "Init" } } };
            using (var form = new EditMessagesForm(null))
            using (var driver = new Driver<EditMessagesForm>(f =>
            {
                TabControlX tabs = Find<TabControlX>(f);
                // The second header button switches to tab index 1, which AddScript then fills.
                Click(((Control)Field(tabs, "headerPanel")).Controls[1]);
                AddScript(tabs, 1, Script);
                // The new row is named Init before it is copied, to hit the name clash.
                Find<DataGridView>(f.scriptTpc)["ItemName", 0].Value = "Init";
                ((ToolStripMenuItem)Field(f.scriptTpc, "copyToListenToolStripMenuItem")).PerformClick();
            }))
            {
                // As SerialControl.CustomFeedback joins the dialog to the editor.
                form.scriptTpc.OnCopyToListenEvent += editControl.AddCopiedScript;
                form.ShowDialog();
                // The copy is appended as Init-Copy, its content stored as the hex form of the
                // script text.
                Assert.Equal(new[] { "Init", "Init-Copy" }, EditControl.m_serialAdvCfg.scriptList.Select(s => s.name));
                Assert.Equal(GlobalHelper.AsciiStringToHexString(Script, false), EditControl.m_serialAdvCfg.scriptList[1].content);
                // The notice shown after the copy was closed and collected by the Driver.
                Assert.Contains("One or more scripts have been copied to Listen.", string.Join("\n", driver.Texts));
            }
        }

        [Fact]
        public void ListenScriptsReachTheSerialAdvancedCfg()
        {
            var serialCfg = new SerialCfgModel { duplexMode = "rs232" };
            var advCfg = new AdvancedCfg { scriptList = new List<ScriptModel> { new ScriptModel { name = "Poll", content = GlobalHelper.AsciiStringToHexString(Script, false), frequency = 1000, triggerMode = 0 } } };
            // The panel takes both configs by ref; the assertions check that the same AdvancedCfg
            // object gets filled.
            var panel = new SerialSettingsPanel(ref serialCfg, ref advCfg);
            bool changed = false;
            panel.notifyCfgChangeEvent += b => changed = b;
            using (new Driver<EditListenForm>(f =>
            {
                // Replacing data with reply keeps one vk_parser with one parameter, so the script
                // still parses.
                AddScript(Find<TabControlX>(f), 0, Script.Replace("data", "reply"));
                Click(Find<Button>(f, "btnSave"));
            }))
            {
                // The Listen button's handler is called directly; it opens EditListenForm modally,
                // which the Driver answers.
                typeof(SerialSettingsPanel).GetMethod("btnListen_Click", Private).Invoke(panel, new object[] { null, EventArgs.Empty });
            }
            Assert.True(changed);
            Assert.Same(advCfg, panel.GetAdvancedCfg());
            // The existing script keeps its name and its 1000 interval; the new one gets the
            // default name Script 1.
            Assert.Equal(new[] { "Poll", "Script 1" }, advCfg.scriptList.Select(s => s.name));
            Assert.Equal(1000, advCfg.scriptList[0].frequency);
            // The stored hex content decodes back to the typed text.
            Assert.Equal(Script.Replace("data", "reply"), GlobalHelper.HexToASCII(advCfg.scriptList[1].content));
        }

        [Fact]
        public void ListenScriptThatDoesNotParseKeepsTheDialogOpen()
        {
            var advCfg = new AdvancedCfg { scriptList = new List<ScriptModel>() };
            using (var form = new EditListenForm(ref advCfg))
            using (var driver = new Driver<EditListenForm>(f =>
            {
                // return 1 has no vk_parser function, so Save refuses it.
                AddScript(Find<TabControlX>(f), 0, "return 1");
                Click(Find<Button>(f, "btnSave"));
                // The dialog is still open after the refused Save, so Cancel is needed to end it.
                Assert.True(f.Visible);
                Click(Find<Button>(f, "btnCancel"));
            }))
            {
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.False(form.isSave);
                Assert.Empty(advCfg.scriptList);
                // One warning, raised by the refused Save, was closed by the Driver.
                Assert.Single(driver.Texts);
            }
        }

        [Theory]
        [InlineData("IN [1,2]", true)]
        [InlineData("IN [1,2", false)]
        public void WebSocketCommandIsStoredOnItsRowWhenValid(string command, bool stored)
        {
            // SerialControl's own constructor builds the quick-learn and test overlays, which this
            // test does not need: only the fields that isCmdValid and SetCurrentRowDataWebSocket
            // read are set, with the two grid columns they use.
            var serialControl = (SerialControl)FormatterServices.GetUninitializedObject(typeof(SerialControl));
            typeof(SerialControl).GetField("mode", Private).SetValue(serialControl, "ASCII");
            typeof(SerialControl).GetField("lang", Private).SetValue(serialControl, new Language());
            var grid = new DataGridView();
            grid.Columns.Add("action_name", "action_name");
            grid.Columns.Add("action_cmd", "action_cmd");
            typeof(SerialControl).GetField("dataGridView", Private).SetValue(serialControl, grid);
            var host = new Form();
            host.Controls.Add(grid);
            host.Show();
            int row = grid.Rows.Add();
            grid.Rows[row].Cells["action_name"].Value = "Input *";
            // The current cell marks the row the dialog writes back to.
            grid.CurrentCell = grid.Rows[row].Cells["action_name"];
            var old = new WebSocketCmdModel { cmd = "OLD" };
            // The row's Tag holds the command model; the dialog is given a copy of it.
            grid.Rows[row].Cells["action_cmd"].Tag = old;
            using (var form = new WebSocketCmdEditForm(serialControl, new WebSocketCmdModel(old)))
            using (var driver = new Driver<WebSocketCmdEditForm>(f =>
            {
                Assert.Equal("OLD", Find<TextBox>(f, "editCmd").Text);
                Find<TextBox>(f, "editCmd").Text = command;
                Click(Find<Button>(f, "btnSave"));
                // An invalid command, such as IN [1,2 with its bracket unclosed, keeps the dialog
                // open with picWarning shown; a valid one closes it.
                Assert.Equal(!stored, f.Visible && Find<PictureBox>(f, "picWarning").Visible);
            }))
            {
                form.ShowDialog();
                object tag = grid.Rows[row].Cells["action_cmd"].Tag;
                // Only a valid command reaches the Tag's model; an invalid one leaves OLD and one
                // collected warning.
                Assert.Equal(stored ? command : "OLD", ((WebSocketCmdModel)tag).cmd);
                Assert.Equal(stored ? 0 : 1, driver.Texts.Count);
            }
            // The host form is closed here, as it is outside any using block.
            host.Close();
        }

        [Fact]
        public void HttpParameterRowsAreEditedRemovedAndSaved()
        {
            // httpProperties starts empty, so the dialog builds its default parameter rows.
            var cfg = new EthernetCfgModel { interval = "0", kaInterval = "5000", httpProperties = new HttpProperties() };
            var actions = new List<string>();
            // The dialog's handlers are run without showing it, as its Load would (FunctionControlInit).
            var form = new HttpScanAdvanced(ref cfg, ref actions);
            form.notifyAdvancedChangeEvent += b => { };
            // Calls a private method of the dialog by name with the given arguments.
            void Run(string name, params object[] args) => typeof(HttpScanAdvanced).GetMethod(name, Private).Invoke(form, args);
            Run("FunctionControlInit");
            Panel paramPanel = (Panel)Field(form, "paramPanel");
            // A new model starts with the username and password rows.
            var rows = paramPanel.Controls.OfType<HttpParamControl>().ToList();
            Assert.Equal(new[] { "username", "password" }, rows.Select(r => r.paramKey));
            Click(Find<Label>(rows[0], "btnRemove"));
            // Removing the first row moves the remaining one up to (5, 3).
            Assert.Equal(new System.Drawing.Point(5, 3), rows[1].Location);
            // The last row stays.
            Click(Find<Label>(rows[1], "btnRemove"));
            Assert.Single(paramPanel.Controls.OfType<HttpParamControl>());
            Run("addParamButton_Click", null, EventArgs.Empty);
            Run("addParamButton_Click", null, EventArgs.Empty);
            var added = paramPanel.Controls.OfType<HttpParamControl>().Skip(1).ToList();
            // New rows are stacked 5 pixels below the row above them.
            Assert.Equal(rows[1].Bottom + 5, added[0].Top);
            added[0].paramKey = "token";
            added[0].paramValue = "abc";
            // The second added row gets a key but no value, and it is absent from the saved list
            // below.
            added[1].paramKey = "half";
            // A closer with no callback closes the help dialog, whose texts begin with its type
            // name.
            using (var closer = new DialogCloser())
            {
                // The help for the rows.
                Run("exampleButton_Click", null, EventArgs.Empty);
                Assert.Contains(closer.Texts, t => t.StartsWith("KVInfoDialog"));
            }
            Run("btnSave_Click", null, EventArgs.Empty);
            // Only the remaining password row and the token row are saved; the removed username
            // row and the valueless half row are not.
            Assert.Equal(new[] { "password=password", "token=abc" }, cfg.httpProperties.paramList.Select(kv => kv.Key + "=" + kv.Value));
            // Disposed here because it was never shown or put in a using block.
            form.Dispose();
        }
    }
}
