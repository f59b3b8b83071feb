/*
 * Round-trip tests for the device data models. They cover the text that the serial, IR, relay and
 * LAN settings write into T_DevCfg, the JSON of the misc and advancedCfg columns, and the
 * drop-down parsing of the command test dialog. Most tests build a model, write it with generate
 * or serialize it, read it into a fresh object, and compare the two as Newtonsoft JSON. That
 * comparison checks every serialized member at once. The WinForms tests read private controls by
 * field name through reflection, so renaming those fields breaks them.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Database_Generator;
using Database_Generator.DataModel;
using Database_Generator.TestCommandSendForm;
using Newtonsoft.Json;
using Xunit;

namespace Database_Generator.Tests
{
    public class DataModelTests
    {
        // ---- T_DevCfg text of the serial, IR and relay functions ----

        [Fact]
        public void SerialCfgSurvivesGenerateAndParse()
        {
            // Every field differs from its default, so a value that generate drops or parse
            // ignores shows up as a difference in the JSON comparison below.
            var cfg = new SerialCfgModel
            {
                interval = "500", receiveTime = "2000", feedbackTimeout = "300", kaCmd = "50570D", kaInterval = "5000",
                checksumType = (int)SerialChecksumType.Modbus, defaultBaudRate = "115200", dataBit = "7",
                parityBit = "e", stopBit = "2", flowControl = "h", duplexMode = "rs485", oldCfg = false
            };
            string text = cfg.generate();
            // The text begins with the function code and ends with the bare duplex-mode entry,
            // which carries no key.
            Assert.StartsWith("cfg=8,", text);
            Assert.EndsWith(",rs485", text);

            var read = new SerialCfgModel();
            read.parse(text);
            // Comparing serialized JSON instead of single fields makes any field added to the
            // model part of the round trip.
            Assert.Equal(JsonConvert.SerializeObject(cfg), JsonConvert.SerializeObject(read));
        }

        [Fact]
        public void SerialCfgKeepsDefaultsForMissingOrEmptyEntries()
        {
            // a row as stored before the serial settings were written, after the version 1 conversion appended ",rs232"
            var cfg = new SerialCfgModel();
            // Worked case: "Interval=" and "BaudRate=" are empty, so the defaults "0" and "9600"
            // stay. Parity=o overrides "n". Keys that are absent keep their defaults, and the
            // trailing bare entry becomes the duplex mode.
            cfg.parse("cfg=8,Interval=,ReceiveTime=300,KACmd=,BaudRate=,Parity=o,rs232");
            Assert.Equal("8", cfg.cfg);
            Assert.Equal("0", cfg.interval);
            Assert.Equal("9600", cfg.defaultBaudRate);
            Assert.Equal("o", cfg.parityBit);
            Assert.Equal(new[] { "rs232", "n", "8", "1", "100", "", "1000" },
                new[] { cfg.duplexMode, cfg.flowControl, cfg.dataBit, cfg.stopBit, cfg.feedbackTimeout, cfg.kaCmd, cfg.kaInterval });
            Assert.Equal((int)SerialChecksumType.None, cfg.checksumType);

            // The same object is parsed again, and the upper-case bare entry "RS422" is stored in
            // lower case.
            cfg.parse("cfg=8,Interval=0,RS422");
            Assert.Equal("rs422", cfg.duplexMode);
        }

        [Fact]
        public void SerialSettingsPanelShowsTheStoredSettings()
        {
            var cfg = new SerialCfgModel();
            // The settings pass through generate and parse first, so the panel sees values in the
            // form they take after being read from a row.
            cfg.parse(new SerialCfgModel { defaultBaudRate = "19200", parityBit = "e", flowControl = "h", duplexMode = "rs485" }.generate());
            // The panel takes both models by ref, so an empty advanced configuration is made from
            // "{}".
            var adv = AdvancedCfg.create("{}");
            using (var panel = new SerialSettingsPanel(ref cfg, ref adv))
            {
                // Reads a private combo box by its field name. The expected texts show the mapping
                // from stored codes to display names: "e" becomes "Even", "h" becomes "CTS/RTS",
                // "rs485" becomes "RS485", and an unset data bit shows the default "8".
                string Combo(string name) => ((ComboBox)typeof(SerialSettingsPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Text;
                Assert.Equal("19200", Combo("comboBaud"));
                Assert.Equal("Even", Combo("comboParity"));
                Assert.Equal("CTS/RTS", Combo("comboFlowControl"));
                Assert.Equal("RS485", Combo("comboType"));
                Assert.Equal("8", Combo("comboDataBit"));
            }
        }

        [Fact]
        public void IrAndRelayCfgCarryTheirCodeAndInterval()
        {
            var ir = new IrCfgModel { interval = "1500" };
            var relay = new RelayCfgModel();
            Assert.Equal("cfg=4,Interval=1500", ir.generate());
            // A relay model that was never given an interval still writes "Interval=0".
            Assert.Equal("cfg=2,Interval=0", relay.generate());

            var irRead = new IrCfgModel();
            irRead.parse(ir.generate());
            Assert.Equal("1500", irRead.interval);
            var relayRead = new RelayCfgModel();
            // A stored row holding only the code reads back with the default interval, so generate
            // gives the full text again.
            relayRead.parse("cfg=2");
            Assert.Equal("cfg=2,Interval=0", relayRead.generate());
        }

        [Fact]
        public void LanCfgReadsWebSocketSettingsBeforeAnotherEntryAndReplacesStoredKeysInAnyCase()
        {
            var read = new EthernetCfgModel();
            // ",Extra=1" follows the WebSocket entries, so reading uriPath must not depend on
            // those entries ending the text.
            read.parse(new EthernetCfgModel { port = "80", webSocketProperties = new WebSocketProperties { uriPath = "/ws" } }.generate() + ",Extra=1");
            Assert.Equal("/ws", read.webSocketProperties.uriPath);

            // The same expectations are checked with and without HTTP properties, because those
            // add entries to the generated text.
            foreach (var cfg in new[] { new EthernetCfgModel { port = "24" }, new EthernetCfgModel { port = "24", httpProperties = new HttpProperties { authType = "1", timeout = "5" } } })
            {
                // oriCfg is the stored text. Its lower-case "port=23" must be replaced by the new
                // port, not kept beside it, and the unknown "Foo=1" must survive at the end.
                cfg.oriCfg = "cfg=16,port=23,Foo=1";
                string text = cfg.generate();
                read = new EthernetCfgModel();
                read.parse(text);
                Assert.Equal("24", read.port);
                Assert.EndsWith(",Foo=1", text);
            }
        }

        // ---- JSON of the misc / return_message columns and of advancedCfg ----

        [Fact]
        public void ConvertedReturnMessagesReadBackAsFeedbackList()
        {
            // DatabaseConvert (internal) writes this into misc when it converts an older library
            var convert = typeof(SerialCfgModel).Assembly.GetType("Database_Generator.DatabaseConvert");
            // The method is internal, so it is found by name and invoked statically. Its argument
            // holds two messages separated by "<br>".
            string misc = (string)convert.GetMethod("GetDefaultFeedbackNameList").Invoke(null, new object[] { "OK<br>ERR" });
            var list = MessageListObject.Create(misc);
            Assert.Equal(-1, list.actionInfo.serialNumber);
            // Each message gets a generated name numbered from 1 in input order.
            Assert.Equal(new[] { "Feedback 1", "Feedback 2" }, list.feedbackList.ConvertAll(f => f.name));
            Assert.Equal(new[] { "OK", "ERR" }, list.feedbackList.ConvertAll(f => f.message));
        }

        [Fact]
        public void MessageListObjectJsonAndCopy()
        {
            // An empty JSON object still yields a usable object: serial number -1 and an empty,
            // non-null feedback list.
            var empty = MessageListObject.Create("{}");
            Assert.Equal(-1, empty.actionInfo.serialNumber);
            Assert.Empty(empty.feedbackList);

            var stored = MessageListObject.Create("{\"actionInfo\":{\"serialNumber\":7},\"feedbackList\":[{\"name\":\"Ack\",\"message\":\"OK\"}]}");
            Assert.Equal(7, stored.actionInfo.serialNumber);
            // toJsonString output read back through Create keeps the stored message.
            Assert.Equal("OK", MessageListObject.Create(stored.toJsonString()).feedbackList[0].message);

            // The copy constructor must copy deeply. Changing the copy's actionInfo, a list item,
            // or the list itself leaves the source untouched, as the three assertions below check.
            var copy = new MessageListObject(stored);
            copy.actionInfo.serialNumber = 8;
            copy.feedbackList[0].message = "ERR";
            copy.feedbackList.Add(new FeedbackModel());
            Assert.Equal(7, stored.actionInfo.serialNumber);
            Assert.Equal("OK", stored.feedbackList[0].message);
            Assert.Single(stored.feedbackList);
        }

        [Fact]
        public void ScriptListRoundTripsThroughAdvancedCfg()
        {
            var script = new ScriptModel { name = "Poll", content = "41", frequency = 2000, triggerMode = 1 };
            script.variableList.Add(new VariableModel { id = "1", name = "level", fullName = "vk_var_1_level", type = "HEX", min = "00", max = "FF", defaultValue = "00" });
            var cfg = new AdvancedCfg { scriptList = new List<ScriptModel> { script } };
            // saved as SaveDeviceData does
            string json = JsonConvert.SerializeObject(cfg, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            var read = AdvancedCfg.create(json);
            // IsScripNameExists is the method's actual name.
            Assert.True(read.IsScripNameExists("Poll"));
            Assert.Equal(JsonConvert.SerializeObject(script), JsonConvert.SerializeObject(read.scriptList[0]));

            // Changing the copy's variable must not reach the original, so variableList is copied
            // item by item, not shared.
            var copy = new ScriptModel(read.scriptList[0]);
            copy.variableList[0].max = "7F";
            Assert.Equal("FF", read.scriptList[0].variableList[0].max);
        }

        // ---- the [..] drop-down token of the test dialog ----

        [Fact]
        public void TestDialogExpandsDropDownIntoCommandsAndNames()
        {
            // The command holds a literal backslash-r and a named drop-down token. The dialog
            // turns these into a carriage return and one command per option.
            using (var form = new TestCommandForm("Input *", "IN [\"HDMI\"=1,\"VGA\"=2]\\r", "ASCII", false, null, "Serial", "", "", null))
            {
                int idx = 0;
                // Each option's value replaces the bracketed token, giving one command per option
                // in the order written.
                Assert.Equal(new[] { "IN 1\r", "IN 2\r" }, form.CalculateCommandList("IN [\"HDMI\"=1,\"VGA\"=2]\\r", ref idx));
                // The "*" in the function name is replaced by each option's key, in the same order
                // as the commands.
                Assert.Equal(new[] { "Input HDMI", "Input VGA" }, form.CalculateFunctionList("Input *"));
            }
            // a text part that starts on a new line, and four drop-downs of 256 options, which are
            // too many to send all
            using (var form = new TestCommandForm("Level", "L[000-255][000-255][000-255][000-255]\r\nB", "ASCII", false, null, "Serial", "", "", null))
            {
                // Four tokens of 256 options each multiply to far more combinations than the
                // dialog offers to send at once, so the send-all choice is disabled.
                Assert.False(((RadioButton)typeof(TestCommandForm).GetField("sendAllRadioBtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Enabled);
            }
        }

        [Fact]
        public void TestDialogFillsEachHttpSectionFromItsOwnControls()
        {
            var http = new HTTPConfigData();
            // The URI holds a (..) variable and a drop-down, the parameter holds a drop-down, and
            // the body holds a variable. Each section is filled separately.
            http.action_cmd.command.uri = "/a/(id)/[\"x\"=1,\"y\"=2]";
            http.action_cmd.command.param = "k=[\"x\"=3,\"y\"=4]";
            http.action_cmd.command.body = "{\"v\":(b)}";
            http.action_cmd.setting.applyJsonFormat = true;
            using (var form = new TestCommandForm("Go", http.toJsonString("$http"), "ASCII", true, null, "Ethernet", "", "", null))
            {
                form.Show();
                var sent = (List<string>)typeof(TestCommandForm).GetMethod("GenerateTestCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var command = HTTPConfigData.create(sent[0]).action_cmd.command;
                // Each section is filled from its own controls. A (..) variable keeps its inner
                // text without the parentheses, and each drop-down contributes its first option: 1
                // in the URI and 3 in the parameter.
                Assert.Equal(new[] { "/a/id/1", "k=3", "{\"v\":b}" }, new[] { command.uri, command.param, command.body });
            }
        }

        /// <summary>
        /// Ranges keep the start's zero padding, step through negatives, and step decimals by the
        /// last digit's place (0.5, 0.6, 0.7). HEX ranges come out upper case with spaces ignored.
        /// In ASCII mode "0A-0C" is not a range, and a descending "5-2" stays literal. A quoted
        /// "a,b" keeps its comma, which the test turns into "|" before splitting.
        /// </summary>
        [Theory]
        [InlineData("[001-003]", "ASCII", "001,002,003")]
        [InlineData("[-1-1]", "ASCII", "-1,0,1")]
        [InlineData("[0.5-0.7]", "ASCII", "0.5,0.6,0.7")]
        [InlineData("[A-C]", "ASCII", "A,B,C")]
        [InlineData("[0a-0C]", "HEX", "0A,0B,0C")]
        [InlineData("[0 A- 0C ]", "HEX", "0A,0B,0C")]
        [InlineData("[0A-0C]", "ASCII", "0A-0C")]
        [InlineData("[5-2,ON,\"a,b\"]", "ASCII", "5-2,ON,a|b")]
        public void DropDownOptions(string token, string mode, string expected)
        {
            var utils = new SendFormParsingUtils();
            var keys = new List<string>();
            // With false and no name=value pairs, each key equals its value.
            var values = utils.GetDropMenuRange(token, mode, ref keys, false);
            Assert.Equal(expected.Split(','), values.ConvertAll(v => v.Replace(',', '|')));
            Assert.Equal(values, keys);
            // GetDropdownOptionCnt must agree with the expanded list for every case.
            Assert.Equal(values.Count, utils.GetDropdownOptionCnt(token, mode));
        }

        [Fact]
        public void DropDownKeysCountsAndMalformedToken()
        {
            var utils = new SendFormParsingUtils();
            var keys = new List<string> { "old" };
            // Quotes are removed from a key ("On") and from a value ("00"), and a range mixed with
            // named options still expands. The "old" entry is replaced, not appended to.
            var values = utils.GetDropMenuRange("PWR [\"On\"=01,Off=\"00\",1-2]", "ASCII", ref keys, false);
            Assert.Equal(new[] { "01", "00", "1", "2" }, values);
            Assert.Equal(new[] { "On", "Off", "1", "2" }, keys);
            // With the last argument true, keys keep their surrounding quotes.
            utils.GetDropMenuRange("[\"On\"=01]", "ASCII", ref keys, true);
            Assert.Equal(new[] { "\"On\"" }, keys);

            // counted without expanding, so the dialog can refuse a list over its limit
            Assert.Equal(256, utils.GetDropdownOptionCnt("[00-FF]", "HEX"));
            // The range 0-9999 gives 10000 options, and the named option adds one, so 10001.
            Assert.Equal(10001, utils.GetDropdownOptionCnt("[0-9999,\"off\"=x]", "ASCII"));

            List<string> none = null;
            // An unclosed token yields no options, but a keys list is still created in place of
            // the null.
            Assert.Empty(utils.GetDropMenuRange("[1-3", "ASCII", ref none, false));
            Assert.NotNull(none);
            // Text without a bracketed token counts as zero options.
            Assert.Equal(0, utils.GetDropdownOptionCnt("no token", "HEX"));
        }
    }
}
