/*
 * Exercises GlobalHelper's escape and hex conversions, the command-template parsing behind the
 * drop-down menus, the IR learn checksum, the HTTP form post to the controller and a few grid
 * helpers. Each test feeds literal inputs and compares exact outputs. Several pair a conversion
 * with its inverse to show that the round trip gives back the input. The HTTP test serves one
 * request from an HttpListener on a free loopback port. It changes the static testHttpPort and
 * restores it in finally. The grid tests build DataGridView and DataTable objects in memory, and
 * the painting test draws the grid into a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Database_Generator;
using Xunit;

namespace Database_Generator.Tests
{
    public class GlobalHelperTests
    {
        // Library upgrade to version 8 (DatabaseConvert.ConvertActionCommand): the stored hex with
        // its '@' slots is read, its quotes are escaped, and it is stored as hex again.
        [Fact]
        public void Version8ConversionEscapesQuotesAndKeepsSlots()
        {
            // DatabaseConvert is reached by reflection and invoked as a static method with a null
            // target. In the first case the 22 byte before the slot gets a 5C in front of it,
            // while the '@' and the 0D pass through. In the second case the quote already has its
            // 5C, so nothing is added.
            var convert = typeof(GlobalHelper).Assembly.GetType("Database_Generator.DatabaseConvert").GetMethod("ConvertActionCommand");
            Assert.Equal("415C22@0D", convert.Invoke(null, new object[] { "4122@0D" }));
            Assert.Equal("5C22", convert.Invoke(null, new object[] { "5C22" }));
        }

        [Fact]
        public void EscapesResolveAndShowBothWays()
        {
            // The input is verbatim, so each escape arrives as two or more characters. Both \x0D
            // and \r become a carriage return, \e becomes 0x1B, and \\ becomes a single backslash.
            Assert.Equal("PWR ON\r\n\0\a\b\t\v\x1B\\", GlobalHelper.AnalyizeZhuanYi(@"PWR ON\x0D\n\0\a\b\t\v\e\\"));
            // Unknown escapes, bad \x and a trailing backslash stay as written; so does the \" of
            // an escaped quote.
            Assert.Equal(@"a\q\x4G\x4\""\", GlobalHelper.AnalyizeZhuanYi(@"a\q\x4G\x4\""\"));

            // These raw characters must survive display and re-parsing: control characters, 0x7F
            // and 0xFF, a backslash followed by 'n', a backslash-quote pair and a trailing
            // backslash.
            string bytes = "A\r\n\x01\x7F\xFF\\n\\\"\\";
            string shown = GlobalHelper.ShowZhuanYiInCmd(bytes);
            // Display keeps printable text and writes CR and LF as \r and \n. Other unprintable
            // bytes become \xNN. The backslash before 'n' is doubled so it is not read back as a
            // line feed. The \" pair and the final lone backslash stay as they are.
            Assert.Equal(@"A\r\n\x01\x7F\xFF\\n\""\", shown);
            // Parsing the shown text must give back the exact original string.
            Assert.Equal(bytes, GlobalHelper.AnalyizeZhuanYi(shown));

            string summary = "Line 1\r\n\tC:\\new \u4E2D\x07";
            // The summary form differs from the command form: CR, LF and tab stay raw, and so does
            // the non-ASCII character. Only the path backslash is doubled and only 0x07 becomes
            // \a.
            Assert.Equal("Line 1\r\n\tC:\\\\new \u4E2D\\a", GlobalHelper.ShowZhuanYiInSummary(summary));
            Assert.Equal(summary, GlobalHelper.AnalyizeZhuanYi(GlobalHelper.ShowZhuanYiInSummary(summary)));
        }

        [Fact]
        public void HexConvertsBothWays()
        {
            // Escapes are resolved first, so \r reaches AsciiToHex as one character and ends as
            // 0D. Every character becomes two uppercase hex digits.
            Assert.Equal("505752204F4E0D", GlobalHelper.AsciiToHex(GlobalHelper.AnalyizeZhuanYi(@"PWR ON\r"), false));
            // With the second argument false, '@' is an ordinary character and gives 40. With true
            // it stays as a literal slot marker between the hex bytes.
            Assert.Equal("4040", GlobalHelper.AsciiToHex("@@", false));
            Assert.Equal("41@42", GlobalHelper.AsciiToHex("A@B", true));
            // A character up to 0xFF gives one byte. A character above that gives its UTF-8 bytes,
            // three here.
            Assert.Equal("FFE4B8AD", GlobalHelper.AsciiToHex("\xFF\u4E2D", false));
            // The output of AsciiStringToHexString is accepted by HexToASCII, trailing line feed
            // included.
            Assert.Equal("print(1)\n", GlobalHelper.HexToASCII(GlobalHelper.AsciiStringToHexString("print(1)\n", false)));

            // Spaces between bytes and lowercase digits are accepted, and ff comes back as the
            // single character 0xFF.
            Assert.Equal("PWR\xFF", GlobalHelper.HexToASCII("50 57 52 ff"));
            Assert.Equal("", GlobalHelper.HexToASCII(""));
            // Not whole hex bytes: returned as given.
            Assert.Equal("ABC", GlobalHelper.HexToASCII("ABC"));
            Assert.Equal("4G", GlobalHelper.HexToASCII("4G"));
            Assert.True(GlobalHelper.IsHexCharacter('f') && !GlobalHelper.IsHexCharacter('g'));
        }

        // The rule of SerialControl.DoDropMenuMapping and isCmdValid: one '*' in the name per
        // [..] or (..) group outside quotes, and no bracket inside another.
        [Theory]
        [InlineData("Input *", "IN [1,2,3]", true, false)]
        [InlineData("Input", "IN [1,2,3]", false, false)]
        [InlineData("Set * to *", "S (v) [\"a]\"=\"1\",\"b(\"=\"2\"]", true, false)]
        [InlineData("Set *", "S [a[b]]", false, true)]
        [InlineData("Set * *", "S (a)[b] ]", true, false)]
        [InlineData("Set *", "S [(a)]", false, true)]
        public void PlaceholderCountDecidesFormatError(string name, string cmd, bool countsMatch, bool nested)
        {
            // Quoted text is dropped before brackets are counted. In the third case the ']' and
            // '(' inside quotes therefore form no groups, and the count is 2, matching the two
            // stars.
            string outside = GlobalHelper.ExtractTextOutsideQuotes(cmd);
            int groups = GlobalHelper.CountBracketPairs(outside) + GlobalHelper.CountParenthesesPairs(outside);
            // GetAppearTimes takes a regex, and [\\*] matches a literal star. In the fifth case
            // the stray ']' after (a)[b] forms no pair, so the count stays at 2.
            Assert.Equal(countsMatch, groups == GlobalHelper.GetAppearTimes(name, "[\\*]"));
            // Nesting is checked on the whole command. A paren group inside brackets counts as
            // nested, just as brackets inside brackets do.
            Assert.Equal(nested, GlobalHelper.HasNestedBrackets(cmd));
        }

        [Fact]
        public void DropMenuTextAndTemplatesSplitAndFill()
        {
            // Commas inside quotes do not split, and a trailing comma yields a final empty item.
            Assert.Equal(new List<string> { "\"a,b\"=\"1\"", "2", "" }, GlobalHelper.SplitByCommaIgnoringQuotes("\"a,b\"=\"1\",2,"));
            var values = new List<string> { "5", "ON" };
            // Each (..) or [..] group takes the next value in order: (v) becomes 5 and [ON,OFF]
            // becomes ON. The \r escape in the template becomes a real carriage return.
            Assert.Equal("SET 5 ON\r", GlobalHelper.CalculateSendCommand(@"SET (v) [ON,OFF]\r", values, false));
            // With the flag true the template is treated as JSON. The (v) group still takes the
            // first value, but the array [1] stays as written.
            Assert.Equal("{\"v\":5,\"l\":[1]}", GlobalHelper.CalculateSendCommand("{\"v\":(v),\"l\":[1]}", values, true));

            string error = "";
            // An unquoted range group such as (0-100) is accepted as a JSON value, and a quoted
            // "(name)" is accepted as a string. The missing comma in the second call makes it fail
            // and fills error.
            Assert.True(GlobalHelper.CheckAndRestoreJson("{\"v\": (0-100), \"s\": \"(name)\"}", ref error));
            Assert.False(GlobalHelper.CheckAndRestoreJson("{\"v\": (0-100) \"s\": 1}", ref error));
            Assert.NotEqual("", error);

            // Range bounds: leading zeros, the last digit not counted.
            Assert.Equal(new[] { 2, 0, 0 }, new[] { GlobalHelper.CountZero("007"), GlobalHelper.CountZero("0"), GlobalHelper.CountZero("10") });
        }

        // IR learn then test: the learned frame of the reply becomes the stored code, which
        // SerialControl.GetShootingDataByRepeateTime rewrites with the repeat count and checksum.
        [Fact]
        public void LearnedFrameBecomesShootingFrame()
        {
            // The learn reply holds the success prefix, then Data= followed by a five-byte header
            // and the learned frame.
            string reply = "A7;result=00;Data=B0 05 00 26 26 b0 0b 00 06 00 10 20 30 40 50 F6";
            string learnData = reply.Replace(IRLearningHelper.responseSuccess, "").Replace("Data=B0 05 00 26 26 ", "");
            // GetShootingData is expected to return the learned frame's bytes as one uppercase hex
            // string without spaces.
            string code = GlobalHelper.GetShootingData(learnData);
            Assert.Equal("B00B0006001020304050F6", code);

            // The rewrite keeps the first four bytes (B00B0006) and puts the repeat count 3, as
            // 03, in place of the fifth byte (00). It keeps the next five bytes (1020304050) and
            // drops the old checksum F6, giving B00B0006031020304050 to be checksummed.
            string newCmd = code.Substring(0, 8) + 3.ToString("X2") + code.Substring(10, code.Length - 12);
            Assert.Equal(0xF9, GlobalHelper.GetCrcByte(newCmd));
            // The controller's own frames carry the same checksum.
            Assert.Equal(0x01, GlobalHelper.GetCrcByte(IRLearningHelper.INTO_LEARNING_CMD.Substring(0, 8)));
            Assert.Equal(0x04, GlobalHelper.GetCrcByte("B0 09 00 06 00 00 FF FF"));
            Assert.Equal(0x81, GlobalHelper.GetCrcByte("B0 05 00 81"));
        }

        [Fact]
        public async Task SendCmdPostsTheFormToTheController()
        {
            // Binding to port 0 lets the system pick a free port. The probe is stopped at once so
            // the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string oldPort = GlobalHelper.testHttpPort;
            // testHttpPort is static and goes into the URL. Its old value is kept and put back in
            // finally, so other tests see it unchanged.
            GlobalHelper.testHttpPort = ":" + port;
            string url = GlobalHelper.GetHttpOrHttps() + "127.0.0.1" + GlobalHelper.testHttpPort + IRLearningHelper.protocalSerial;
            try
            {
                string request = null;
                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                    listener.Start();
                    // A worker serves exactly one request. It records the method, path, content
                    // type and body, then answers with a fixed reply that SendCmd must return.
                    Task serve = Task.Run(() =>
                    {
                        HttpListenerContext context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " "
                                + context.Request.ContentType + " " + reader.ReadToEnd();
                        }
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes("A15;result=00;res='PWR ON'");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    });
                    var fields = new Dictionary<string, string> { { "port", "1" }, { "data", "505752204F4E0D" }, { "pwd", "a&b c" }, { "ack", "1" } };
                    // SendCmd blocks until the reply arrives. The worker is awaited afterwards so
                    // that an exception inside it surfaces in this test.
                    string reply = GlobalHelper.SendCmd(url, fields, 5);
                    await serve;
                    Assert.Equal("A15;result=00;res='PWR ON'", reply);
                    // The body is the fields joined with & in insertion order, with each value
                    // sent as given. The & and the space in the pwd value are not encoded.
                    Assert.Equal("POST /cgi/serial.cgi application/x-www-form-urlencoded port=1&data=505752204F4E0D&pwd=a&b c&ack=1", request);
                }
                // Nobody listening: the timeout reply.
                Assert.Equal(IRLearningHelper.responseTimeOut, GlobalHelper.SendCmd(url, new Dictionary<string, string> { { "cmd", "B005000101" } }, 2));
            }
            finally
            {
                GlobalHelper.testHttpPort = oldPort;
            }
        }

        [Fact]
        public void LinkWarningShowsMessageAndLink()
        {
            // DialogCloser closes the dialogs shown while it lives and collects their texts in
            // All. This lets the call return instead of waiting for a user.
            using (var closer = new DialogCloser())
            {
                GlobalHelper.ShowLinkWarning("Update the firmware", FormStartPosition.CenterScreen, IRLearningHelper.FWVersionLink);
                Assert.Contains("Update the firmware", closer.All);
                Assert.Contains(IRLearningHelper.FWVersionLink, closer.All);
            }
        }

        // Name-header clicks on a function list: descending first (lists load ascending), then
        // ascending, with the header's sort arrow following.
        [Fact]
        public void NameHeaderClickSortsTheFunctionList()
        {
            using (var grid = new DataGridView())
            {
                grid.AllowUserToAddRows = false;
                // NotSortable keeps the grid from sorting by itself, so the order seen is the one
                // OrderFunctionList sets.
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "action_name", SortMode = DataGridViewColumnSortMode.NotSortable });
                foreach (string name in new[] { "b", "C", "a" })
                {
                    grid.Rows.Add(name);
                }
                int upOrDown = 1;
                // With upOrDown at 1, the header shows the ascending arrow, matching a freshly
                // loaded list.
                GlobalHelper.ChangeOrderImage(grid, ref upOrDown);
                Assert.Equal(SortOrder.Ascending, grid.Columns[0].HeaderCell.SortGlyphDirection);

                // A click with upOrDown at 1 sorts descending and sets it to 0. The comparison
                // ignores case, so C sits above b.
                GlobalHelper.OrderFunctionList(grid, ref upOrDown);
                Assert.Equal(0, upOrDown);
                Assert.Equal("C,b,a", Names(grid));
                Assert.Equal(SortOrder.Descending, grid.Columns[0].HeaderCell.SortGlyphDirection);
                // The next click, with upOrDown at 0, sorts ascending again.
                GlobalHelper.OrderFunctionList(grid, ref upOrDown);
                Assert.Equal("a,b,C", Names(grid));
            }
        }

        // Type-ahead (DataGridViewFilter): the names matching the typed prefix, each with its row
        // index, in no set order; the nearest match below the current row is chosen, wrapping to
        // the topmost.
        [Fact]
        public void TypeAheadPicksTheNextMatch()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("action_name");
            table.Columns.Add("index");
            foreach (string name in new[] { "Power On", "Input", "Power Off", "power 2" })
            {
                table.Rows.Add(name, table.Rows.Count.ToString());
            }
            // LIKE on a DataTable ignores case by default, so the matches are rows 0, 2 and 3.
            System.Data.DataRow[] matches = table.Select("action_name like 'po%'");
            // From row 1 the nearest match below is row 2. From row 0 it is also row 2, since the
            // current row itself is not chosen. From row 3 nothing lies below, so the search wraps
            // to row 0.
            Assert.Equal("2", matches[GlobalHelper.SearchFilterRow(1, matches)][1]);
            Assert.Equal("2", matches[GlobalHelper.SearchFilterRow(0, matches)][1]);
            Assert.Equal("0", matches[GlobalHelper.SearchFilterRow(3, matches)][1]);
        }

        private static string Names(DataGridView grid)
        {
            var names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                names.Add(row.Cells[0].Value.ToString());
            }
            return string.Join(",", names);
        }

        // The IR grid's Learn/Test buttons: the column's cells are disable-button cells, and a
        // disabled one paints greyed.
        [Fact]
        public void DisabledButtonCellsPaintGreyed()
        {
            using (var form = new Form())
            using (var grid = new DataGridView { AllowUserToAddRows = false, Size = new Size(200, 100) })
            {
                form.Controls.Add(grid);
                grid.Columns.Add(new DataGridViewDisableButtonColumn { Name = "testIR", Text = "Test", Width = 80 });
                // Two rows are added: row 0 stays enabled for comparison and row 1 is disabled.
                grid.Rows.Add(2);
                var cell = (DataGridViewDisableButtonCell)grid.Rows[1].Cells["testIR"];
                Assert.True(cell.Enabled);
                cell.Enabled = false;
                cell.TextFont = new Font("Microsoft Sans Serif", 9);

                using (var bitmap = new Bitmap(200, 100))
                {
                    // DrawToBitmap paints the grid off screen, so the caption's pixels can be
                    // measured without showing the form.
                    grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 100));
                    // The caption's darkest pixel: black text when enabled, grey when disabled.
                    Assert.True(Darkest(bitmap, grid.GetCellDisplayRectangle(0, 0, false)) < 0.2f);
                    Assert.True(Darkest(bitmap, grid.GetCellDisplayRectangle(0, 1, false)) > 0.4f);
                }
            }
        }

        private static float Darkest(Bitmap bitmap, Rectangle cell)
        {
            // The rectangle is shrunk so the measured area stays clear of the cell's edges and
            // takes in the caption only.
            cell.Inflate(-8, -6);
            float darkest = 1;
            // GetBrightness runs from 0 for black to 1 for white, so the lowest value found is the
            // area's darkest pixel.
            for (int x = cell.Left; x < cell.Right; x++)
                for (int y = cell.Top; y < cell.Bottom; y++)
                    darkest = Math.Min(darkest, bitmap.GetPixel(x, y).GetBrightness());
            return darkest;
        }
    }
}
