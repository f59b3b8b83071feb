/*
 * Static data-access helpers that read and write a device database in Access files through OleDb,
 * using the AccessHelper connections (connMy, connQuatato, connOtherQuatato) or a connection
 * supplied by the caller. Device models are rows of T_Model_Info. Their command rows sit in five
 * per-interface action tables, and their configurations sit in T_DevCfg; both are keyed by a
 * device key plus a suffix _01, _02, _04, _08 or _16. T_DataSheet holds per-version descriptions
 * keyed without that suffix. Renames, copies and deletes therefore have to touch every suffixed
 * table for a key together. New brand, type, model and action ids are found by scanning values
 * above 2000000000, starting at ImportDeviceControl.CUSTOM_START_ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace Database_Generator
{
    /// <summary>
    /// Holds no state apart from LanActionIdMap; every member is static and runs its SQL
    /// synchronously through AccessHelper. Methods without a connection parameter are fixed to
    /// connMy or connQuatato as written, so the database they touch cannot be chosen by the caller.
    /// </summary>
    public class AddToMyDataDao
    {
        #region 方法

        /// <summary>
        /// Divisor applied by GetDBVersion: the stored version is reduced modulo this value, so a
        /// stored 10023 and a stored 23 both read back as 23.
        /// </summary>
        public const int SERVER_VERSION_FLAG = 10000;
        /// <summary>
        /// 检查切换文件的正确性
        /// </summary>
        /// <param name="path">Quatato</param>
        /// <returns>0-401,1-402,3-正确</returns>
        public static int IsQuatatoLibrary(string path)
        {
            // Opens the candidate file as the secondary library. Failing to open maps to 0, the
            // same code as an older or unmarked file, so callers cannot tell those cases apart by
            // the result alone.
            if (!AccessHelper.OpenOtherQuatato(path))
            {
                return 0;
            }
            // The version is kept in a marker row of T_Model_Info. The extra ctrlTyp filter means
            // a file whose marker row carries another ctrlTyp is treated like a file with no
            // marker at all.
            string sql = @"select version from T_Model_Info where dev_type_id=99999999 and dev_type_name = 'DB_Version' and ctrlTyp = 'QUATATO'";
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connOtherQuatato, sql);
            // The connection is closed before the rows are examined; this works because the
            // DataTable already holds the query results in memory.
            AccessHelper.CloseOtherQuatato();
            if (dt.Rows.Count > 0)
            {
                // Compares the raw stored number, unlike GetDBVersion, which reduces it modulo
                // SERVER_VERSION_FLAG. Non-numeric version text makes Convert.ToInt32 throw.
                // Example with Program.DB_Version 23: a stored 24 gives 1, 22 gives 0 and 23 gives
                // 3.
                int version = Convert.ToInt32(dt.Rows[0]["version"].ToString());
                if (version > Program.DB_Version)
                {
                    return 1;
                }
                else if (version < Program.DB_Version)
                {
                    return 0;
                }
                else
                {
                    return 3;
                }
            }
            else
            {
                //异常数据库
                return 0;
            }
        }
        /// <summary>
        /// 查询是否已经存在该设备
        /// </summary>
        /// <param name="brand">品牌名</param>
        /// <param name="category_id">设备类型ID</param>
        /// <param name="model">型号名</param>
        /// <param name="fwVersion">固件版本号</param>
        /// <param name="existsDeviceTable">控制文件</param>
        /// <returns>是否存在该设备</returns>
        public static bool QueryisHaveDevice(string brand, int category_id, string model, string fwVersion, out DataTable existsDeviceTable)
        {
            // Matches on brand name, type id, model name and the source column, which holds the
            // firmware version. Several rows can match, and all of them are handed back through
            // the out table.
            string sql = @"select * from T_Model_Info where mfr_name=:mfrName and dev_type_id=:devTypeId and model_name=:modelName and source=:ver";
            // OleDb binds parameters by position, not by name, so this array must list its values
            // in the order the placeholders appear in the SQL. The same holds for every parameter
            // array in this class.
            OleDbParameter[] parameters1 = { new OleDbParameter("mfrName", brand), new OleDbParameter("devTypeId", category_id), new OleDbParameter("modelName", model), new OleDbParameter("ver", fwVersion) };
            existsDeviceTable = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            if (existsDeviceTable.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 插入组态表
        /// </summary>
        /// <param name="_index">之前索引</param>
        /// <param name="index">新索引</param>
        /// <param name="conn">数据库链接</param>
        public static void InsertCfgTable(string _index, string index, OleDbConnection conn)
        {
            // Reads the source configuration rows from connMy for all five interface suffixes of
            // the old key, regardless of which conn the copies go to. A suffix with no row is
            // simply absent from the result.
            string sql = @"select * from T_DevCfg where cfgIndex in(:cfg01,:cfg02,:cfg04,:cfg08,:cfg16)";
            OleDbParameter[] parameters1 = { new OleDbParameter("cfg01", _index + "_01"), new OleDbParameter("cfg02", _index + "_02"), new OleDbParameter("cfg04", _index + "_04"), new OleDbParameter("cfg08", _index + "_08"), new OleDbParameter("cfg16", _index + "_16") };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            string cfgIndex = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Replace swaps every occurrence of the old key inside cfgIndex. For example, old
                // 3_5_7_1 and new 3_5_7_2 turn 3_5_7_1_04 into 3_5_7_2_04, and the interface
                // suffix survives unchanged.
                cfgIndex = dt.Rows[i]["cfgIndex"].ToString().Replace(_index, index);
                sql = @"insert into T_DevCfg (cfgIndex,devCfg) values(:cfgIndex,:devCfg)";
                OleDbParameter[] parameters2 = { new OleDbParameter("cfgIndex", cfgIndex), new OleDbParameter("devCfg", dt.Rows[i]["devCfg"].ToString()) };
                // Only devCfg is written by this copy; _InsertCfgTable is the variant that also
                // carries advancedCfg across.
                AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters2);
            }
        }
        /// <summary>
        /// 查询DEV组态文件配置
        /// </summary>
        /// <param name="index">索引：命令序列索引_类型</param>
        public static DataTable QueryDeviceCfg(string index)
        {
            string sql = @"select devCfg from T_DevCfg where cfgIndex=:cfgIndex";
            // A null index is sent as an empty string. The match on cfgIndex is exact, so index
            // must already include its interface suffix.
            OleDbParameter[] parameters1 = { new OleDbParameter("cfgIndex", index ?? string.Empty) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            return dt;
        }

        //查询Advanced组态文件配置
        public static DataTable QueryAdvancedCfg(string index)
        {
            // Same exact-key lookup as QueryDeviceCfg, but returns the advancedCfg column instead
            // of devCfg.
            string sql = @"select advancedCfg from T_DevCfg where cfgIndex=:cfgIndex";
            OleDbParameter[] parameters1 = { new OleDbParameter("cfgIndex", index ?? string.Empty) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            return dt;
        }
        /// <summary>
        /// 查询DEV组态文件配置
        /// </summary>
        /// <param name="index">索引：命令序列索引_类型</param>
        public static DataTable QueryDeviceCfgIgnoreProtocol(string index)
        {
            string sql = string.Empty;
            //查询该设备的组态表
            sql = @"select devCfg from T_DevCfg where cfgIndex=:cfg01 or cfgIndex=:cfg02 or cfgIndex=:cfg04 or cfgIndex=:cfg08 or cfgIndex=:cfg16";
            // Unlike QueryDeviceCfg, the caller passes the bare key and all five suffixed forms
            // are matched. Up to five rows can come back, and since only devCfg is selected,
            // nothing in the result says which interface a row belongs to.
            OleDbParameter[] parameters1 = { new OleDbParameter("cfg01", index + "_01"), new OleDbParameter("cfg02", index + "_02"), new OleDbParameter("cfg04", index + "_04"), new OleDbParameter("cfg08", index + "_08"), new OleDbParameter("cfg16", index + "_16") };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            return dt;
        }
        /// <summary>
        /// 删除组态表
        /// </summary>
        /// <param name="index">活动索引</param>
        public static void DeleteCfgTable(string index)
        {
            string sql = string.Empty;
            string cfgIndex = string.Empty;
            // Removes the configuration rows for all five interface suffixes of the key in one
            // statement. The action rows themselves are removed separately by DeleteAction or
            // DeleteAllAction.
            sql = @"delete from T_DevCfg where cfgIndex=:cfg01 or cfgIndex=:cfg02 or cfgIndex=:cfg04 or cfgIndex=:cfg08 or cfgIndex=:cfg16";
            OleDbParameter[] parameters1 = { new OleDbParameter("cfg01", index + "_01"), new OleDbParameter("cfg02", index + "_02"), new OleDbParameter("cfg04", index + "_04"), new OleDbParameter("cfg08", index + "_08"), new OleDbParameter("cfg16", index + "_16") };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 插入组态表
        /// </summary>
        /// <param name="_index">之前索引</param>
        /// <param name="index">新索引</param>
        /// <param name="dt">表数据</param>
        /// <param name="conn">连接数据库</param>
        public static void _InsertCfgTable(string _index, string index, DataTable dt, OleDbConnection conn)
        {
            string sql = string.Empty;
            string cfgIndex = string.Empty;
            string advam = string.Empty;
            // Works on rows the caller has already loaded, so the source can be another database
            // than conn. Each row must carry cfgIndex, devCfg and advancedCfg columns, or the
            // indexer throws.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The key is rewritten with the same Replace as in InsertCfgTable, keeping the
                // suffix so each interface row lands under the new key.
                cfgIndex = dt.Rows[i]["cfgIndex"].ToString().Replace(_index, index);
                advam = dt.Rows[i]["advancedCfg"].ToString();
                sql = @"insert into T_DevCfg (cfgIndex,devCfg,advancedCfg) values(:cfgIndex,:devCfg,:advCfg)";
                OleDbParameter[] parameters1 = { new OleDbParameter("cfgIndex", cfgIndex), new OleDbParameter("devCfg", dt.Rows[i]["devCfg"].ToString()), new OleDbParameter("advCfg", dt.Rows[i]["advancedCfg"].ToString()) };
                AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
            }
        }
        /// <summary>
        /// 获取device的描述
        /// </summary>
        /// <param name="index">活动索引</param>
        /// <param name="fwVersion">固件版本号</param>
        /// <returns>描述</returns>
        public static string GetDescription(string index, string fwVersion, OleDbConnection conn)
        {
            // Looks up by key and firmware version. With several matches only the first row's
            // description is returned, and no match yields an empty string.
            string sql = @"select Dev_Des from T_DataSheet where action_index = :actionIndex and version = :Version";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", index), new OleDbParameter("Version", fwVersion) };
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql, parameters1);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["Dev_Des"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 根据活动索引导入历史版本
        /// </summary>
        /// <param name="index">活动索引</param>
        /// <param name="dt">历史版本数据</param>
        /// <param name="conn">数据库连接</param>
        public static void InsertDataSheetTable(string index, DataTable dt, OleDbConnection conn)
        {
            string sql = string.Empty;
            string _index = string.Empty;

            // Each source row is copied with its own db_Version, version, description, note and
            // sequence, while action_index is forced to the given key. This lets the same history
            // be cloned under a new device key; an empty table inserts nothing.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sql = @"insert into T_DataSheet(action_index,db_Version,version,Dev_Des,Dev_Note,ver_Sequence) values(:actionIndex,:dbVersion,:Version,:DevDes,:DevNote,:verSequence)";
                OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", index), new OleDbParameter("dbVersion", dt.Rows[i]["db_Version"].ToString()), new OleDbParameter("Version", dt.Rows[i]["version"].ToString()), new OleDbParameter("DevDes", dt.Rows[i]["Dev_Des"].ToString()), new OleDbParameter("DevNote", dt.Rows[i]["Dev_Note"].ToString()), new OleDbParameter("verSequence", dt.Rows[i]["ver_Sequence"].ToString()) };
                AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);

            }
        }

        /// <summary>
        /// 根据活动索引导入历史版本
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public static void InsertDataSheetTable(string actionIndex, string dbVersion, string Version, string DevDes, string DevNote, string verSequence, OleDbConnection conn)
        {
            string sql = string.Empty;
            string _index = string.Empty;

            // Single-row form of the data-sheet insert, taking each column value directly instead
            // of from a DataRow.
            sql = @"insert into T_DataSheet(action_index,db_Version,version,Dev_Des,Dev_Note,ver_Sequence) values(:actionIndex,:dbVersion,:Version,:DevDes,:DevNote,:verSequence)";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", actionIndex), new OleDbParameter("dbVersion", dbVersion), new OleDbParameter("Version", Version), new OleDbParameter("DevDes", DevDes), new OleDbParameter("DevNote", DevNote), new OleDbParameter("verSequence", verSequence) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 更新指定ActionIndex 和 版本号的 描述
        /// </summary>
        /// <param name="actionIndex">Action Index</param>
        /// <param name="source">Source</param>
        /// <param name="des">描述</param>
        /// <param name="conn">DB连接</param>
        public static void UpdateDataSheetDescription(string actionIndex, string source, string des, OleDbConnection conn)
        {
            // Updates every data-sheet row for that key and version. Zero matches is not an error;
            // nothing changes.
            string sql = @"update T_DataSheet set Dev_Des =:DevDes where action_index = :actionIndex and version = :Version";
            OleDbParameter[] parameters1 = { new OleDbParameter("DevDes", des), new OleDbParameter("actionIndex", actionIndex), new OleDbParameter("Version", source) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }

        public static String GetDataSheetSequence(String actionIndex, OleDbConnection conn)
        {
            // Default returned when the key has no data-sheet rows yet.
            string sequence = "1";
            string sql = @"select MAX(ver_Sequence) as MAXSEQ from T_DataSheet where action_index = :actionIndex";
            OleDbParameter[] param1 = { new OleDbParameter("actionIndex", actionIndex) };
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql, param1);
            // MAX over no rows yields one row with a null value, which ToString turns into an
            // empty string. That is why emptiness, not the row count alone, decides the fallback.
            // Example: existing sequences 1, 2 and 4 give 5.
            if (dt.Rows.Count > 0 && !String.IsNullOrEmpty(dt.Rows[0]["MAXSEQ"].ToString()))
            {
                sequence = (Convert.ToInt32(dt.Rows[0]["MAXSEQ"].ToString()) + 1).ToString();
            }
            return sequence;
        }
        /// <summary>
        /// 根据活动索引导入历史版本
        /// </summary>
        /// <param name="_index">修改前活动索引</param>
        /// <param name="index">修改后活动索引</param>
        /// <param name="conn">数据库连接</param>
        public static void InsertDataSheetTable(string _index, string index, string source, OleDbConnection conn)
        {
            // Copies the data-sheet rows of one firmware version from the old key to the new key
            // within the same connection. The original rows stay in place, so this is a copy and
            // not a rename.
            string sql = @"select * from T_DataSheet where action_index=:actionIndex and version=:Version";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", _index), new OleDbParameter("Version", source) };
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql, parameters1);
            InsertDataSheetTable(index, dt, conn);
        }

        public static void DeleteDataSheetTable(string index, string source)
        {
            // Deletes only the rows of the given version under that key, and always on connMy.
            string sql = @"delete from T_DataSheet where action_index=:actionIndex and version=:Version";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", index), new OleDbParameter("Version", source) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }
        public static DataTable QueryDistinctColumn(string columnName)
        {
            // columnName is formatted into the SQL text rather than bound, so it must be a real
            // column of T_Model_Info. The distinct values come from connQuatato, not from the
            // user's database.
            string sql = string.Format("select distinct {0} from T_Model_Info ", columnName);
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql);
            return dt;
        }
        /// <summary>
        /// 新建插入Model_Info
        /// </summary>
        public static void InsertModelInfo(string brand, int brand_id, string dTypeName, int dTypeId, string modelName, int modelId, string ctrl, string version, string io, string ir, string relay, string rs232, string rs422, string rs485, string sr, string create, string mode, string protocol, OleDbConnection conn)
        {
            // The column list and the parameter array follow the same order of eighteen values.
            // The port counts, create_date and source are passed as text.
            string sql = @"insert into t_model_info(mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type) values(:mfrName,:mfrId,:dTypeName,:dTypeId,:modelName,:modelId,:ctrl,:version,:io,:ir,:relay,:rs232,:rs422,:rs485,:sr,:create,:mode,:protocol)";
            OleDbParameter[] parameters1 = { new OleDbParameter("mfrName", brand), new OleDbParameter("mfrId", brand_id), new OleDbParameter("dTypeName", dTypeName), new OleDbParameter("dTypeId", dTypeId), new OleDbParameter("modelName", modelName), new OleDbParameter("modelId", modelId), new OleDbParameter("ctrl", ctrl), new OleDbParameter("version", version), new OleDbParameter("io", io), new OleDbParameter("ir", ir), new OleDbParameter("relay", relay), new OleDbParameter("rs232", rs232), new OleDbParameter("rs422", rs422), new OleDbParameter("rs485", rs485), new OleDbParameter("sr", sr), new OleDbParameter("create", create), new OleDbParameter("mode", mode), new OleDbParameter("protocol", protocol) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }

        /// <summary>
        /// Update devTypeName
        /// </summary>
        public static void UpdateDevTypeName(string oldName, string oldTypeId, string newName, string newTypeId)
        {
            DataTable dt = new DataTable();
            // Reads every model row of the old type before anything is renamed. This has to happen
            // first because the final update changes the very columns this query filters on.
            string sql = 
                @"select mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version, ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type
                from T_Model_Info where dev_type_name=:oldName and dev_type_id=:oldTypeId";
            // A null old name is sent as an empty string, which then matches only rows whose name
            // is empty text.
            OleDbParameter[] parameters1 = { new OleDbParameter("oldName", oldName ?? string.Empty), new OleDbParameter("oldTypeId", oldTypeId) };

            dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);



            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Full key per model row is mfr_id_typeId_model_id_version. For example, mfr 5,
                // model 12, version 2 with type 3 becoming 7 renames 5_3_12_2 to 5_7_12_2.
                string index_old = dt.Rows[i]["mfr_id"] + "_" + oldTypeId + "_" + dt.Rows[i]["model_id"] + "_" + dt.Rows[i]["version"];
                string index_new = dt.Rows[i]["mfr_id"] + "_" + newTypeId + "_" + dt.Rows[i]["model_id"] + "_" + dt.Rows[i]["version"];

                // The data-sheet key leaves out the version, so in the same example 5_3_12 becomes
                // 5_7_12.
                string index_old1 = dt.Rows[i]["mfr_id"] + "_" + oldTypeId + "_" + dt.Rows[i]["model_id"];
                string index_new1 = dt.Rows[i]["mfr_id"] + "_" + newTypeId + "_" + dt.Rows[i]["model_id"];
                
                // The rows of each interface's action table (01 IO, 02 Relay, 04 IR, 08 UART, 16 LAN)
                // and its T_DevCfg row move to the new key.
                foreach (int type in new int[] { 1, 2, 4, 8, 16 })
                {
                    // SetActionIndex appends the suffix itself. For each suffix it renames both
                    // the action-table rows and the matching T_DevCfg row.
                    SetActionIndex(type, index_new, index_old, AccessHelper.connMy);
                }

                //T_Action_Info 无需修改

                string updateDataSheet = @"update T_DataSheet set action_index =:newIndex where action_index=:oldIndex";
                // This runs once per model row. When several versions share a brand and model, the
                // first pass renames all their data-sheet rows and later passes match none, which
                // only shows as zero affected rows in the log line.
                OleDbParameter[] parameters2 = { new OleDbParameter("newIndex", index_new1), new OleDbParameter("oldIndex", index_old1) };
                int result = AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, updateDataSheet, parameters2);
                // The affected-row count goes to the console only; nothing is checked or returned
                // to the caller.
                Console.WriteLine("UpdateDevTypeName: {0}, affected rows:{1}", updateDataSheet, result);
            }

            // Runs last, after all dependent keys have moved. Every row with the old name and id
            // gets the new pair in this one statement.
            string sqlUpdate = 
                "update T_Model_Info set dev_type_name=:newName, dev_type_id=:newTypeId where dev_type_name=:oldName and dev_type_id=:oldTypeId";
            OleDbParameter[] parameters3 = { new OleDbParameter("newName", newName ?? string.Empty), new OleDbParameter("newTypeId", newTypeId), new OleDbParameter("oldName", oldName ?? string.Empty), new OleDbParameter("oldTypeId", oldTypeId) };
            int modifyCount = AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sqlUpdate, parameters3);
            Console.WriteLine("UpdateDevTypeName: {0}, affected rows:{1}", sqlUpdate, modifyCount);
        }

        /// <summary>
        /// 更新设备数据
        /// </summary>
        /// <param name="type">设备类型</param>
        /// <param name="ioNum">IO数</param>
        /// <param name="irNum">IR数</param>
        /// <param name="relayNum">Relay数</param>
        /// <param name="rs232Num">RS232数</param>
        /// <param name="source">固件版本</param>
        /// <param name="createDate">创建时间</param>
        /// <param name="inputMode">单双排</param>
        /// <param name="protocol">协议名称</param>
        /// <param name="brand_id">品牌ID</param>
        /// <param name="category_id">设备类型ID</param>
        /// <param name="model_id">系列ID</param>
        /// <param name="fwVersion">协议版本号</param>
        /// <param name="version">序列ID</param>
        public static void UpdateModelInfo(string type, int ioNum, int irNum, int relayNum, int rs232Num,
            string source, string createDate, string inputMode, string protocol,
            int brand_id, int category_id, int model_id, string fwVersion, int version)
        {
            // Finds the row by brand id, type id, model id and firmware (source), then overwrites
            // control type, counts, date, mode, protocol and the version number. rs422Num and
            // rs485Num are not touched by this overload.
            string sql = @"update t_model_info set ctrlTyp=:ctrl,ioNum=:io,irNum=:ir,relayNum=:relay,rs232Num=:rs232,create_date=:date,input_mode=:inputMode,protocol_type=:protocolType,version=:version where mfr_id=:mfrId and dev_type_id=:devId and model_id=:modelId and source=:fw";
            OleDbParameter[] parameters1 = { new OleDbParameter("ctrl", type), new OleDbParameter("io", ioNum), new OleDbParameter("ir", irNum), new OleDbParameter("relay", relayNum), new OleDbParameter("rs232", rs232Num), new OleDbParameter("date", createDate), new OleDbParameter("inputMode", inputMode), new OleDbParameter("protocolType", protocol), new OleDbParameter("version", version), new OleDbParameter("mfrId", brand_id), new OleDbParameter("devId", category_id), new OleDbParameter("modelId", model_id), new OleDbParameter("fw", fwVersion) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 更新设备数据
        /// </summary>
        /// <param name="type">设备类型</param>
        /// <param name="ioNum">IO数</param>
        /// <param name="irNum">IR数</param>
        /// <param name="relayNum">Relay数</param>
        /// <param name="rs232Num">RS232数</param>
        /// <param name="rs485Num">RS485数</param>
        /// <param name="source">固件版本</param>
        /// <param name="createDate">创建时间</param>
        /// <param name="inputMode">单双排</param>
        /// <param name="protocol">协议名称</param>
        /// <param name="brand_id">品牌ID</param>
        /// <param name="category_id">设备类型ID</param>
        /// <param name="model_id">系列ID</param>
        /// <param name="oldVersion">序列ID</param>
        public static void UpdateModelInfo(string type, string ioNum, string irNum, string relayNum, string rs232Num, string rs422Num, string rs485Num,
            string source, string createDate, string inputMode, string protocol,
            string newCategory, int newMfrId, int newDevTypeId, int newModelId,
            int brand_id, int category_id, int model_id, string oldVersion)
        {
            // This overload matches on the version number instead of the firmware. It can move the
            // row to new brand, type and model ids while also rewriting source. Dependent action,
            // configuration and data-sheet keys are not renamed here.
            string sql = @"update t_model_info set ctrlTyp=:ctrl,ioNum=:io,irNum=:ir,relayNum=:relay,
                rs232Num=:rs232,rs422Num=:rs422,rs485Num=:rs485,
                source=:sr,create_date=:date,input_mode=:inputMode,protocol_type=:protocolType,
                dev_type_name=:newCategory, mfr_id=:newMfrId, dev_type_id=:newDevTypeId, model_id=:newModelId
                where mfr_id=:mfrId and dev_type_id=:devId and model_id=:modelId and version=:oldVersion";
            // The old ids are bound as text for the where clause, while the new ids go in as
            // integers. Null text inputs become empty strings, but the count strings and
            // oldVersion are passed as given.
            OleDbParameter[] parameters1 = { new OleDbParameter("ctrl", type ?? string.Empty), new OleDbParameter("io", ioNum), new OleDbParameter("ir", irNum), new OleDbParameter("relay", relayNum), new OleDbParameter("rs232", rs232Num)
                , new OleDbParameter("rs422", rs422Num), new OleDbParameter("rs485", rs485Num), new OleDbParameter("sr", source ?? string.Empty), new OleDbParameter("date", createDate ?? string.Empty), new OleDbParameter("inputMode", inputMode ?? string.Empty)
                , new OleDbParameter("protocolType", protocol ?? string.Empty), new OleDbParameter("newCategory", newCategory ?? string.Empty)
                , new OleDbParameter("newMfrId", newMfrId), new OleDbParameter("newDevTypeId", newDevTypeId), new OleDbParameter("newModelId", newModelId)
                , new OleDbParameter("mfrId", brand_id.ToString()), new OleDbParameter("devId", category_id.ToString()), new OleDbParameter("modelId", model_id.ToString()), new OleDbParameter("oldVersion", oldVersion) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 删除设备数据
        /// </summary>
        /// <param name="brand">品牌名</param>
        /// <param name="category">类型名</param>
        /// <param name="model">型号名</param>
        /// <param name="fwVersion">固件版本号</param>
        public static void DeleteModelInfo(string brand, string category, string model, string fwVersion)
        {
            string sql = string.Empty;
            // Deletes the model rows that match the names and firmware. Action, configuration and
            // data-sheet rows are left to their own delete methods.
            sql = String.Format("" +
                "delete from T_Model_Info " +
                "where mfr_name=:brand and dev_type_name=:category and model_name=:model and source=:fwVersion");
            OleDbParameter[] parameters1 = { new OleDbParameter("brand", brand), new OleDbParameter("category", category), new OleDbParameter("model", model), new OleDbParameter("fwVersion", fwVersion) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }

        /// <summary>
        /// 删除设备数据
        /// </summary>
        /// <param name="brandId">品牌ID</param>
        /// <param name="categoryId">类型ID</param>
        /// <param name="modelId">型号ID</param>
        /// <param name="fwVersion">固件版本号</param>
        public static void DeleteModelInfoById(string brandId, string categoryId, string modelId, string fwVersion)
        {
            string sql = string.Empty;
            // Same delete as DeleteModelInfo, keyed on ids instead of names; the ids arrive as
            // text.
            sql = String.Format("" +
                "delete from T_Model_Info " +
                "where mfr_id=:brandId and dev_type_id=:categoryId and model_id=:modelId and source=:fwVersion");
            OleDbParameter[] parameters1 = { new OleDbParameter("brandId", brandId), new OleDbParameter("categoryId", categoryId), new OleDbParameter("modelId", modelId), new OleDbParameter("fwVersion", fwVersion) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }

        /// <summary>
        /// 根据表名和索引查询设备类型下的数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="index">索引</param>
        public static DataTable QueryAction(string tableName, string index)
        {
            // tableName is spliced into the SQL, so it must name one of the action tables. Rows
            // come back sorted by action_name, and a null index is sent as an empty string.
            string sql = string.Format("select * from {0} where action_index=:actionIndex order by action_name asc", tableName);
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", index ?? string.Empty) };
            DataTable dtAction = new DataTable();
            return AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
        }
        /// <summary>
        /// 搜索数据库中action_id，mfr_id，dev_type_id是否大于2000000000
        /// </summary>
        /// <param name="Id">id名称</param>
        /// <returns>最少未使用的字典号</returns>
        public static int SearchModelInfoID(string Id, OleDbConnection conn)
        {
            string sql;

            // Id fills all three slots, so it must name a numeric column. Only values above
            // 2000000000 are considered, distinct and sorted ascending.
            sql = String.Format("select distinct {0} from T_Model_Info where {1} > 2000000000 order by {2} asc", Id, Id, Id);
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql);
            // Gap search: starting at CUSTOM_START_ID, walk the sorted values and return the first
            // number not present. With start S, values S, S+1, S+3 give S+2. Values S and S+1 give
            // S+2, and no rows give S. If the smallest value is not S, S itself is returned.
            int ActionIdAdd = ImportDeviceControl.CUSTOM_START_ID;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int action_id = Convert.ToInt32(dt.Rows[i][Id]);
                    if (ActionIdAdd != action_id)
                    {
                        return ActionIdAdd;
                    }
                    else
                    {
                        ActionIdAdd = ActionIdAdd + 1;
                    }

                }
            }
            return ActionIdAdd;
        }
        /// <summary>
        /// 查询MSIC数据库中字典号
        /// </summary>
        public static int QueryModelInfoID(string text, string column, string Id, OleDbConnection conn)
        {
            // The text is matched in column and the id is read from Id; both names are spliced
            // into the SQL. The shared library on connQuatato is checked first, so a name it knows
            // keeps the library's id.
            string sql = string.Format("select {0} from T_Model_Info where {1}=:text", Id, column);
            OleDbParameter[] parameters1 = { new OleDbParameter("text", text ?? string.Empty) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql, parameters1);
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][Id]);
            }
            else
            {
                // Second lookup, in the caller's database, for names that exist only there.
                OleDbParameter[] parameters2 = { new OleDbParameter("text", text ?? string.Empty) };
                dt = AccessHelper.ExecuteQuery(conn, sql, parameters2);
                if (dt.Rows.Count > 0)
                {
                    return Convert.ToInt32(dt.Rows[0][Id]);
                }
                else
                {
                    // Neither database knows the name, so a fresh id is picked with the same gap
                    // search as SearchModelInfoID over conn. Nothing is inserted here, so the id
                    // only counts as used once the caller stores a row with it.
                    sql = String.Format("select distinct {0} from T_Model_Info where {1} > 2000000000 order by {2} asc", Id, Id, Id);
                    dt = AccessHelper.ExecuteQuery(conn, sql);
                    int ActionIdAdd = ImportDeviceControl.CUSTOM_START_ID;
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int action_id = Convert.ToInt32(dt.Rows[i][Id]);
                            if (ActionIdAdd != action_id)
                            {
                                return ActionIdAdd;
                            }
                            else
                            {
                                ActionIdAdd = ActionIdAdd + 1;
                            }
                        }
                    }
                    return ActionIdAdd;
                }
            }

        }
        /// <summary>
        /// 删除设备类型下所有的action数据
        /// </summary>
        /// <param name="type">设备类型IO，IR，RELAY，UART，LAN</param>
        /// <param name="index">更新后索引_新索引</param>
        public static void DeleteAllAction(string type, string index)
        {
            // Each interface name found in type triggers its own delete, so one string such as
            // IO,IR,RELAY clears several tables. Contains matches the name anywhere in the string.
            if (type.Contains("RELAY"))
            {
                DeleteAction(2, index);
            }

            if (type.Contains("IO"))
            {
                DeleteAction(1, index);
            }

            if (type.Contains("IR"))
            {
                DeleteAction(4, index);
            }

            if (type.Contains("UART"))
            {
                DeleteAction(8, index);
            }

            if (type.Contains("LAN"))
            {
                DeleteAction(16, index);
            }
        }
        /// <summary>
        /// 删除活动索引下所有命令序列组
        /// </summary>
        /// <param name="i">活动类型01~16</param>
        /// <param name="index">活动索引</param>
        public static void DeleteAction(int i, string index)
        {
            string sql = string.Empty;
            string sql2 = string.Empty;
            // Each code maps to its action table and appends the matching two-digit suffix to the
            // key. For example, 8 with 3_5_7_1 gives T_UARTAction and 3_5_7_1_08.
            switch (i)
            {
                case 2:
                    index = index + "_" + "02";
                    sql = "T_RelayAction";
                    break;
                case 1:
                    index = index + "_" + "01";
                    sql = "T_IOAction";
                    break;
                case 4:
                    index = index + "_" + "04";
                    sql = "T_IRAction";
                    break;
                case 8:
                    index = index + "_" + "08";

                    sql = "T_UARTAction";
                    break;
                case 16:
                    index = index + "_" + "16";
                    sql = "T_LANAction";
                    break;
                case 3:
                    break;
            }
            sql = String.Format("delete from {0} where action_index=:actionIndex", sql);
            OleDbParameter[] parameters1 = { new OleDbParameter("actionIndex", index ?? string.Empty) };
            // Only action rows are removed; the T_DevCfg row with the same key stays until
            // DeleteCfgTable runs.
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);

        }
        /// <summary>
        /// Maps each source LAN action_id, as text, to the id used when that row was inserted. Only
        /// the first mapping for a key is kept. Nothing in this class clears it, so entries stay
        /// for the life of the process.
        /// </summary>
        public static Dictionary<string, int> LanActionIdMap = new Dictionary<string, int>();

        /// <summary>
        /// 根据索引插入Action数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="row">原始数据</param>
        /// <param name="index">索引</param>
        /// <param name="conn">数据库连接</param>
        /// <param name="flag">升级2.0标记</param>
        public static void InsertActionTable(string tableName, DataRow row, string index, OleDbConnection conn, bool flag, bool isCopyDevice = false)
        {
            int actionId = 0;
            // When copying a device, the source row's action_id is reused as is. Otherwise the id
            // is resolved by action name in the target database, which may create a new
            // T_Action_Info row.
            if (isCopyDevice)
            {
                actionId = Convert.ToInt32(row["action_id"].ToString());
            }
            else
            {
                actionId = SearchActionId(row["action_name"].ToString(), conn);
            }

            //为了活动动作的ActionId的升级管理的修改脚本
            if (tableName.Equals("T_LANAction") && !LanActionIdMap.ContainsKey(row["action_id"].ToString()))
            {
                LanActionIdMap.Add(row["action_id"].ToString(), actionId);
            }

            // flag selects the wider row layout. With it, the row must also supply return_message
            // and misc, and tested is forced to 0. Without it, the eight-column insert is used and
            // those columns are not written.
            if (flag == true)
            {
                int tested = 0;
                InsertAction(tableName, index, actionId, row["action_name"].ToString(), row["action_cmd"].ToString(), row["action_cfg"].ToString(), row["action_type"].ToString(), row["return_message"].ToString(), tested, row["action_param"].ToString(), row["group_name"].ToString(), conn, row["misc"].ToString());
            }
            else
            {
                InsertAction(tableName, index, actionId, row["action_name"].ToString(), row["action_cmd"].ToString(), row["action_cfg"].ToString(), row["action_type"].ToString(), row["action_param"].ToString(), row["group_name"].ToString(), conn);
            }
        }
        /// <summary>
        /// 根据命令命令组名称查询该命令的ID
        /// </summary>
        /// <param name="actionName">命令命令组名称</param>
        /// <returns>ID行</returns>
        public static int QueryActionId(string actionName, OleDbConnection conn)
        {
            // Same gap search as SearchModelInfoID, applied to action_id in T_Action_Info. The
            // returned id is not reserved by this call.
            string sql = "select distinct action_id from T_Action_Info where action_id > 2000000000 order by action_id asc";
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql);
            int ActionIdAdd = ImportDeviceControl.CUSTOM_START_ID;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int action_id = Convert.ToInt32(dt.Rows[i]["action_id"]);
                    if (ActionIdAdd != action_id)
                    {
                        return ActionIdAdd;
                    }
                    else
                    {
                        ActionIdAdd = ActionIdAdd + 1;
                    }

                }
            }
            return ActionIdAdd;
        }
        /// <summary>
        /// 根据action_id查询命令操作名称
        /// </summary>
        /// <param name="actionId">命令操作ID</param>
        /// <returns>ID行</returns>
        public static string QueryActionName(string actionId, OleDbConnection conn)
        {
            // Returns the first matching name, or an empty string if there is none; a null id is
            // sent as empty text.
            string sql = @"select distinct action_name from T_Action_Info where action_id = :actionId";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionId", actionId ?? string.Empty) };
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql, parameters1);
            string result = string.Empty;
            if (dt != null && dt.Rows.Count > 0)
            {
                result = dt.Rows[0]["action_name"].ToString();
            }

            return result;
        }

        /// <summary>
        /// 根据action_name查询ActionId
        /// </summary>
        /// <param name="actionName">命令操作名称</param>
        /// <returns>ID行</returns>
        public static string QueryActionIdByName(string actionName, OleDbConnection conn)
        {
            // Reverse lookup from name to id. When several ids share the name, whichever row comes
            // first is returned, as text.
            string sql = @"select distinct action_id from T_Action_Info where action_name = :actionName";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionName", actionName ?? string.Empty) };
            DataTable dt = AccessHelper.ExecuteQuery(conn, sql, parameters1);
            string result = string.Empty;
            if (dt != null && dt.Rows.Count > 0)
            {
                result = dt.Rows[0]["action_id"].ToString();
            }

            return result;
        }
        /// <summary>
        /// 从T_Action_Info表中查询对应的action_id
        /// </summary>
        /// <param name="actionName">命令名称</param>
        /// <param name="conn">目标数据库</param>
        public static int SearchActionId(string actionName, OleDbConnection conn)
        {
            int actionId;
            DataTable dt = new DataTable();
            // Resolution order: first the target database, then the shared library on connQuatato,
            // then a newly numbered id.
            string sql = @"select action_id from T_Action_Info where action_name =:actionName";
            OleDbParameter[] parameters1 = { new OleDbParameter("actionName", actionName) };
            dt = AccessHelper.ExecuteQuery(conn, sql, parameters1);
            if (null == dt || dt.Rows.Count <= 0)
            {
                OleDbParameter[] parameters2 = { new OleDbParameter("actionName", actionName) };
                // If the library has the name, its id is reused, so the same name carries the same
                // id in both databases.
                dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql, parameters2);
                if (null == dt || dt.Rows.Count <= 0)
                {
                    // No match anywhere, so take the target's current maximum. MAX over an empty
                    // table reads as empty text and becomes 0.
                    sql = @"select max(action_id)as id from T_Action_Info";
                    dt = AccessHelper.ExecuteQuery(conn, sql);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["id"].ToString()))
                    {
                        actionId = Convert.ToInt32(dt.Rows[0]["id"].ToString());
                    }
                    else
                    {
                        actionId = 0;
                    }
                    // Above the threshold, the next id follows the maximum; for example,
                    // 2000000005 gives 2000000006. Otherwise, including 0, numbering starts at
                    // CUSTOM_START_ID. Unlike the gap search elsewhere, this path never fills a
                    // hole.
                    if (actionId > 2000000000)
                    {
                        actionId = actionId + 1;
                    }
                    else
                    {
                        actionId = ImportDeviceControl.CUSTOM_START_ID;
                    }
                }
                else
                {
                    actionId = Convert.ToInt32(dt.Rows[0]["action_id"].ToString());
                }
                // Both the library branch and the new-id branch write the name into the target's
                // T_Action_Info, so the next call with this name succeeds at the first query.
                sql = @"insert into T_Action_Info(action_id,action_name) values(:actionId,:actionName)";
                OleDbParameter[] parameters3 = { new OleDbParameter("actionId", actionId), new OleDbParameter("actionName", actionName) };
                AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters3);

            }
            else
            {
                actionId = Convert.ToInt32(dt.Rows[0]["action_id"].ToString());
            }
            return actionId;
        }
        /// <summary>
        /// 插入动作数据
        /// </summary>
        /// <param name="tableName">插入数据表名</param>
        /// <param name="index">活动索引+操作索引</param>
        /// <param name="actionId">操作ID</param>
        /// <param name="actionName">操作名</param>
        /// <param name="actionCmd">操作命令</param>
        /// <param name="actionCfg">操作组态</param>
        /// <param name="actionType">操作类型</param>
        /// <param name="returnMessage">缺省状态描述</param>
        /// <param name="tested">是否验证</param>
        /// <param name="actionPar">是否带参数</param>
        /// <param name="group_name">命令组名</param>
        /// <param name="conn">数据库连接</param>
        /// <param name="misc">ID+自定义命令序列</param>
        public static void InsertAction(string tableName, string index, int actionId, string actionName, string actionCmd, string actionCfg, string actionType, string returnMessage, int tested, string actionPar, string group_name, OleDbConnection conn, string misc)
        {
            string sql;
            OleDbParameter[] parameters1 = null;
            // tableName is concatenated into the statement and must name one of the action tables.
            // This form writes all eleven columns, including tested and misc.
            sql = @"insert into " + tableName + " (action_index,action_id,action_name,action_cmd,action_cfg,action_type,return_message,tested,action_param,group_name,misc) values(:index,:actionId,:actionName,:actionCmd,:actionCfg,:actionType,:returnMessage,:tested,:actionPar,:group_name,:misc)";
            parameters1 = new OleDbParameter[]{ new OleDbParameter("index", index), new OleDbParameter("actionId", actionId), new OleDbParameter("actionName", actionName), new OleDbParameter("actionCmd", actionCmd), new OleDbParameter("actionCfg", actionCfg), new OleDbParameter("actionType", actionType), new OleDbParameter("returnMessage", returnMessage), new OleDbParameter("tested", tested), new OleDbParameter("actionPar", actionPar), new OleDbParameter("group_name", group_name), new OleDbParameter("misc", misc) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 插入动作数据
        /// </summary>
        /// <param name="tableName">插入数据表名</param>
        /// <param name="index">活动索引+操作索引</param>
        /// <param name="actionId">操作ID</param>
        /// <param name="actionName">操作名</param>
        /// <param name="actionCmd">操作命令</param>
        /// <param name="actionCfg">操作组态</param>
        /// <param name="actionType">操作类型</param>
        /// <param name="actionPar">是否带参数</param>
        /// <param name="group_name">命令组名</param>
        /// <param name="conn">数据库连接</param>
        public static void InsertAction(string tableName, string index, int actionId, string actionName, string actionCmd, string actionCfg, string actionType, string actionPar, string group_name, OleDbConnection conn)
        {
            string sql;
            OleDbParameter[] parameters1 = null;
            // Eight-column form; this statement does not set return_message, tested or misc.
            sql = @"insert into " + tableName + " (action_index,action_id,action_name,action_cmd,action_cfg,action_type,action_param,group_name) values(:index,:actionId,:actionName,:actionCmd,:actionCfg,:actionType,:actionPar,:group_name)";
            parameters1 = new OleDbParameter[]{ new OleDbParameter("index", index), new OleDbParameter("actionId", actionId), new OleDbParameter("actionName", actionName), new OleDbParameter("actionCmd", actionCmd), new OleDbParameter("actionCfg", actionCfg), new OleDbParameter("actionType", actionType), new OleDbParameter("actionPar", actionPar), new OleDbParameter("group_name", group_name) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 插入编辑过的组态表
        /// </summary>
        /// <param name="cfgIndex">组态表索引</param>
        /// <param name="devCfg">组态</param>
        /// <param name="advCfg">Adv组态</param>
        public static void EditInsertCfgTable(string cfgIndex, string devCfg, string advCfg)
        {
            string sql = string.Empty;
            sql = @"insert into T_DevCfg (cfgIndex,devCfg,advancedCfg) values(:cfgIndex,:devCfg,:advCfg)";
            // Inserts a fresh row without checking for an existing cfgIndex, so callers remove the
            // old row first when replacing one. Null inputs are stored as empty strings.
            OleDbParameter[] parameters1 = { new OleDbParameter("cfgIndex", cfgIndex ?? string.Empty), new OleDbParameter("devCfg", devCfg ?? string.Empty), new OleDbParameter("advCfg", advCfg ?? string.Empty) };
            AccessHelper.ExecuteNonQuery(AccessHelper.connMy, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 获取默认命令命令组列表
        /// </summary>
        public static DataTable QueryDefaultAction(string category)
        {
            DataTable dt = new DataTable();
            string sql = string.Empty;
            // Reads the default action names for a category from the shared library on
            // connQuatato, not from the user's database.
            sql = "select action_name from T_IrDefaultAction where dev_type_name =:category ";
            OleDbParameter[] parameters1 = { new OleDbParameter("category", category) };
            dt = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sql, parameters1);
            return dt;
        }
        /// <summary>
        /// 获取数据库版本
        /// </summary>
        public static int GetDBVersion(OleDbConnection conn)
        {
            DataTable dt = new DataTable();
            // Reads the same marker row as IsQuatatoLibrary, but without the ctrlTyp filter and on
            // any connection.
            string sql = @"select version from T_Model_Info where  dev_type_id = 99999999 and dev_type_name = 'DB_Version'";
            dt = AccessHelper.ExecuteQuery(conn, sql);
            if (dt.Rows.Count == 0)
            {
                // A missing marker row reads as version 0.
                return 0;
            }
            else
            {
                // Only the remainder by SERVER_VERSION_FLAG is returned: 10023 yields 23, and 23
                // stays 23.
                int dbVersion = Convert.ToInt32(dt.Rows[0]["version"].ToString());
                return dbVersion % SERVER_VERSION_FLAG;
            }
        }
        /// <summary>
        /// 更新数据库版本
        /// </summary>
        public static void UpdateDBVersion(string version, OleDbConnection conn)
        {
            // Writes the value exactly as given. GetDBVersion later reduces it modulo
            // SERVER_VERSION_FLAG, so values of 10000 or more do not read back unchanged.
            string sql = @"update T_Model_Info set version = :version where dev_type_id = 99999999 and dev_type_name = 'DB_Version'";
            OleDbParameter[] parameters1 = { new OleDbParameter("version", version ?? string.Empty) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
        }
        /// <summary>
        /// 直接修改序列的活动索引
        /// </summary>
        /// <param name="i">序列类型</param>
        /// <param name="indexNew">新</param>
        /// <param name="indexOld">旧</param>
        public static void SetActionIndex(int i, string indexNew, string indexOld, OleDbConnection conn)
        {
            string sql = string.Empty;
            // Same code-to-table mapping as DeleteAction, with the suffix added to both keys. For
            // example, 4 with new 5_7_12_2 and old 5_3_12_2 renames T_IRAction rows from
            // 5_3_12_2_04 to 5_7_12_2_04.
            switch (i)
            {
                case 2:
                    indexNew = indexNew + "_" + "02";
                    indexOld = indexOld + "_" + "02";
                    sql = "T_RelayAction";
                    break;
                case 1:
                    indexNew = indexNew + "_" + "01";
                    indexOld = indexOld + "_" + "01";
                    sql = "T_IOAction";
                    break;
                case 4:
                    indexNew = indexNew + "_" + "04";
                    indexOld = indexOld + "_" + "04";
                    sql = "T_IRAction";
                    break;
                case 8:
                    indexNew = indexNew + "_" + "08";
                    indexOld = indexOld + "_" + "08";
                    sql = "T_UARTAction";
                    break;
                case 16:
                    indexNew = indexNew + "_" + "16";
                    indexOld = indexOld + "_" + "16";
                    sql = "T_LANAction";
                    break;
                case 3:
                    break;
            }

            sql = string.Format("update {0} set action_index = :indexNew where action_index = :indexOld", sql);
            OleDbParameter[] parameters1 = { new OleDbParameter("indexNew", indexNew ?? string.Empty), new OleDbParameter("indexOld", indexOld ?? string.Empty) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters1);
            // The configuration row for the same suffixed key is renamed in the same call, keeping
            // action rows and T_DevCfg on matching keys. The two updates run as separate
            // statements.
            sql = @"update T_DevCfg set cfgIndex = :indexNew where cfgIndex = :indexOld";
            OleDbParameter[] parameters2 = { new OleDbParameter("indexNew", indexNew ?? string.Empty), new OleDbParameter("indexOld", indexOld ?? string.Empty) };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters2);
        }

        /// <summary>
        /// 查询版本
        /// </summary>
        /// <param name="mfrName">品牌名</param>
        /// <param name="devName">类型名</param>
        /// <param name="modelName">型号名</param>
        /// <param name="fwVersion">固件版本号</param>
        public static string GetVersion(string mfrName, string devName, string modelName, string fwVersion)
        {
            String version = string.Empty;
            // Returns the version-number text of the first row matching the names and firmware, or
            // an empty string when none matches.
            String sql = @"select version from T_Model_Info where mfr_name=:mfrName and dev_type_name=:devName and model_name=:modelName and source=:fw";
            OleDbParameter[] parameters1 = { new OleDbParameter("mfrName", mfrName), new OleDbParameter("devName", devName), new OleDbParameter("modelName", modelName), new OleDbParameter("fw", fwVersion) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            if (dt.Rows.Count > 0)
            {
                version = dt.Rows[0]["version"].ToString();
            }
            return version;
        }

        /// <summary>
        /// 查询版本号(品牌品类系)
        /// </summary>
        /// <param name="mfrId">品牌ID</param>
        /// <param name="devTypeId">设备类型ID</param>
        /// <param name="modelId">系列ID</param>
        public static string GetVersion(int mfrId, int devTypeId, int modelId)
        {
            // Next free version for a brand, type and model across all firmware: the maximum plus
            // one. For example, versions 1 and 3 give 4, and no rows give 1.
            String version = "1";
            String sql = @"select MAX(version) as MAXV from T_Model_Info where mfr_id=:mfrId and dev_type_id=:devTypeId and model_id=:modelId";
            OleDbParameter[] parameters1 = { new OleDbParameter("mfrId", mfrId), new OleDbParameter("devTypeId", devTypeId), new OleDbParameter("modelId", modelId) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            if (dt.Rows.Count > 0 && !String.IsNullOrEmpty(dt.Rows[0]["MAXV"].ToString()))
            {
                version = (Convert.ToInt32(dt.Rows[0]["MAXV"].ToString()) + 1).ToString();
            }
            return version;
        }

        /// <summary>
        /// 查询版本号(品牌品类系)
        /// </summary>
        /// <param name="mfrId">品牌ID</param>
        /// <param name="devTypeId">设备类型ID</param>
        /// <param name="modelId">系列ID</param>
        /// <param name="fwVersion">固件版本号</param>
        public static string GetCurVersion(int mfrId, int devTypeId, int modelId, string fwVersion)
        {
            String version = "1";
            String sql = @"select MAX(version) as MAXV from T_Model_Info where mfr_id=:mfrId and dev_type_id=:devTypeId and model_id=:modelId and source=:fw";
            OleDbParameter[] parameters1 = { new OleDbParameter("mfrId", mfrId), new OleDbParameter("devTypeId", devTypeId), new OleDbParameter("modelId", modelId), new OleDbParameter("fw", fwVersion) };
            DataTable dt = AccessHelper.ExecuteQuery(AccessHelper.connMy, sql, parameters1);
            if (dt.Rows.Count > 0 && !String.IsNullOrEmpty(dt.Rows[0]["MAXV"].ToString()))
            {
                // Returns the current highest version for one firmware, not incremented. No rows
                // also gives 1, so a result of 1 does not prove that a row exists.
                version = Convert.ToInt32(dt.Rows[0]["MAXV"].ToString()).ToString();
            }
            return version;
        }
        #endregion
    }
}
