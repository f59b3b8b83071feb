/*
 * Integration tests that build real library files in a fresh temporary folder and drive the
 * library operations through AccessHelper's static connections. The constructor creates the vendor
 * library with one model, three actions and a data sheet. Each test adds its own files through
 * Library, opens them, calls the operation under test, and checks the result through the DAO
 * methods or by reading the file with Query. Program's static fields and DatabaseConvert are
 * internal, so they are reached by reflection. Dispose closes every static connection before
 * deleting the folder, so no library stays open into the next test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Database_Generator.Tests
{
    /// <summary>
    /// The libraries through AccessHelper, AddToMyDataDao, ImportDeviceControl and DatabaseConvert, on library files
    /// made from the shipped schema (Schema.sql) in a temporary folder.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Order matters: the marker row and the model inserts pass their VALUES in exactly this
        /// order of 18 columns.
        /// </summary>
        private const string ModelColumns = "mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "db-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string vendor;

        public DatabaseTests()
        {
            Directory.CreateDirectory(folder);
            // The marker string fills ctrlTyp and version of the DB_Version row.
            vendor = Library("Quatato.vkd", "'QUATATO',8",
                "INSERT INTO T_Model_Info(" + ModelColumns + ") VALUES('Sony',12,'Projector',3,'VPL-1',45,'UART',1,0,0,0,1,0,0,'V2.0','','ASCII;ASCII;','')",
                "INSERT INTO T_Action_Info VALUES(12,'Power On'),(13,'Power Off'),(30,'Mute')",
                "INSERT INTO T_DataSheet(action_index,db_Version,version,Dev_Des,Dev_Note,ver_Sequence) VALUES('12_3_45',1,'V2.0','Sony projector','',1)");
        }

        public void Dispose()
        {
            // All four connections are closed, because any test may have opened any of them.
            AccessHelper.CloseQuatato();
            AccessHelper.CloseMy();
            AccessHelper.CloseUser();
            AccessHelper.CloseTemp();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartReadsTheLibraryVersions()
        {
            string my = Library("MyLib.vkd", "'IO/RELAY/IR/UART',10008");
            string unmarked = Library("Old.vkd", null);
            Assert.True(AccessHelper.OpenQuatato(vendor));
            Assert.True(AccessHelper.OpenMy(my));
            // The version comes from the marker row, in the vendor library and the own library
            // alike.
            Assert.Equal(8, AddToMyDataDao.GetDBVersion(AccessHelper.connQuatato));
            Assert.Equal(8, AddToMyDataDao.GetDBVersion(AccessHelper.connMy));
            Assert.True(AccessHelper.OpenUser(unmarked));
            // A file without a marker row opens but reports version 0.
            Assert.Equal(0, AddToMyDataDao.GetDBVersion(AccessHelper.connUser));
            // Opening a file that does not exist returns false.
            Assert.False(AccessHelper.OpenUser(Path.Combine(folder, "missing.vkd")));
        }

        [Theory]
        [InlineData("'QUATATO',8", 3)]
        [InlineData("'QUATATO',9", 1)]
        [InlineData("'QUATATO',7", 0)]
        [InlineData("'IO/RELAY/IR/UART',8", 0)]
        [InlineData(null, 0)]
        public void ReplacementVendorLibraryIsChecked(string marker, int expected)
        {
            // A null marker means the candidate file is never created.
            string candidate = marker == null ? Path.Combine(folder, "Quatato1.vkd") : Library("Quatato1.vkd", marker);
            Assert.Equal(expected, AddToMyDataDao.IsQuatatoLibrary(candidate));
        }

        [Fact]
        public void DeviceIsSavedFoundDuplicatedAndDeleted()
        {
            Assert.True(AccessHelper.OpenQuatato(vendor));
            Assert.True(AccessHelper.OpenMy(Library("MyLib.vkd", "'IO/RELAY/IR/UART',8")));
            // Opening the same file a second time must also succeed; the connection then used is
            // connMy.
            Assert.True(AccessHelper.OpenMy(Path.Combine(folder, "MyLib.vkd")));
            var my = AccessHelper.connMy;

            // EditControl's save of a new device: ids from the vendor library, else the first free custom id
            int mfr = AddToMyDataDao.QueryModelInfoID("sony", "mfr_name", "mfr_id", my);
            int dev = AddToMyDataDao.QueryModelInfoID("Switcher", "dev_type_name", "dev_type_id", my);
            int model = AddToMyDataDao.QueryModelInfoID("SW-1", "model_name", "model_id", my);
            Assert.Equal(new[] { 12, 2000000001, 2000000001 }, new[] { mfr, dev, model });
            // GetVersion gives the next version number for these ids. The assertion after the
            // inserts shows it has moved on to "2".
            string version = AddToMyDataDao.GetVersion(mfr, dev, model);
            // The sheet key joins the three ids; the action and config key adds the version. Table
            // rows further add a function suffix such as "_08".
            string sheet = mfr + "_" + dev + "_" + model, key = sheet + "_" + version;
            AddToMyDataDao.InsertModelInfo("Sony", mfr, "Switcher", dev, "SW-1", model, "UART", version, "0", "0", "0", "1", "0", "0", "V1.0", "20240101-000000", "ASCII;ASCII;", null, my);
            AddToMyDataDao.InsertDataSheetTable(sheet, version, "V1.0", "Sony switcher", "", AddToMyDataDao.GetDataSheetSequence(sheet, my), my);
            AddToMyDataDao.EditInsertCfgTable(key + "_08", "cfg=8,Interval=0,ReceiveTime=300", "{}");
            foreach (string name in new[] { "Power On", "Input 1" })
            {
                // "Power On" exists in the vendor library and gets 12. "Input 1" gets a custom id,
                // as the action list below shows.
                int id = AddToMyDataDao.SearchActionId(name, my);
                AddToMyDataDao.InsertAction("T_UARTAction", key + "_08", id, name, "5057", "", "", "", 0, "", "", my, "{}");
            }
            Assert.Equal("2", AddToMyDataDao.GetVersion(mfr, dev, model));
            Assert.Equal("2", AddToMyDataDao.GetDataSheetSequence(sheet, my));

            // found again, with Jet's case-insensitive text comparison
            Assert.True(AddToMyDataDao.QueryisHaveDevice("SONY", dev, "sw-1", "v1.0", out DataTable found));
            // The null protocol passed to InsertModelInfo is stored as a database null.
            Assert.Equal(DBNull.Value, found.Rows[0]["protocol_type"]);
            Assert.Equal("1", AddToMyDataDao.GetCurVersion(mfr, dev, model, "V1.0"));
            DataTable actions = AddToMyDataDao.QueryAction("T_UARTAction", key + "_08");
            // Actions come back ordered by name, not by insert order.
            Assert.Equal(new[] { "Input 1:2000000001", "Power On:12" }, actions.Rows.Cast<DataRow>().Select(r => r["action_name"] + ":" + r["action_id"]));
            // action_id must come back typed as int so that comparisons with ids work.
            Assert.Equal(typeof(int), actions.Columns["action_id"].DataType);
            Assert.Equal("cfg=8,Interval=0,ReceiveTime=300", AddToMyDataDao.QueryDeviceCfg(key + "_08").Rows[0]["devCfg"]);
            Assert.Equal("Sony switcher", AddToMyDataDao.GetDescription(sheet, "V1.0", my));
            // import merges model tables of two libraries: their column types agree
            string models = "select " + ModelColumns + " from T_Model_Info";
            // DataTable.Merge throws when two tables have a column of the same name but a
            // different type. This line therefore fails if the two libraries disagree on a column
            // type.
            AccessHelper.ExecuteQuery(AccessHelper.connQuatato, models).Merge(AccessHelper.ExecuteQuery(my, models));

            // ImportDeviceControl.Duplicate
            var library = new ImportDeviceControl("My Database");
            Assert.False(AddToMyDataDao.QueryisHaveDevice("Sony", dev, "SW-1-Copy", "V1.0", out _));
            DataRow copy = AccessHelper.ExecuteQuery(my, "select * from T_Model_Info where model_name = 'SW-1'").Rows[0];
            copy["model_name"] = "SW-1-Copy";
            // 2000000001 is already taken, so the copy gets the next free id.
            copy["model_id"] = AddToMyDataDao.QueryModelInfoID("SW-1-Copy", "model_name", "model_id", my);
            Assert.Equal(2000000002, copy["model_id"]);
            // Copies the actions and settings stored under key to the key built from the copy
            // row's ids.
            library.CopyDeviceFromMyLib(copy, key);
            string copySheet = mfr + "_" + dev + "_2000000002", copyKey = copySheet + "_" + version;
            // This overload copies the description from one sheet key to the other.
            AddToMyDataDao.InsertDataSheetTable(sheet, copySheet, "V1.0", my);
            Assert.Equal(new[] { "Input 1:2000000001", "Power On:12" }, AddToMyDataDao.QueryAction("T_UARTAction", copyKey + "_08").Rows.Cast<DataRow>().Select(r => r["action_name"] + ":" + r["action_id"]));
            Assert.Equal("cfg=8,Interval=0,ReceiveTime=300", AddToMyDataDao.QueryDeviceCfg(copyKey + "_08").Rows[0]["devCfg"]);
            Assert.Equal("Sony switcher", AddToMyDataDao.GetDescription(copySheet, "V1.0", my));

            // ImportDeviceControl.DeleteDevice of the original leaves the copy
            library.DeleteDevice(mfr, dev, model, 1, "UART", "V1.0");
            Assert.False(AddToMyDataDao.QueryisHaveDevice("Sony", dev, "SW-1", "V1.0", out _));
            Assert.Equal(0, AddToMyDataDao.QueryAction("T_UARTAction", key + "_08").Rows.Count);
            Assert.Equal(0, AddToMyDataDao.QueryDeviceCfg(key + "_08").Rows.Count);
            // A deleted description reads back as an empty string, not null.
            Assert.Equal("", AddToMyDataDao.GetDescription(sheet, "V1.0", my));
            Assert.True(AddToMyDataDao.QueryisHaveDevice("Sony", dev, "SW-1-Copy", "V1.0", out _));
        }

        [Fact]
        public void LibrarySearchFindsDescriptionsHoldingEveryWord()
        {
            // The rows include a description with an apostrophe and one that is NULL.
            Assert.True(AccessHelper.OpenMy(Library("MyLib.vkd", "'IO/RELAY/IR/UART',8",
                "INSERT INTO T_DataSheet(action_index,Dev_Des) VALUES('1_1_1','Sony BRAVIA TV'),('1_1_2','Sony projector'),('1_1_3','It''s a TV'),('1_1_4',NULL)")));
            var library = new ImportDeviceControl("My Database");
            Func<string[], IEnumerable<object>> search = words => library.GetDataSheetTable(words).Rows.Cast<DataRow>().Select(r => r["action_index"]);
            // Every word must appear, regardless of case. "Sony projector" lacks "tv", and "It's a
            // TV" lacks "sony".
            Assert.Equal(new object[] { "1_1_1" }, search(new[] { "sony", "tv" }));
            // A word containing an apostrophe must still match, so the search must not break the
            // SQL text with it.
            Assert.Equal(new object[] { "1_1_3" }, search(new[] { "IT'S" }));
            // No words matches every row, including the one with a NULL description.
            Assert.Equal(4, search(new string[0]).Count());
        }

        [Fact]
        public void ExportCopiesTheVendorActionNames()
        {
            // ImportDeviceControl.exportDevice on the copied template, with its own statements
            Assert.True(AccessHelper.OpenTemp(Library("temp.vkd", "'IO/RELAY/IR/UART',8")));
            // Table names are listed in lower case.
            Assert.Contains("t_action_info", AccessHelper.GetTableNameList(AccessHelper.connTemp));
            AccessHelper.DeleteTable(AccessHelper.connTemp, "T_Action_Info");
            AccessHelper.CreateTable(AccessHelper.connTemp, "T_Action_Info", new string[] { "action_id long primary key", "action_name TEXT(70)" });
            // Reads the vendor file's table directly through the bracketed external-database
            // syntax, with no second connection.
            string sql = string.Format("insert into T_Action_Info select * from [;database={0};pwd=DB_PASSWORD_PLACEHOLDER].T_Action_Info", vendor);
            // ExecuteNonQuery returns the number of inserted rows: the vendor's three actions.
            Assert.Equal(3, AccessHelper.ExecuteNonQuery(AccessHelper.connTemp, CommandType.Text, sql));
            DataTable copied = AccessHelper.ExecuteQuery(AccessHelper.connTemp, "select * from T_Action_Info order by action_id");
            // Ids and names arrive in the vendor's types and pairing, ordered by id.
            Assert.Equal(new object[] { 12, "Power On", 13, "Power Off", 30, "Mute" }, copied.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }

        [Fact]
        public void ConvertDBBringsAVersion1LibraryToVersion8()
        {
            // The command contains double quotes, which the conversion must escape.
            string hexQuote = Hex("say \"hi\"");
            // A version 1 file with its own tables. These statements create tables, so Library
            // adds no schema; this T_Model_Info has no rs485Num, input_mode or protocol_type.
            string my = Library("MyLib.vkd", null,
                "CREATE TABLE T_Model_Info (mfr_name TEXT(255), mfr_id INT, dev_type_name TEXT(255), dev_type_id INT, model_name TEXT(255), model_id INT, ctrlTyp TEXT(50), version INT, ioNum INT, irNum INT, relayNum INT, rs232Num INT, rs422Num INT, source TEXT(50), create_date TEXT(50))",
                "CREATE TABLE T_Action_Info (action_id INT, action_name TEXT(70))",
                "CREATE TABLE T_DevCfg (cfgIndex TEXT(20), devCfg TEXT(255))",
                "CREATE TABLE T_UARTAction (id INTEGER PRIMARY KEY AUTOINCREMENT, action_index TEXT(50), action_id INT, action_name TEXT(70), action_cmd TEXT(255))",
                "INSERT INTO T_Model_Info VALUES('Quatato',1,'DB_Version',99999999,'',3,'IO/RELAY/IR/UART',1,0,0,0,0,0,'',''),"
                    + "('Sony',12,'Projector',3,'VPL-1',45,'UART',1,0,0,0,1,0,'',''),('Acme',3,'Switcher',4,'SW-1',5,'UART',1,0,0,0,1,0,'','')",
                "INSERT INTO T_Action_Info VALUES(1,'Power On'),(2,'Volume Up')",
                "INSERT INTO T_DevCfg VALUES('3_4_5_1_08','cfg=8,Interval=0')",
                "INSERT INTO T_UARTAction(action_index,action_id,action_name,action_cmd) VALUES('3_4_5_1_08',2,'Volume Up','" + hexQuote + "'),('3_4_5_1_08',1,'Power On','" + hexQuote + "')");
            // ConvertDB takes the library and backup paths from Program's static fields.
            ProgramField("myLibrary", my);
            ProgramField("quatatoLibrary", vendor);
            ProgramField("backUp", Path.Combine(folder, "backup-"));

            // Converts from version 1; the helper always targets version 8.
            Assert.True(ConvertDB(1, "My Database", ""));

            // The device unknown to the vendor library gets custom ids in all three places, and
            // version 1.
            string acme = "2000000001_2000000001_2000000001_1";
            Assert.Equal(8, AddToMyDataDao.GetDBVersion(AccessHelper.connMy));
            // Exactly one backup file is written with the given prefix.
            Assert.Single(Directory.GetFiles(folder, "backup-*.vkd"));
            Assert.Equal(new object[] { "2000000001", "2000000001", "2000000001", "V1.0", "0" },
                Query(my, "select mfr_id, dev_type_id, model_id, source, rs485Num from T_Model_Info where mfr_name = 'Acme'")[0]);
            // The device whose ids match the vendor library gets the vendor's version and
            // description in its data sheet.
            Assert.Equal(new object[] { "V2.0", "Sony projector" }, Query(my, "select version, Dev_Des from T_DataSheet where action_index = '12_3_45'")[0]);
            // The bare duplex entry ",rs232" is appended to the stored settings, and advancedCfg
            // is left empty.
            Assert.Equal(new object[] { acme + "_08", "cfg=8,Interval=0,rs232", "" }, Query(my, "select cfgIndex, devCfg, ifnull(advancedCfg, '') from T_DevCfg")[0]);
            // Expected action ids and names in stored order: the two actions of the old file under
            // new ids, then the vendor actions they did not match.
            Assert.Equal(new object[] { "100000001:Power On", "2000000001:Volume Up", "13:Power Off", "30:Mute" },
                Query(my, "select action_id || ':' || action_name from T_Action_Info order by rowid").Select(r => r[0]));
            var uart = Query(my, "select action_index, action_id, action_cmd from T_UARTAction");
            // The command rows move to the device's new key and the new action id.
            Assert.Equal(new object[] { acme + "_08", "2000000001" }, uart[0].Take(2));
            // every command of the device has its quotes escaped, not only the first
            Assert.All(uart, r => Assert.Contains("\\\"", Ascii((string)r[2])));
            foreach (string table in new[] { "T_IOAction", "T_IRAction", "T_RelayAction", "T_UARTAction", "T_LANAction" })
                Assert.Equal(12, AccessHelper.GetTableFieldNameList(AccessHelper.connMy, table).Count);
            // The working table used during conversion must not remain.
            Assert.DoesNotContain("t_model_temp", AccessHelper.GetTableNameList(AccessHelper.connMy));
            // Both text columns must report the same field type after conversion.
            Assert.Equal(203, AccessHelper.GetTableFieldType(AccessHelper.connMy, "t_model_info", "model_name"));
            Assert.Equal(203, AccessHelper.GetTableFieldType(AccessHelper.connMy, "T_UARTAction", "action_cmd"));
        }

        [Fact]
        public void ConvertStatementsBindParametersByPosition()
        {
            string my = Library("MyLib.vkd", "'IO/RELAY/IR/UART',8",
                "INSERT INTO T_UARTAction(action_index,action_id,action_name,action_cmd) VALUES('12_3_45_1_08',12,'Power On','5057'),('12_3_45_1_08',13,'Power Off','5046')",
                "INSERT INTO T_LANAction(action_index,action_id,action_name,action_cmd) VALUES('12_3_45_1_16',12,'Power On','5057'),('12_3_45_1_16',13,'Power Off','5046')");
            Assert.True(AccessHelper.OpenMy(my));
            Type convert = typeof(AccessHelper).Assembly.GetType("Database_Generator.DatabaseConvert");
            // Arguments are bound by position, so only the UART row with action id 12 takes the
            // given empty command, and the row with id 13 keeps its own.
            convert.GetMethod("AddEscapeToDoubleQuote").Invoke(null, new object[] { "T_UARTAction", "12", "12_3_45_1_08", "", AccessHelper.connMy });
            convert.GetMethod("AddEscapeToDoubleHTTPCommand").Invoke(null, new object[] { "13", "12_3_45_1_16", new HTTPConfigData(), AccessHelper.connMy });
            // Row 12's command became the empty string passed in, while row 13's command is
            // unchanged.
            Assert.Equal(new object[] { "", "5046" }, Query(my, "select action_cmd from T_UARTAction order by id").Select(r => r[0]));
            // On the LAN table only the row with id 13 receives the default HTTP JSON.
            Assert.Equal(new object[] { "5057", new HTTPConfigData().toJsonString("$http") }, Query(my, "select action_cmd from T_LANAction order by id").Select(r => r[0]));
        }

        [Fact]
        public void ConvertDBReportsAFailedStep()
        {
            // Jet, like SQLite, refuses a column whose name differs from an existing one only in case
            string user = Library("UserLib.vkd", "'IO/RELAY/IR/UART',3", "ALTER TABLE T_IOAction RENAME COLUMN return_message TO RETURN_MESSAGE");
            ProgramField("backUp", Path.Combine(folder, "backup-"));
            // Set to false first, so the assertion below shows the value ConvertDB leaves behind.
            ProgramField("isConvertOK", false);
            Assert.False(ConvertDB(3, "User Database", user));
            Assert.Equal(true, ProgramField("isConvertOK"));
            // After the failure the user connection is left closed.
            Assert.Equal(ConnectionState.Closed, AccessHelper.connUser.State);
            // The marker still shows version 3, so the failed conversion did not change the stored
            // version.
            Assert.Equal("3", Query(user, "select version from T_Model_Info where dev_type_name = 'DB_Version'")[0][0]);
        }

        // Program and DatabaseConvert are internal to the program
        private static bool ConvertDB(int srcVersion, string id, string path) =>
            (bool)typeof(AccessHelper).Assembly.GetType("Database_Generator.DatabaseConvert").GetMethod("ConvertDB").Invoke(null, new object[] { srcVersion, 8, id, path });

        /// <summary>
        /// A null value only reads the field, so this helper cannot set a field to null.
        /// </summary>
        private static object ProgramField(string name, object value = null)
        {
            FieldInfo field = typeof(AccessHelper).Assembly.GetType("Database_Generator.Program").GetField(name);
            if (value != null)
                field.SetValue(null, value);
            return field.GetValue(null);
        }

        /// <summary>
        /// A library file from the shipped schema (unless the statements create their own tables), with its DB_Version
        /// marker row (ctrlTyp,version) unless null.
        /// </summary>
        private string Library(string name, string marker, params string[] statements)
        {
            string path = Path.Combine(folder, name);
            var all = new List<string>();
            // The shipped schema is added only when no statement creates its own tables.
            if (!statements.Any(s => s.StartsWith("CREATE TABLE")))
                all.Add(TestLibrary.Schema);
            if (marker != null)
                all.Add("INSERT INTO T_Model_Info(" + ModelColumns + ") VALUES('Quatato',1,'DB_Version',99999999,'',3," + marker + ",0,0,0,0,0,0,'','','','')");
            return TestLibrary.Create(path, all.Concat(statements));
        }

        private static List<object[]> Query(string path, string sql) => TestLibrary.Query(path, sql);

        /// <summary>
        /// Each character's code becomes two upper-case hex digits, so "ab" gives "6162".
        /// </summary>
        private static string Hex(string text) => string.Concat(text.Select(c => ((int)c).ToString("X2")));

        private static string Ascii(string hex)
        {
            // Only hex digits are kept, so separators or escape marks in a stored command are
            // skipped. An odd final digit is dropped by the integer division below.
            string digits = new string(hex.Where(Uri.IsHexDigit).ToArray());
            return new string(Enumerable.Range(0, digits.Length / 2).Select(i => (char)Convert.ToByte(digits.Substring(i * 2, 2), 16)).ToArray());
        }
    }
}
