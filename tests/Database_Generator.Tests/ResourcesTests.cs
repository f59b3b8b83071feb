/*
 * Checks through reflection and resource lookups that the program's embedded resources, designer
 * resource files, category list and a few platform-dependent helpers give the results the program
 * relies on. Private and static members such as Program.GetPath, CreateRoundRectRgn and the Pronto
 * helpers of SerialControl are reached by name with BindingFlags, and ref arguments are read back
 * from the argument array after Invoke.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Database_Generator.Helper;
using Database_Generator.TestCommandSendForm;
using Xunit;

namespace Database_Generator.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Assembly of the program under test, used to reach its internal types by name.
        /// </summary>
        static readonly Assembly App = typeof(MainForm).Assembly;
        const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Item keys of a designer combo box: Items("combox", 3) gives combox.Items, combox.Items1
        /// and combox.Items2.
        /// </summary>
        static string[] Items(string name, int count) =>
            Enumerable.Range(0, count).Select(i => name + ".Items" + (i == 0 ? "" : i.ToString())).ToArray();

        [Fact]
        public void EveryResourceMemberLoads()
        {
            var members = App.GetType("Database_Generator.Properties.Resources").GetProperties(Static)
                .Where(p => p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(string)).ToList();
            // The count is pinned, so adding or removing a Bitmap or string resource changes this
            // test too.
            Assert.Equal(45, members.Count);
            foreach (var p in members)
                Assert.NotNull(p.GetValue(null));
        }

        [Fact]
        public void CategoriesHaveUniqueIdsOutsideTheReservedOnes()
        {
            var ids = new CategoryLoader().getCategoryList().Select(c => int.Parse((string)c.Value)).ToList();
            Assert.True(ids.Count > 10);
            Assert.Equal(ids.Count, ids.Distinct().Count());
            // The listed ids must stay out of the category list.
            Assert.DoesNotContain(ids, id => id == 7 || id == 29 || id == 34 || (id >= 90000002 && id <= 99999999));
        }

        [Fact]
        public void EachDesignerFindsTheKeysItReads()
        {
            var sets = new (Type type, string[] keys)[]
            {
                (typeof(MainForm), new[] { "$this.ClientSize", "mainPanel.Size", "updateTypeNameMenuItem.Text" }),
                (typeof(ImportDeviceControl), new[] { "$this.Size", "dataGridView.Location", "labelRs232.Text" }),
                (typeof(EditControl), new[] { "$this.Size", "leftPanel.Dock", "checkSerial.Text" }),
                (typeof(QuickLearnControl), new[] { "$this.Size", "dataGridView.Size" }),
                (typeof(RelayControl), Items("combox", 5)),
                (typeof(HTTPConfig), Items("comboboxSecurity", 2).Concat(Items("comboboxMethod", 9)).Concat(Items("comboBoxContentType", 8)).ToArray()),
                (typeof(TestCommandForm), new[] { "$this.Icon" }),
                (typeof(SendTestCommandForm), new[] { "dataGridViewCellStyle1.NullValue", "$this.Icon" }),
            };
            foreach (var (type, keys) in sets)
            {
                var rm = new ComponentResourceManager(type);
                // Every entry of the invariant resource set must load, not just the named keys.
                foreach (DictionaryEntry entry in rm.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                    Assert.NotNull(entry.Value);
                foreach (var key in keys)
                    Assert.True(rm.GetObject(key) != null, type.Name + ": " + key);
            }
            var http = new ComponentResourceManager(typeof(HTTPConfig));
            Assert.Equal("HTTP", http.GetString("comboboxSecurity.Items"));
            Assert.Contains("application/json", Items("comboBoxContentType", 8).Select(http.GetString));
            var relay = new ComponentResourceManager(typeof(RelayControl));
            Assert.Equal(new[] { "", "Open", "Close", "Toggle", "Pulse" }, Items("combox", 5).Select(relay.GetString));
            Assert.Equal(new Size(800, 576), new ComponentResourceManager(typeof(MainForm)).GetObject("mainPanel.Size"));
        }

        [Fact]
        public void CommonDocumentsIsUnderHome()
        {
            var getPath = App.GetType("Database_Generator.Program").GetMethod("GetPath", Static, null, new[] { typeof(string) }, null);
            // GetPath answers for the common documents folder with HOME followed by /Documents.
            Assert.Equal(Environment.GetEnvironmentVariable("HOME") + "/Documents", getPath.Invoke(null, new object[] { "CSIDL_COMMON_DOCUMENTS" }));
        }

        [Fact]
        public void ScreenAndRegionCallsAnswerLikeWindows()
        {
            Assert.Equal(96, DpiScaleUtils.DpiX);
            new Region().Dispose(); // in the program GDI+ is started before a dialog asks for its region
            var create = typeof(HttpScanAdvanced).GetMethod("CreateRoundRectRgn", Static);
            // A 100 by 50 rectangle with 20 by 20 rounded corners: the centre and a point near the
            // left edge are inside, (1, 1) is cut off by the rounding, and x = 100 lies on the
            // excluded right edge.
            using (var region = Region.FromHrgn((IntPtr)create.Invoke(null, new object[] { 0, 0, 100, 50, 20, 20 })))
            {
                Assert.True(region.IsVisible(50, 25));
                Assert.True(region.IsVisible(10, 25));
                Assert.False(region.IsVisible(1, 1));
                Assert.False(region.IsVisible(100, 25));
            }
        }

        [Theory]
        [InlineData("00 00 00 6D 00 02 00 01 01 56 00 AB 00 15 00 40 00 15 0F 1B", 0)]
        [InlineData("0000 006D 0002 0001 0156 00AB 0015 0040", -1)]
        [InlineData("0000 006D 0002 0001 0156 00AB 0015 0040 0015 0F1", -1)]
        [InlineData("0000 0000 0001 0000 0156 00AB", -1)]
        [InlineData("0000 006D 0000 0000", -1)]
        public void ProntoCodesAreCheckedByTheirHeader(string code, int expected)
        {
            // checkProntoFormat returns 0 for an accepted code and -1 otherwise; of these cases
            // only the first is accepted.
            var check = typeof(SerialControl).GetMethod("checkProntoFormat", Static);
            Assert.Equal(expected, check.Invoke(null, new object[] { code }));
        }

        [Fact]
        public void ProntoCodeConvertsThroughTheCallersBufferProtocol()
        {
            var convert = typeof(SerialControl).GetMethod("convertToDrarotec", Static);
            // The first accepted code from the theory above, written without spaces.
            string learnCmd = "0000006D000200010156" + "00AB001500400015" + "0F1B";
            int capacity = learnCmd.Length;
            var args = new object[] { learnCmd, new StringBuilder(capacity), capacity };
            // A buffer as long as the input is refused with -2, and the method writes a size into
            // its ref argument, which Invoke copies back into args[2].
            Assert.Equal(-2, convert.Invoke(null, args));
            args[1] = new StringBuilder((int)args[2]);
            // A buffer of the size written back lets the second call succeed.
            Assert.Equal(0, convert.Invoke(null, args));
            Assert.Equal("B0140006" + "01" + "006D015600AB0015004000150F1B" + "0A", args[1].ToString());
            // A code cut off after its header fails with -1 even with room in the buffer.
            Assert.Equal(-1, convert.Invoke(null, new object[] { "0000006D0002", new StringBuilder(40), 40 }));
        }
    }
}
