/*
 * Upgrades one Access command library in place through cumulative schema steps, plus the helpers
 * those steps call. ConvertDB chooses a connection from the id string and backs up the file first
 * for the My and User databases. It then runs every block whose threshold is at or above
 * srcVersion, so a version 1 file passes through every step in order, while a version 7 file gets
 * only the last two. The steps add or retype columns, renumber manufacturer, device-type, model
 * and action IDs against the reference library, rewrite stored commands so their double quotes are
 * escaped, fill default feedback names, and finally record desVersion. SelectControlbox is
 * separate: it reads the reference library's control-box models into a static port dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.IO;
using System.Text.RegularExpressions;
using NLog;
using Database_Generator.DataModel;

namespace Database_Generator
{
    /// <summary>
    /// Every member is static. Each database helper takes the open connection as a parameter
    /// instead of holding one, so callers decide which library a helper works on.
    /// </summary>
    class DatabaseConvert
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds the port-number lists of one control-box model. The constructor stores the list
        /// references it is given, so later changes to those lists show through this object.
        /// </summary>
        public class SetControlPort
        {
            public List<string> m_rs232Port;
            public List<string> m_rs485Port;
            public List<string> m_rs422Port;
            public List<string> m_IRPort;
            public SetControlPort(List<string> rs232Port, List<string> rs485Port, List<string> rs422Port, List<string> IRPort)
            {
                m_rs232Port = rs232Port;
                m_rs485Port = rs485Port;
                m_rs422Port = rs422Port;
                m_IRPort= IRPort;
            }
        }
        /// <summary>
        /// Maps a model name to its port lists. It is filled only through getQuatatoControlPort,
        /// which SelectControlbox calls, and because it is static its entries last for the whole
        /// process.
        /// </summary>
        public static Dictionary<string, SetControlPort> QuatatoControlPort = new Dictionary<string, SetControlPort>();
        /// <summary>
        ///Prerequisites: The database has backup in the backup folder.
        /// </summary>
        public static bool ConvertDB(int srcVersion, int desVersion, string id, string path)
        {
            // Returns true when every step ran and the version was recorded. A failing step
            // returns false at once, and the steps before it stay applied to the file because no
            // transaction wraps them. That is why the My and User databases are copied to the
            // backup folder before anything changes.
            logger.Trace("Start converting " + id + ", " + path);
            // Set by whichever id branch below matches. Every later step, and every helper it
            // calls, runs on this one connection.
            OleDbConnection connection = null;
            List<String> tableList;

            // Only the My and User databases are backed up. The Other database is opened from
            // Program.library without a copy, and it is encrypted into path at the end.
            if (id == "My Database" || id == "User Database")
            {
                // The backup name is Program.backUp plus a timestamp to the second plus .vkd.
                // File.Copy is told to overwrite, so two conversions within the same second leave
                // only the later copy.
                string backupdbName = Program.backUp + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".vkd" ;

                if (id == "My Database")
                {
                    try
                    {
                        // The copy is taken before the database is opened, so it holds the file
                        // exactly as it was before conversion. If the copy fails, nothing is
                        // opened and false is returned.
                        File.Copy(Program.myLibrary, backupdbName, true);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Backup MyLibrary failed.");
                        logger.Error(ex.StackTrace);
                        return false;
                    }

                    //保证可以打开数据库
                    if (!AccessHelper.OpenMy(Program.myLibrary))
                    {
                        logger.Error("Cannot open My Library");
                        return false;
                    }

                    // AccessHelper keeps this connection in connMy. Unlike the User and Other
                    // connections, it is not closed at the end of ConvertDB.
                    connection = AccessHelper.connMy;
                }
                else
                {
                    try
                    {
                        File.Copy(path, backupdbName, true);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Backup User Database failed.");
                        logger.Error(ex.StackTrace);
                        return false;
                    }

                    //保证可以打开数据库
                    if (!AccessHelper.OpenUser(path))
                    {
                        logger.Error("Cannot open User Library");
                        return false;
                    }

                    // The User database is copied from and opened at the caller's path, not at a
                    // path held by Program.
                    connection = AccessHelper.connUser;
                }
            }
            else if (id == "Other Database")
            {
                if (!AccessHelper.OpenOther(Program.library))
                {
                    logger.Trace("Cannot open Other Library. Path:" + Program.library);
                    return false;
                }

                // The working file for the Other database is Program.library. The path argument is
                // only used at the end, as the target of the encrypted result.
                connection = AccessHelper.connOther;
            }

            // Table names are read here and read again at the start of later version blocks,
            // because earlier steps create and drop tables. The checks below compare against
            // lower-case names, while the SQL uses mixed case.
            tableList = AccessHelper.GetTableNameList(connection);
            // Every block tests srcVersion with <=, so the blocks are cumulative and each one sees
            // the schema left by the blocks before it.
            if (srcVersion <= 1)
            {
                //----------version 1 to version 2----------
                if (tableList.Contains("t_model_info"))
                {
                    string sql = string.Empty;

                    // Snapshot of T_Model_Info, taken before any ID is renumbered.
                    // ResetActionIndex later compares this copy with the renumbered table to move
                    // action rows to their new index, and the copy is then dropped. User databases
                    // skip both the snapshot and the renumbering.
                    if (id != "User Database")
                    {
                        // A T_Model_Temp left over from an earlier run is dropped first, because
                        // an Access select into fails when the target table already exists.
                        if (tableList.Contains("t_model_temp"))
                        {
                            AccessHelper.DeleteTable(connection, "t_model_temp");
                        }

                        sql = "select * into T_Model_Temp from T_Model_Info";
                        AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sql, null);
                    }

                    // Each column is added only when it is missing, so running this block on a
                    // partly converted file does not fail on a duplicate column.
                    List<string> fieldList = AccessHelper.GetTableFieldNameList(connection, "T_Model_Info");
                    try
                    {
                        if (!fieldList.Contains("protocol_type"))
                        {
                            AccessHelper.AddColumn(connection, "T_Model_Info", "protocol_type", "TEXT(50)", false);
                        }

                        if (!fieldList.Contains("input_mode"))
                        {
                            AccessHelper.AddColumn(connection, "T_Model_Info", "input_mode", "TEXT(50)", false);
                        }

                        if (!fieldList.Contains("rs485Num"))
                        {
                            // The new column gets default 0 for rows inserted later. The update
                            // that follows sets 0 on the rows that existed before the column was
                            // added.
                            AccessHelper.AddColumn(connection, "T_Model_Info", "rs485Num", "LONG", true, "0");

                            sql = "update T_Model_Info set rs485Num = 0";
                            AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sql, null);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failure handling, repeated in every step below: close the User or Other
                        // connection, log the stack trace and return false. The steps already
                        // executed are not undone.
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("srcVersion <= 1,  id:" + id);
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }

                //修复数据库问题
                if (tableList.Contains("t_devcfg"))
                {
                    List<String> fieldList_dev = AccessHelper.GetTableFieldNameList(connection, "T_DevCfg");
                    try
                    {
                        // cfgIndex becomes TEXT(50). The version 6 block later matches it with a
                        // LIKE pattern, and UpdateDevCfgFormat uses it as the key.
                        if (fieldList_dev.Contains("cfgIndex"))
                        {
                            AccessHelper.AlterColumn(connection, "T_DevCfg", "cfgIndex", "TEXT(50)", false, "");
                        }
                        // AddRs232ToDevCfg appends text instead of setting a value, so running it
                        // twice would append twice. It sits in the version 1 block, which a file
                        // enters only while its recorded version is at most 1.
                        if (id != "User Database")
                        {
                            AddRs232ToDevCfg(connection);
                        }
                    }                    
                    catch (Exception e)
                    {
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("Line 127 t_devcfg  id:" + id);
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }

                // The five action tables share one layout. Each table is upgraded when present, or
                // created with the full layout when absent.
                string[] tableListTmp = new string[]{
                    "t_ioaction",
                    "t_iraction",
                    "t_relayaction",
                    "t_uartaction",
                    "t_lanaction"};
                for (int i = 0; i < tableListTmp.Length; i++)
                {
                    if (tableList.Contains(tableListTmp[i]))
                    {
                        List<string> fieldList_action = AccessHelper.GetTableFieldNameList(connection, tableListTmp[i]);
                        try
                        {
                            if (fieldList_action.Contains("action_cmd"))
                            {
                                // action_cmd and action_cfg become NTEXT, the Access memo type, so
                                // long commands fit. action_cfg is added when it is missing and
                                // retyped when it is present.
                                AccessHelper.AlterColumn(connection, tableListTmp[i], "action_cmd", "NTEXT", false, null);
                            }

                            if (!fieldList_action.Contains("action_cfg"))
                            {
                                AccessHelper.AddColumn(connection, tableListTmp[i], "action_cfg", "NTEXT", false, null);
                            }
                            else
                            {
                                AccessHelper.AlterColumn(connection, tableListTmp[i], "action_cfg", "NTEXT", false, null);
                            }

                            if (!fieldList_action.Contains("action_type"))
                            {
                                AccessHelper.AddColumn(connection, tableListTmp[i], "action_type", "TEXT(50)", false, null);
                            }
                        }
                        catch (Exception e)
                        {
                            Program.isConvertOK = true;
                            if (id == "User Database")
                                AccessHelper.CloseUser();
                            else if (id == "Other Database")
                                AccessHelper.CloseOther();

                            logger.Trace("Line 162 table name" + tableListTmp[i]);
                            logger.Trace("Exception:" + e.StackTrace);
                            return false;
                        }
                    }
                    else
                    {
                        // Column definitions for CreateTable. The id column is an Access
                        // autonumber primary key; the others match the columns the upgrade branch
                        // adds or retypes.
                        string[] colums = new string[7] {
                            "id counter primary key",
                            "action_index TEXT(50)",
                            "action_id int",
                            "action_name TEXT(70)",
                            "action_cmd NTEXT",
                            "action_cfg NTEXT",
                            "action_type TEXT(50)"};

                        AccessHelper.CreateTable(connection, tableListTmp[i], colums);
                    }
                }

                //修复数据库问题
                if (id != "User Database" && tableList.Contains("t_action_info"))
                {
                    //Update action name on database
                    List<String> fieldList = AccessHelper.GetTableFieldNameList(connection, "T_Action_Info");
                    // action_id is retyped to LONG before renumbering, since ResetActionInfoID
                    // first adds 100000000 to every value.
                    try
                    {
                        if (fieldList.Contains("action_id"))
                        {
                            AccessHelper.AlterColumn(connection, "T_Action_Info", "action_id", "LONG", false, "");
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }

                    // Maps local actions to the reference library by name, then rewrites action_id
                    // in the IO, IR, relay and UART action tables from the renumbered
                    // T_Action_Info.
                    ResetActionInfoID(connection);
                }

                //20150113添加兼容DB1.3之前的代码
                if (id != "User Database" && tableList.Contains("t_model_info"))
                {
                    // The order matters. The three ID columns are renumbered first,
                    // ResetActionIndex then compares the new IDs with the T_Model_Temp snapshot,
                    // and only after that is the snapshot dropped.
                    try
                    {
                        //macro中厂商名称，设备类型，型号名称，可能重复
                        ResetModelInfoID(connection, "mfr_name", "mfr_id");
                        ResetModelInfoID(connection, "dev_type_name", "dev_type_id");
                        ResetModelInfoID(connection, "model_name", "model_id");

                        ResetActionIndex(connection);

                        AccessHelper.DeleteTable(connection, "T_Model_Temp");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("Line 223, id:" + id);
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }
            }

            if (srcVersion <= 2)
            {
                // Read again because the version 1 block may have created action tables and
                // dropped T_Model_Temp.
                tableList = AccessHelper.GetTableNameList(connection);

                //----------version 2 到 version 3----------
                if (tableList.Contains("t_model_info"))
                {
                    List<String> fieldList = AccessHelper.GetTableFieldNameList(connection, "T_Model_Info");
                    try
                    {
                        if (fieldList.Contains("ctrlTyp"))
                        {
                            // ctrlTyp becomes NTEXT. ResetActionIndex reads it as text and looks
                            // for the RELAY, IO, IR and UART substrings in it.
                            AccessHelper.AlterColumn(connection, "T_Model_Info", "ctrlTyp", "NTEXT", false);
                        }

                        //20150623 rs485Num 修改成有值的形式
                        if (fieldList.Contains("rs485Num"))
                        {
                            // Every row whose rs485Num reads as empty is given 0. Each row is
                            // matched on the four-part key mfr_id, dev_type_id, model_id and
                            // version.
                            string sqlTmp = "select mfr_id,dev_type_id,model_id,version,rs485Num from T_Model_Info";
                            DataTable dataBaseTmp = AccessHelper.ExecuteQuery(connection,sqlTmp);
                            for (int i = 0; i < dataBaseTmp.Rows.Count; i++)
                            {
                                if (string.IsNullOrEmpty(dataBaseTmp.Rows[i]["rs485Num"].ToString()))
                                {
                                    // OLE DB binds these colon placeholders by position, not by
                                    // name, so the parameter array must follow the order in which
                                    // the placeholders appear in the SQL text.
                                    sqlTmp = "update T_Model_Info set rs485Num = 0 where mfr_id=:mfrId and dev_type_id=:devId and model_id=:modelId and version=:Version";
                                    OleDbParameter[] ParametersTmp = new OleDbParameter[]
                                    {
                                        new OleDbParameter("mfrId",Convert.ToInt32(dataBaseTmp.Rows[i]["mfr_id"].ToString())),
                                        new OleDbParameter("devId", dataBaseTmp.Rows[i]["dev_type_id"].ToString()),
                                        new OleDbParameter("modelId", Convert.ToInt32(dataBaseTmp.Rows[i]["model_id"].ToString())),
                                        new OleDbParameter("Version",dataBaseTmp.Rows[i]["version"].ToString())
                                    };
                                    AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sqlTmp, ParametersTmp);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("Line 270, srcVersion <= 2");
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }


                if (tableList.Contains("t_devcfg"))
                {
                    List<String> fieldList2 = AccessHelper.GetTableFieldNameList(connection, "T_DevCfg");
                    try
                    {
                        if (fieldList2.Contains("devCfg"))
                        {
                            // devCfg becomes NTEXT, so the longer configuration text written by
                            // the version 6 block fits.
                            AccessHelper.AlterColumn(connection, "T_DevCfg", "devCfg", "NTEXT", false);
                        }
                    }
                    catch (Exception e)
                    {
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("Line 292, id:" + id);
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }


                //添加数据版本表
                if (!tableList.Contains("t_datasheet"))
                {
                    try
                    {
                        // T_DataSheet has an autonumber ModelID. The copy below fills it from the
                        // reference library, matching rows by action_index and version.
                        string[] colums = new string[] { "ModelID counter primary key", 
                                                "action_index TEXT(50)", 
                                                "db_Version int", 
                                                "version TEXT(50)", 
                                                "Dev_Des NTEXT", 
                                                "Dev_Note NTEXT",
						        "ver_Sequence int"
                                              };
                        AccessHelper.CreateTable(connection, "T_DataSheet", colums);
                    }
                    catch (Exception e)
                    {
                        Program.isConvertOK = true;
                        if (id == "User Database")
                            AccessHelper.CloseUser();
                        else if (id == "Other Database")
                            AccessHelper.CloseOther();

                        logger.Trace("Line 315, id:" + id);
                        logger.Trace("Exception:" + e.StackTrace);
                        return false;
                    }
                }

                //source字段若存在，则继续使用，继承大厅中的设置
                try
                {
                    //Update the model info that source != null
                    string sql = string.Format("update T_Model_Info as a left join [;database={0};pwd=root].T_Model_Info as b on a.mfr_id = b.mfr_id and a.dev_type_id = b.dev_type_id and a.model_id = b.model_id and a.version = b.version set a.source = b.source where b.source<>null", Program.quatatoLibrary);
                    // The bracketed prefix opens the reference library file as an external
                    // database inside the same Access query. Local rows that match on all four key
                    // columns take the reference's source value.
                    AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sql, null);

                    //Copy DataSheet
                    sql = string.Format("select * from T_Model_Info as a left join [;database={0};pwd=root].T_Model_Info as b on a.mfr_id = b.mfr_id and a.dev_type_id = b.dev_type_id and a.model_id = b.model_id and a.version = b.version", Program.quatatoLibrary);
                    // The left join keeps every local row. Because both sides share column names,
                    // the columns come back prefixed with a. and b., and the loop reads them by
                    // those prefixed names.
                    DataTable dataBase = AccessHelper.ExecuteQuery(connection, sql);
                    for (int i = 0; i < dataBase.Rows.Count; i++)
                    {
                        // A local model with no reference source is marked with source V1.0.
                        // Otherwise the reference data-sheet rows for that model and source
                        // version are inserted locally.
                        if (string.IsNullOrEmpty(dataBase.Rows[i]["b.source"].ToString()))
                        {
                            sql = "update T_Model_Info set source = 'V1.0' where mfr_id=:mfrId and dev_type_id=:devId and model_id=:modelId and version=:Version";
                            OleDbParameter[] Parameters = new OleDbParameter[]
                            {
                                new OleDbParameter("mfrId",Convert.ToInt32(dataBase.Rows[i]["a.mfr_id"].ToString())),
                                new OleDbParameter("devId", dataBase.Rows[i]["a.dev_type_id"].ToString()),
                                new OleDbParameter("modelId", Convert.ToInt32(dataBase.Rows[i]["a.model_id"].ToString())),
                                new OleDbParameter("Version",dataBase.Rows[i]["a.version"].ToString())
                            };
                            AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sql, Parameters);
                        }
                        else
                        {
                            // The data-sheet action_index has three parts, mfr_dev_model, without
                            // a version. For example, mfr 12, device type 3 and model 45 give
                            // 12_3_45. The version is matched separately against b.source.
                            string action_index = dataBase.Rows[i]["b.mfr_id"].ToString() + "_" + dataBase.Rows[i]["b.dev_type_id"].ToString() + "_" + dataBase.Rows[i]["b.model_id"].ToString();
                            sql = string.Format("insert into T_DataSheet select action_index,db_Version,version,Dev_Des,Dev_Note,ver_Sequence from [;database={0};pwd=root].T_DataSheet where action_index = :actionIndex and version = :Version ", Program.quatatoLibrary);
                            OleDbParameter[] Parameters = new OleDbParameter[]
                            {
                                new OleDbParameter("actionIndex", action_index),
                                new OleDbParameter("Version", dataBase.Rows[i]["b.source"].ToString())
                            };
                            // The insert lists columns without ModelID, so each copied row gets a
                            // new local autonumber.
                            AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sql, Parameters);
                        }
                    }
                }
                catch (Exception e)
                {
                    Program.isConvertOK = true;
                    if (id == "User Database")
                        AccessHelper.CloseUser();
                    else if (id == "Other Database")
                        AccessHelper.CloseOther();

                    logger.Trace("Line 363, id:" + id);
                    logger.Trace("Exception:" + e.StackTrace);
                    return false;
                }
            }

            //----------第三次修改，从第二次修改上进入，无需升级-------------
            //从本代码正式开始，修改MyLibrary.vkd的版本定义规则，添加了DB版本标记，相同MFR、Model型号的组合，里面可以包含
            //不同的XML_VERSION。不同的设备类型的组合,相同的XML_VERSION版本文件也可以包含相同的MFR、Model型号的组合；
            if (srcVersion <= 3)
            {
                // Read again because the version 2 block may have created T_DataSheet.
                tableList = AccessHelper.GetTableNameList(connection);
                string[] actionList = new string[]{
                    "t_ioaction",
                    "t_iraction",
                    "t_relayaction",
                    "t_uartaction",
                    "t_lanaction"};
                for (int i = 0; i < actionList.Length; i++)
                {
                    if (tableList.Contains(actionList[i]))
                    {
                        List<String> fieldListAction = AccessHelper.GetTableFieldNameList(connection, actionList[i]);
                        try
                        {
                            // return_message and tested are added only when missing. The version 6
                            // block later reads return_message from every row of these tables.
                            if(!fieldListAction.Contains("return_message"))
                            {
                                AccessHelper.AddColumn(connection, actionList[i], "return_message", "NTEXT", false, null);
                            }
                            
                            if (!fieldListAction.Contains("tested"))
                            {
                                AccessHelper.AddColumn(connection, actionList[i], "tested", "LONG", false, null);
                            }
                        }
                        catch (Exception e)
                        {
                            Program.isConvertOK = true;
                            if (id == "User Database")
                                AccessHelper.CloseUser();
                            else if (id == "Other Database")
                                AccessHelper.CloseOther();

                            logger.Trace("Line 398, id:" + id + ", tableList[i]:" + actionList[i]);
                            logger.Trace("Exception:" + e.StackTrace);
                            logger.Trace(e.ToString);

                            return false;
                        }
                    }   
                }
            }

            if (srcVersion <= 4)
            {
                tableList = AccessHelper.GetTableNameList(connection);
                string[] actionList = new string[]{
                    "t_ioaction",
                    "t_iraction",
                    "t_relayaction",
                    "t_uartaction",
                    "t_lanaction"};
                for (int i = 0; i < actionList.Length; i++)
                {
                    if (tableList.Contains(actionList[i]))
                    {
                        List<String> fieldListAction = AccessHelper.GetTableFieldNameList(connection, actionList[i]);
                        try
                        {
                            // action_param and group_name are added as NTEXT only when missing.
                            if (!fieldListAction.Contains("action_param"))
                            {
                                AccessHelper.AddColumn(connection, actionList[i], "action_param", "NTEXT", false, null);
                            }

                            if (!fieldListAction.Contains("group_name"))
                            {
                                AccessHelper.AddColumn(connection, actionList[i], "group_name", "NTEXT", false, null);
                            }
                        }
                        catch (Exception e)
                        {
                            Program.isConvertOK = true;
                            if (id == "User Database")
                                AccessHelper.CloseUser();
                            else if (id == "Other Database")
                                AccessHelper.CloseOther();

                            logger.Trace("Line 435, table name:" + actionList[i]);
                            logger.Trace("Exception:" + e.StackTrace);
                            return false;
                        }
                    }
                }
                
                //修复DB1.4中，附加文档，没有设备厂商，设备名称，型号名称字段，字段名称问题，导致ASD无法正确读取  
                string infoTable = "t_model_info";
                if (tableList.Contains(infoTable))
                {
                    string[] nameList = new string[] { "mfr_name", "model_name", "dev_type_name" };
                    List<String> fieldList = AccessHelper.GetTableFieldNameList(connection, infoTable);

                    for(int i = 0; i < nameList.Length; i++)
                    {
                        // Only name columns that exist and whose type differs from
                        // Program.TypeMemoValue are changed to NTEXT, so an already converted
                        // column is skipped when the block runs again.
                        if (fieldList.Contains(nameList[i]) && AccessHelper.GetTableFieldType(connection, infoTable, nameList[i]) != Program.TypeMemoValue)
                        {
                            try
                            {
                                AccessHelper.UpdColumn(connection, infoTable, nameList[i], "NTEXT");
                            }
                            catch (Exception e)
                            {
                                Program.isConvertOK = true;
                                if (id == "User Database")
                                    AccessHelper.CloseUser();
                                else if (id == "Other Database")
                                    AccessHelper.CloseOther();

                                logger.Trace("Line 467, table name:" + actionList[i]);
                                logger.Trace("Exception:" + e.StackTrace);
                                return false;
                            }
                        }
                    }
                }
            }

            //Convert mydatabase.vkd from 5 to 6
            //Add couple tables into database and add action feedback 
            //for misc column into tabele t_ioaction, t_iraction, t_relayaction, t_uartaction
            //and add default feedback
            //for DevCfg, if device is in datahibest and dg only had device name and password; transform devCfg to default flag "[0#$u:1#$p]" 
            if (srcVersion <= 6)
            {
                // A file recorded at version 5 or 6 starts here, since there is no block with a
                // threshold of 5.
                logger.Fatal("Convert DB to version 6!!!!");

                tableList = AccessHelper.GetTableNameList(connection);
                string[] actionList = new string[]{
                    "t_ioaction",
                    "t_iraction",
                    "t_relayaction",
                    "t_uartaction",
                    "t_lanaction"};

                for (int i = 0; i < actionList.Length; i++)
                {
                    if(tableList.Contains(actionList[i]))
                    {
                        List<String> fieldListAction = AccessHelper.GetTableFieldNameList(connection, actionList[i]);
                        try
                        {
                            // misc must exist before the loop below writes default feedback lists
                            // into it.
                            if (!fieldListAction.Contains("misc"))
                            {
                                AccessHelper.AddColumn(connection, actionList[i], "misc", "NTEXT", false, null);
                            }

                            // Every row with a non-empty return_message gets a default feedback
                            // list written to misc. For example, OK<br>ERR becomes two entries
                            // named Feedback 1 and Feedback 2, carrying the messages OK and ERR.
                            string sqlTmp = string.Format("select * from {0}", actionList[i]);
                            DataTable dataBaseTmp = AccessHelper.ExecuteQuery(connection, sqlTmp);

                            for (int j = 0; j < dataBaseTmp.Rows.Count; j++)
                            {
                                string returnMsg = dataBaseTmp.Rows[j]["return_message"].ToString();
                                if (!string.IsNullOrEmpty(returnMsg))
                                {
                                    string feedbackList = GetDefaultFeedbackNameList(returnMsg);
                                    AddDefaultFeedbackNameList(connection, actionList[i], feedbackList, dataBaseTmp.Rows[j]["action_index"].ToString(), dataBaseTmp.Rows[j]["action_id"].ToString());
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            Program.isConvertOK = true;
                            if (id == "User Database")
                                AccessHelper.CloseUser();
                            else if (id == "Other Database")
                                AccessHelper.CloseOther();

                            logger.Trace("Line 524, table name:" + actionList[i]);
                            logger.Trace("Exception:" + e.StackTrace);
                            return false;
                        }
                    }
                }

                // Rows that match this cfgIndex pattern and whose devCfg contains the marker text
                // are parsed by EthernetCfgModel. They are written back in the form generate
                // returns, while oriCfg keeps the text as it was read.
                string sqlTmp_DefaultFlag = string.Format("select * from T_DevCfg where cfgIndex like '%_16' ");
                DataTable dataBaseForFlag = AccessHelper.ExecuteQuery(connection, sqlTmp_DefaultFlag);

                for (int j = 0; j < dataBaseForFlag.Rows.Count; j++)
                {
                    string DevCfgMisc = dataBaseForFlag.Rows[j]["devCfg"].ToString();
                    //Parse, Check and setting flag
                    if (DevCfgMisc.Contains("[0#$u:1#$p]"))
                    {
                        EthernetCfgModel ethCfg = new EthernetCfgModel();
                        ethCfg.parse(DevCfgMisc);
                        ethCfg.oriCfg = DevCfgMisc;

                        // The update is keyed by cfgIndex alone, so every row sharing that
                        // cfgIndex receives the regenerated text.
                        UpdateDevCfgFormat(connection, dataBaseForFlag.Rows[j]["cfgIndex"].ToString(), ethCfg.generate());
                        
                    }
                }
            }
          

            
            if (srcVersion <= 7)
            {
                List<String> fieldListDevCfg = AccessHelper.GetTableFieldNameList(connection, "T_DevCfg");
                try
                {
                    if (!fieldListDevCfg.Contains("advancedCfg"))
                    {
                        // advancedCfg is added only when missing.
                        AccessHelper.AddColumn(connection, "T_DevCfg", "advancedCfg", "NTEXT", false, null);
                    }
                }
                catch (Exception e)
                {
                    Program.isConvertOK = true;
                    if (id == "User Database")
                        AccessHelper.CloseUser();
                    else if (id == "Other Database")
                        AccessHelper.CloseOther();

                    logger.Trace("Line 574, table name:T_DevCfg");
                    logger.Trace("Exception:" + e.StackTrace);
                    return false;
                }
            }

            if (srcVersion <= 8)
            {
                logger.Fatal("Convert DB to version 8!!!!");
                // Rewrites the stored LAN and UART commands with escaped double quotes. After this
                // the version is recorded: a file at version 0 gets a new T_Model_Info marker row
                // whose dev_type_name is DB_Version and which carries desVersion, while any other
                // file has that value updated. ResetModelInfoID skips this row by its
                // dev_type_name.
                ConvertToVersion8(connection);
            }
            
            //追加DB版本
            if (srcVersion == 0)
                AddToMyDataDao.InsertModelInfo("Quatato", 1, "DB_Version", 99999999, "", 3, "IO/RELAY/IR/UART", desVersion.ToString(), "0", "0", "0", "0", "0", "0", "", "", "", "",connection);
            else
                AddToMyDataDao.UpdateDBVersion(desVersion.ToString(),connection);

            // For the Other database, the converted working copy at Program.library is closed and
            // then encrypted into path, replacing whatever file was there.
            if (id == "Other Database")
            {
                AccessHelper.CloseOther();
                // Collect, wait for pending finalizers, then collect again, so that objects still
                // tied to the closed database are finalized before the files are deleted and
                // written.
                GC.Collect(); //强行销毁
                GC.WaitForPendingFinalizers(); //挂起当前线程 
                GC.Collect(); //强行销毁
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                EncryDecryFile.encryFiles(Program.library, path);
            }
            else if (id == "User Database")
                AccessHelper.CloseUser();

            logger.Trace("End of converting " + id + "...");
            // Set on success; the failure branches above set it too before returning false.
            Program.isConvertOK = true;
            return true;
        }

       #region  针对8.0以上版本不再支持 双引号转义符 特殊字符做的方法
        /// <summary>
        /// Rewrites the action_cmd of rows in tableName through AddEscapeToDoubleQuote, and leaves
        /// alone models whose input_mode contains HEX. indexChkRedundancy holds the action_index of
        /// the last row checked, and the hex-mode lookup runs only when a row's index differs from
        /// it.
        /// </summary>
        public static  void AddEscapeToQuoteByTable(string tableName, OleDbConnection conn)
        {
            string sql = string.Format("select * from {0}", tableName);
            DataTable  dataBase = AccessHelper.ExecuteQuery(conn, sql);

            string indexChkRedundancy = string.Empty;
            bool isHexMode = false;
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                string action_cmd = dataBase.Rows[i]["action_cmd"].ToString();
                string action_id = dataBase.Rows[i]["action_id"].ToString();
                string action_index = dataBase.Rows[i]["action_index"].ToString();
                if (!indexChkRedundancy.Equals(action_index))
                {
                    indexChkRedundancy = action_index;
                    isHexMode = IsCmdHexMode(conn, action_index);
                }
                if (!isHexMode)
                {
                    AddEscapeToDoubleQuote(tableName, action_id, action_index, action_cmd, conn);
                }
            }
        }

        public static bool IsCmdHexMode(OleDbConnection conn, string action_index)
        {
            // action_index must have at least four underscore-separated integer parts: mfr, device
            // type, model and version. For example, 12_3_45_1 looks up mfr_id 12, dev_type_id 3,
            // model_id 45 and version 1. Fewer parts, or a part that is not a number, throws.
            string[] index = action_index.Split('_');
            string mfr = index[0];
            string dev = index[1];
            string model = index[2];
            string version = index[3];

            string sql = "select * from T_Model_Info where mfr_id=:mfr_id and dev_type_id=:dev_type_id and model_id=:model_id and version=:version and input_mode LIKE '%HEX%'";
            OleDbParameter[] pamas = new OleDbParameter[]{
                     new OleDbParameter("mfr_id",int.Parse(mfr)),
                    new OleDbParameter("dev_type_id",int.Parse(dev)),
                    new OleDbParameter("model_id",int.Parse(model)),
                    new OleDbParameter("version",int.Parse(version))
                };

            DataTable dataTable = AccessHelper.ExecuteQuery(conn, sql, pamas);
            // A model counts as hex mode when its T_Model_Info row has an input_mode containing
            // HEX. No matching row counts as not hex.
            if (dataTable.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Converts T_LANAction rows one by one. HTTP commands stored as JSON have their uri,
        /// param, header and body rewritten. Plain commands are rewritten only when their model is
        /// not in hex mode. T_UARTAction is then handled by AddEscapeToQuoteByTable.
        /// </summary>
        public static void ConvertToVersion8(OleDbConnection conn)
        {
            string sql = string.Format("select * from T_LANAction");
            DataTable dataBase = AccessHelper.ExecuteQuery(conn, sql);

            string indexChkRedundancy = string.Empty;
            // Holds the hex-mode flag for the current action_index. The flag is looked up only
            // when the index changes from the previous row, and it is reused for the following
            // rows with the same index.
            bool isHexMode = false;
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                string action_cmd = dataBase.Rows[i]["action_cmd"].ToString();
                string action_id = dataBase.Rows[i]["action_id"].ToString();
                string action_index = dataBase.Rows[i]["action_index"].ToString();
                if (!indexChkRedundancy.Equals(action_index))
                {
                    indexChkRedundancy = action_index;
                    isHexMode = IsCmdHexMode(conn, action_index);
                }

                try
                {
                    // Try to create a instance of HTTPConfigData by parameter of action_cmd value
                    // If parameter is not an JSON object, this method will throw a Exception error 
                    // Otherwise the HTTPConfigData object will be return.
                    HTTPConfigData httpConfigData = HTTPConfigData.create(action_cmd);

                    if (httpConfigData != null)
                    {
                        // HTTP commands are rewritten whatever the model's hex mode is, because
                        // each of their parts goes through the same hex conversion.
                        AddEscapeToDoubleHTTPCommand(action_id, action_index, httpConfigData, conn);
                    }
                    else if (!isHexMode)
                    {
                        AddEscapeToDoubleQuote("T_LANAction", action_id, action_index, action_cmd, conn);
                    }
                }
                catch (JsonException)
                {
                    // The command is not JSON, so it is handled as a plain stored command, and
                    // only for models that are not in hex mode.
                    if (!isHexMode)
                    {//若表格中有含有%3D的16进制的LAN余留口令字符，会被MessageConvertED转换为双引号.正好对数据库升级没有影响
                        AddEscapeToDoubleQuote("T_LANAction", action_id, action_index, action_cmd, conn);
                    }
                }                
            }

            // T_UARTAction is the only other table converted here. The IO, IR and relay action
            // tables are left as they are.
            AddEscapeToQuoteByTable("T_UARTAction", conn);
        }


        #endregion DB1.4之前的运行代码

        #region 转义字符方法

        public static string GetDefaultFeedbackNameList(string returnMsg)
        {
            // The split on <br> ignores case, so <BR> also separates messages. A message without
            // any <br> yields a list with one entry.
            string[] messageList = System.Text.RegularExpressions.Regex.Split(returnMsg, "<br>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            MessageListObject messageListObject = new MessageListObject();
            messageListObject.feedbackList = new List<FeedbackModel>();
            for (int i = 0; i < messageList.Length; i++)
            {
                FeedbackModel tmpFeedbackObj = new FeedbackModel();
                // Names are numbered from 1 in message order. For three messages they are Feedback
                // 1, Feedback 2 and Feedback 3.
                tmpFeedbackObj.name = string.Format("Feedback {0}", i + 1);
                tmpFeedbackObj.message = messageList[i];

                messageListObject.feedbackList.Add(tmpFeedbackObj);
            }

            // Properties whose value is null are left out of the JSON that is stored in misc.
            string str = JsonConvert.SerializeObject(messageListObject, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            });

            return str;
        }

        public static void AddDefaultFeedbackNameList(OleDbConnection conn, string tableName, string feedbackNameList, string actionIndex, string actionId)
        {
            // tableName is placed into the SQL text directly, while the values go in as positional
            // parameters. The update changes every row that shares the action_index and action_id.
            string sqlAdd = string.Format("UPDATE {0} SET misc = :misc WHERE action_index = :actionIndex AND action_id = :actionId", tableName);
            OleDbParameter[] Parameters = new OleDbParameter[]{
                    new OleDbParameter("misc", feedbackNameList),
                    new OleDbParameter("actionIndex", actionIndex),
                    new OleDbParameter("actionId", actionId)
                };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sqlAdd, Parameters);
        }

        public static void UpdateDevCfgFormat(OleDbConnection conn, string cfgIndex, string devCfg)
        {
            // devCfg comes before cfgIndex in the array because the placeholders are bound by
            // position in that order.
            string sqlAdd = "UPDATE T_DevCfg SET devCfg = :devCfg WHERE cfgIndex = :cfgIndex ";
            OleDbParameter[] Parameters = new OleDbParameter[]{
                    new OleDbParameter("devCfg", devCfg),
                    new OleDbParameter("cfgIndex", cfgIndex)
                };
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sqlAdd, Parameters);
        }

        public static void AddRs232ToDevCfg(OleDbConnection conn)
        {
            // Appends ,rs232 to every devCfg that contains cfg=8 anywhere. A row that already has
            // the suffix gets it a second time if this runs again.
            string sqlAdd = "UPDATE T_DevCfg SET devCfg = devCfg +',rs232' where devCfg like '%cfg=8%'";
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sqlAdd, null);
        }

        public static void ResetActionID(OleDbConnection conn)
        {
            // T_LANAction is not in this list, so LAN actions keep their action_id when actions
            // are renumbered.
            string[] actionTableNameList = new string[]{ 
                "T_IOAction",
                "T_IRAction",
                "T_RelayAction",
                "T_UARTAction" 
            };
            for (int i = 0; i < actionTableNameList.Length; i++)
            {
                // Each action row takes the action_id of the T_Action_Info row with the same
                // action_name, so this must run after T_Action_Info has been renumbered.
                string sql = string.Format("update {0} as a left join T_Action_Info as b on a.action_name = b.action_name set a.action_id = b.action_id", actionTableNameList[i]);
                AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, null);
            }
        }

        public static void ResetActionInfoID(OleDbConnection conn)
        {
            // Moves every local ID up by 100000000 so that old values cannot clash with the
            // reference IDs copied in next. For example, a local Power On with id 5 becomes
            // 100000005, then 12 if the reference lists Power On as 12.
            string sql = "update T_Action_Info set action_id = action_id + 100000000";
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, null);

            sql = string.Format("update T_Action_Info as a left join [;database={0};pwd=root].T_Action_Info as b on a.action_name = b.action_name set a.action_id = b.action_id where b.action_id<>null", Program.quatatoLibrary);
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, null);

            sql = string.Format("select * from T_Action_Info as a left join [;database={0};pwd=root].T_Action_Info as b on a.action_name = b.action_name", Program.quatatoLibrary);
            DataTable dataBase = AccessHelper.ExecuteQuery(conn, sql);
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(dataBase.Rows[i]["b.action_id"].ToString()))
                {
                    int action_id = AddToMyDataDao.QueryActionId(dataBase.Rows[i]["a.action_name"].ToString(),conn);
                    // An action unknown to the reference gets the ID returned by QueryActionId.
                    // The row is found by its offset ID as read from the join, for example
                    // 100000007.
                    sql = string.Format("update T_Action_Info set action_id = {0} where action_id = {1}", action_id, Convert.ToInt32(dataBase.Rows[i]["a.action_id"].ToString()));
                    AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, null);
                }
            }

            // The action tables are re-pointed only after every T_Action_Info ID is final.
            ResetActionID(conn);

            // The right join keeps every reference action. When a.action_id is empty, the name
            // exists only in the reference, and it is inserted locally with the reference ID, for
            // example Mute with 30.
            sql = string.Format("select * from T_Action_Info as a right join [;database={0};pwd=root].T_Action_Info as b on a.action_name = b.action_name", Program.quatatoLibrary);
            dataBase = AccessHelper.ExecuteQuery(conn, sql);
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(dataBase.Rows[i]["a.action_id"].ToString()))
                {
                    sql = "insert into T_Action_Info(action_id,action_name) values(:actionId,:actionName)";
                    OleDbParameter[] Parameters = new OleDbParameter[]{
                        new OleDbParameter("actionId",Convert.ToInt32(dataBase.Rows[i]["b.action_id"].ToString())),
                        new OleDbParameter("actionName",dataBase.Rows[i]["b.action_name"].ToString())
                    };

                    AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, Parameters);
                }
            }
        }

        public static void ResetModelInfoID(OleDbConnection conn, string column, string columnID)
        {
            // column is a name column and columnID its ID column, for example mfr_name and mfr_id.
            // Local rows whose name matches a reference row take the reference ID; the
            // placeholders {1}, {2} and {5} are the name and {3}, {4} the ID.
            string sql = string.Format("update T_Model_Info as a left join [;database={0};pwd=root].T_Model_Info as b on a.{1} = b.{2} set a.{3} = b.{4} where b.{5}<>null", Program.quatatoLibrary, column, column, columnID, columnID, column);
            AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, null);

            sql = string.Format("select a.{0},a.{1},b.{2},b.{3} from T_Model_Info as a left join [;database={4};pwd=root].T_Model_Info as b on a.{5} = b.{6}",
                        columnID, column, columnID, column, Program.quatatoLibrary, column, column);
            DataTable dataBase = AccessHelper.ExecuteQuery(conn, sql);
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                string columnIDB = "b." + columnID;
                string columnIDA = "a." + columnID;
                string columnColumn = "a." + column;
                // An empty b ID means the name is absent from the reference library. Every local
                // row with that name then gets the ID returned by SearchModelInfoID.
                if (string.IsNullOrEmpty(dataBase.Rows[i][columnIDB].ToString()))
                {
                    int oldID = Convert.ToInt32(dataBase.Rows[i][columnIDA].ToString());
                    int newID = AddToMyDataDao.SearchModelInfoID(columnID, conn);
                    // The DB_Version marker row is excluded, so the version record is never
                    // renumbered.
                    sql = string.Format("update T_Model_Info set {0} = {1} where {2} = :columnValue and dev_type_name <>'DB_Version'", columnID, newID, column);
                    OleDbParameter[] Parameters = new OleDbParameter[]{
                        new OleDbParameter("columnValue", dataBase.Rows[i][columnColumn].ToString())
                    };
                    AccessHelper.ExecuteNonQuery(conn, CommandType.Text, sql, Parameters);
                }
            }
        }

        public static void ResetActionIndex(OleDbConnection conn)
        {
            // a is the renumbered T_Model_Info and b is the snapshot taken before renumbering,
            // joined on the three names and the version. Both indexes are built as
            // mfr_dev_model_version.
            string sql = "select a.mfr_id,a.dev_type_id,a.model_id,a.version,a.ctrlTyp,b.mfr_id,b.dev_type_id,b.model_id,b.version,b.ctrlTyp from T_Model_Info as a left join T_Model_Temp as b on a.mfr_name =b.mfr_name and a.dev_type_name =b.dev_type_name and a.model_name =b.model_name and a.version =b.version";
            DataTable dataBase = AccessHelper.ExecuteQuery(conn, sql);
            for (int i = 0; i < dataBase.Rows.Count; i++)
            {
                string aIndex = dataBase.Rows[i]["a.mfr_id"].ToString() + "_" + dataBase.Rows[i]["a.dev_type_id"].ToString() + "_" + dataBase.Rows[i]["a.model_id"].ToString() + "_" + dataBase.Rows[i]["a.version"].ToString();
                string bIndex = dataBase.Rows[i]["b.mfr_id"].ToString() + "_" + dataBase.Rows[i]["b.dev_type_id"].ToString() + "_" + dataBase.Rows[i]["b.model_id"].ToString() + "_" + dataBase.Rows[i]["b.version"].ToString();
                // Only models whose index changed are touched. For example, a 3_1_7_1 against b
                // 120_1_9_1 with ctrlTyp IO/IR calls SetActionIndex for IO and for IR.
                if (!aIndex.Equals(bIndex))
                {
                    string ctrlTyp = dataBase.Rows[i]["a.ctrlTyp"].ToString();
                    // The checks are independent, so a model whose ctrlTyp names several control
                    // types has its action rows re-indexed in each matching table.
                    if (ctrlTyp.Contains("RELAY"))
                        AddToMyDataDao.SetActionIndex((int)CtlType.RELAY, aIndex, bIndex, conn);
                    if (ctrlTyp.Contains("IO"))
                        AddToMyDataDao.SetActionIndex((int)CtlType.IO, aIndex, bIndex, conn);
                    if (ctrlTyp.Contains("IR"))
                        AddToMyDataDao.SetActionIndex((int)CtlType.IR, aIndex, bIndex, conn);
                    if (ctrlTyp.Contains("UART"))
                        AddToMyDataDao.SetActionIndex((int)CtlType.UART, aIndex, bIndex, conn);
                }
            }
        }

        /// <summary>
        /// Reads the Control Box and Control Pad models from the reference connection and records
        /// each one's port numbers, keyed by model name.
        /// </summary>
        public static void SelectControlbox()
        {
            //DB5632MA/C,DB4801MA/C,DB5404MA
            bool chkChina = GlobalHelper.IsRunningInChina();

            string sqlTmp = "Select * from T_Model_Info where dev_type_name = 'Control Box' or dev_type_name = 'Control Pad'";
            DataTable dataTableTmp = AccessHelper.ExecuteQuery(AccessHelper.connQuatato, sqlTmp);
            for (int i = 0; i < dataTableTmp.Rows.Count; i++)
            {
                string modelName = dataTableTmp.Rows[i]["model_name"].ToString();
                // Outside China, the one model named in this check is skipped; in China every
                // model is kept.
                if (chkChina || modelName != "VK2150")
                {
                    int rs232Num = Convert.ToInt32(dataTableTmp.Rows[i]["rs232Num"]);
                    int rs422Num = Convert.ToInt32(dataTableTmp.Rows[i]["rs422Num"]);
                    int rs485Num = Convert.ToInt32(dataTableTmp.Rows[i]["rs485Num"]);
                    int irNum = Convert.ToInt32(dataTableTmp.Rows[i]["irNum"]);

                    List<string> rs232Port = new List<string>();
                    List<string> rs485Port = new List<string>();
                    List<string> rs422Port = new List<string>();
                    List<string> irPort = new List<string>();

                    //Add ControlBox/Pad Device to list
                    Program.ControlboxDevice = Program.ControlboxDevice + modelName + ";";
                    // RS232 numbers run across all serial ports, RS485 starts after the RS232
                    // ports, and RS422 counts from 1 over the RS422 and RS485 ports. For example,
                    // rs232Num 2, rs422Num 1 and rs485Num 1 give RS232 1 to 4, RS485 3 and 4, and
                    // RS422 1 and 2.
                    for (int j = 1; j < rs232Num + rs422Num + rs485Num + 1; j++)
                    {
                        rs232Port.Add(Convert.ToString(j));
                    }
                    for (int j = rs232Num + 1; j < rs232Num + rs422Num + rs485Num + 1; j++)
                    {
                        rs485Port.Add(Convert.ToString(j));
                    }
                    for (int j = 1; j < rs422Num + rs485Num + 1; j++)
                    {
                        rs422Port.Add(Convert.ToString(j));
                    }
                    for (int j = 1; j < irNum + 1; j++)//DB4801M中没有IR
                    {
                        // irNum 0 leaves the IR list empty.
                        irPort.Add(Convert.ToString(j));
                    }

                    // Dictionary.Add throws when a key already exists, so each model name may
                    // appear only once, and this method may fill the static dictionary only once
                    // per process.
                    getQuatatoControlPort(modelName, rs232Port, rs485Port, rs422Port, irPort);
                }
            }
        }
        #endregion 转义字符方法

        #region Json格式转义字符
        public static string EscapeDoubleQuotes(string input)
        {
            // 定义正则表达式，匹配前面不是反斜杠的双引号
            string pattern = @"(?<!\\)""";
            string replacement = @"\""";

            // 使用正则表达式进行替换
            string escapedString = Regex.Replace(input, pattern, replacement);

            return escapedString;
        }

        public static string ConvertMixedToAscii(string input)
        {
            // Characters for which IsHexCharacter is true are gathered in hexStr until another
            // character arrives. The gathered run then goes through HexToASCII, and the other
            // character is copied unchanged.
            System.Text.StringBuilder asciiStr = new System.Text.StringBuilder();
            System.Text.StringBuilder hexStr = new System.Text.StringBuilder();

            string hexTmpStr = input;

            for (int i = 0; i < hexTmpStr.Length; i++)
            {
                char c = hexTmpStr[i];
                if (GlobalHelper.IsHexCharacter(c))
                {
                    hexStr.Append(c);
                }
                else 
                {
                    if (hexStr.Length > 0)
                    {
                        string originHexStr = hexStr.ToString();
                        asciiStr.Append(GlobalHelper.HexToASCII(originHexStr)); // 将 Hex 转换为 ASCII
                        hexStr.Clear();
                    }
                    asciiStr.Append(c);
                }
            }

            // 处理字符串末尾可能存在的 Hex 部分
            if (hexStr.Length > 0)
            {
                // A hex run at the very end has no following character to flush it inside the
                // loop, so it is converted here.
                string originHexStr = hexStr.ToString();
                asciiStr.Append(GlobalHelper.HexToASCII(originHexStr)); // 将 Hex 转换为 ASCII
            }

            return asciiStr.ToString();
        }

        /// <summary>
        /// Covnert the data from 16 to Ascii and escape double quotes for compare other devices in terminal.
        /// </summary>
        /// <param name="originHexStr"></param>
        /// <returns></returns>
        public static string ConvertActionCommand(string originHexStr)
        {
            // Null or empty input returns an empty string without any conversion.
            string convertedActionCmd = string.Empty;
            if (!string.IsNullOrEmpty(originHexStr))
            {
                // 19/08/15 & 2019/08/19 追加 - 可为 HEX Mode 和 ASCII Mode 共存的处理
                string mixedToAscii = ConvertMixedToAscii(originHexStr);
                // The order is fixed: hex runs are turned into text first, so that double quotes
                // written in hex are also escaped, and the result is then passed through
                // AnalyizeZhuanYi and back to hex.
                string escapedDoubleQuotes = EscapeDoubleQuotes(mixedToAscii);

                escapedDoubleQuotes = GlobalHelper.AnalyizeZhuanYi(escapedDoubleQuotes);
                convertedActionCmd = GlobalHelper.AsciiToHex(escapedDoubleQuotes, true);
            }

            return convertedActionCmd;
        }

        public static void AddEscapeToDoubleHTTPCommand(string action_id, string action_index,HTTPConfigData httpConfigData, OleDbConnection connection)
        {
            // Each of the four HTTP parts is converted on its own. An empty part stays empty
            // because ConvertActionCommand returns an empty string for it.
            httpConfigData.action_cmd.command.uri = ConvertActionCommand(httpConfigData.action_cmd.command.uri);
            httpConfigData.action_cmd.command.param = ConvertActionCommand(httpConfigData.action_cmd.command.param);
            httpConfigData.action_cmd.command.header = ConvertActionCommand(httpConfigData.action_cmd.command.header);
            httpConfigData.action_cmd.command.body = ConvertActionCommand(httpConfigData.action_cmd.command.body);

            string sqlUpdata;
            OleDbParameter[] Parameters = null;

            // The parameter names differ from the placeholders, which does not matter because OLE
            // DB binds by position. The JSON produced by toJsonString with $http is written back
            // to the same row.
            sqlUpdata = "UPDATE " + "T_LANAction" + " SET action_cmd = :actionCmd WHERE action_id = :actionId AND action_index = :action_index";
            Parameters = new OleDbParameter[]{
                    new OleDbParameter("action_cmd", httpConfigData.toJsonString("$http")),
                    new OleDbParameter("actionId", action_id),
                    new OleDbParameter("action_index", action_index)
                };
            AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sqlUpdata, Parameters);
        }
        //2017/11/14追加 PC端LogGenerator升级201712
        /// <summary>
        /// 原数据库中已存储命令按16进制对待的模式，需要转义后再存储至变量中（包括16进制范围内的和范围外的）
        /// </summary>
        public static void AddEscapeToDoubleQuote(string tableName,string action_id, string action_index, string hexActionCmd, OleDbConnection connection)
        {
            // The stored command is taken to be hex text and is replaced by its converted form, in
            // which double quotes are escaped.
            string convertedActionCmd = ConvertActionCommand(hexActionCmd);


            string sqlUpdata;
            OleDbParameter[] Parameters = null;

            // tableName is concatenated into the SQL. Only action_cmd changes, in the rows with
            // the given action_id and action_index.
            sqlUpdata = "UPDATE " + tableName + " SET action_cmd = :actionCmd WHERE action_id = :actionId AND action_index = :action_index";
            Parameters = new OleDbParameter[]{
                    new OleDbParameter("action_cmd", convertedActionCmd),
                    new OleDbParameter("actionId", action_id),
                    new OleDbParameter("action_index", action_index)
                };
            AccessHelper.ExecuteNonQuery(connection, CommandType.Text, sqlUpdata, Parameters);
        }
        #endregion Json格式转义字符

        //DB5632MA/C,DB4801MA/C,DB5404MA
        public static void getQuatatoControlPort(string ControlName, List<string> rs232Port, List<string> rs485Port, List<string> rs422Port, List<string> IRPort)
        {
            // Adds one entry to the static dictionary and throws if ControlName is already a key.
            QuatatoControlPort.Add(ControlName, new SetControlPort(rs232Port, rs485Port, rs422Port, IRPort));
        }
    }
}
