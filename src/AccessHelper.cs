using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Database_Generator
{
    /// <summary>
    /// The Access (*.vkd) libraries through OLE DB and the Jet provider: one static connection per library, opened
    /// and closed by its Open*/Close* pair, and the query, DDL and schema helpers the DAO and the conversion use.
    /// Errors propagate as exceptions, except in Open*, which answers false.
    /// </summary>
    public static class AccessHelper
    {
        private const string ConnectionFormat = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}";
        // the password DatabaseConvert gives the vendor library in its cross-database references
        private const string DbPassword = "root";

        public static OleDbConnection connMy, connTemp, connQuatato, connMyTemp, connOther, connUser, connOtherQuatato;

        public static bool OpenMy(string path) => Open(ref connMy, path);
        public static bool OpenMyTemp(string path) => Open(ref connMyTemp, path);
        public static bool OpenQuatato(string path) => Open(ref connQuatato, path);
        public static bool OpenOther(string path) => Open(ref connOther, path);
        public static bool OpenOtherQuatato(string path) => Open(ref connOtherQuatato, path);
        public static bool OpenUser(string path) => Open(ref connUser, path);
        public static bool OpenTemp(string path) => Open(ref connTemp, path);
        public static void CloseMy() => Close(connMy);
        public static void CloseMyTemp() => Close(connMyTemp);
        public static void CloseQuatato() => Close(connQuatato);
        public static void CloseOther() => Close(connOther);
        public static void CloseOtherQuatato() => Close(connOtherQuatato);
        public static void CloseUser() => Close(connUser);
        public static void CloseTemp() => Close(connTemp);

        /// <summary>
        /// Opens the library at path on conn. A connection already open on the same file is kept; one open on
        /// another file is closed first.
        /// </summary>
        private static bool Open(ref OleDbConnection conn, string path)
        {
            string connectionString = string.Format(ConnectionFormat, path, DbPassword);
            try
            {
                if (conn == null)
                {
                    conn = new OleDbConnection(connectionString);
                }
                else if (conn.State != ConnectionState.Closed)
                {
                    if (conn.ConnectionString == connectionString)
                    {
                        return true;
                    }
                    conn.Close();
                }
                conn.ConnectionString = connectionString;
                conn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void Close(OleDbConnection conn)
        {
            if (conn != null && conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
        }

        public static DataTable ExecuteQuery(OleDbConnection conn, string sql, params OleDbParameter[] parameters)
        {
            using (OleDbCommand cmd = CreateCommand(conn, CommandType.Text, sql, parameters))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        public static int ExecuteNonQuery(OleDbConnection conn, CommandType type, string sql, params OleDbParameter[] parameters)
        {
            using (OleDbCommand cmd = CreateCommand(conn, type, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private static OleDbCommand CreateCommand(OleDbConnection conn, CommandType type, string sql, OleDbParameter[] parameters)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.CommandType = type;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// The user tables, lower-cased.
        /// </summary>
        public static List<string> GetTableNameList(OleDbConnection conn)
        {
            DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            List<string> list = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                list.Add(row["TABLE_NAME"].ToString().ToLower());
            }
            return list;
        }

        /// <summary>
        /// The column names of table, as stored.
        /// </summary>
        public static List<string> GetTableFieldNameList(OleDbConnection conn, string table)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in GetSchema(conn, "select * from " + table).Rows)
            {
                list.Add(row["ColumnName"].ToString());
            }
            return list;
        }

        /// <summary>
        /// The OleDbType of a column (203, LongVarWChar, for a memo column).
        /// </summary>
        public static int GetTableFieldType(OleDbConnection conn, string table, string field)
        {
            return Convert.ToInt32(GetSchema(conn, "select " + field + " from " + table).Rows[0]["ProviderType"]);
        }

        private static DataTable GetSchema(OleDbConnection conn, string sql)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            using (OleDbDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                return reader.GetSchemaTable();
            }
        }

        /// <summary>
        /// Adds a column of an Access type (TEXT(50), LONG, NTEXT...); notNull and defaultValue, when given, are
        /// added to its definition.
        /// </summary>
        public static void AddColumn(OleDbConnection conn, string table, string column, string sqlType, bool notNull, string defaultValue = null)
        {
            ExecuteNonQuery(conn, CommandType.Text, "ALTER TABLE " + table + " ADD COLUMN " + ColumnDefinition(column, sqlType, notNull, defaultValue), null);
        }

        /// <summary>
        /// Changes a column to an Access type, keeping its data.
        /// </summary>
        public static void AlterColumn(OleDbConnection conn, string table, string column, string sqlType, bool notNull, string defaultValue = null)
        {
            ExecuteNonQuery(conn, CommandType.Text, "ALTER TABLE " + table + " ALTER COLUMN " + ColumnDefinition(column, sqlType, notNull, defaultValue), null);
        }

        public static void UpdColumn(OleDbConnection conn, string table, string column, string sqlType)
        {
            AlterColumn(conn, table, column, sqlType, false);
        }

        private static string ColumnDefinition(string column, string sqlType, bool notNull, string defaultValue)
        {
            string definition = column + " " + sqlType;
            if (notNull)
            {
                definition += " NOT NULL";
            }
            if (!string.IsNullOrEmpty(defaultValue))
            {
                definition += " DEFAULT " + defaultValue;
            }
            return definition;
        }

        /// <summary>
        /// Creates a table from Access column definitions, e.g. "id counter primary key", "action_name TEXT(70)".
        /// </summary>
        public static void CreateTable(OleDbConnection conn, string table, string[] columns)
        {
            ExecuteNonQuery(conn, CommandType.Text, "CREATE TABLE " + table + " (" + string.Join(", ", columns) + ")", null);
        }

        public static void DeleteTable(OleDbConnection conn, string table)
        {
            ExecuteNonQuery(conn, CommandType.Text, "DROP TABLE " + table, null);
        }

        /// <summary>
        /// "64" on a 64-bit Windows, otherwise "32". Runs in Program's static initializer.
        /// </summary>
        public static string Distinguish64or32System()
        {
            return Environment.Is64BitOperatingSystem ? "64" : "32";
        }
    }
}
