using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Database_Generator
{
    // SKELETON (issue 4)
    public static class AccessHelper
    {
        public static OleDbConnection connMy, connTemp, connQuatato, connMyTemp, connOther, connUser, connOtherQuatato;
        public static DataTable ExecuteQuery(OleDbConnection conn, string sql, params OleDbParameter[] parameters) => throw null;
        public static int ExecuteNonQuery(OleDbConnection conn, CommandType type, string sql, params OleDbParameter[] parameters) => throw null;
        public static bool OpenMy(string path) => throw null;
        public static bool OpenMyTemp(string path) => throw null;
        public static bool OpenQuatato(string path) => throw null;
        public static bool OpenOther(string path) => throw null;
        public static bool OpenOtherQuatato(string path) => throw null;
        public static bool OpenUser(string path) => throw null;
        public static bool OpenTemp(string path) => throw null;
        public static void CloseMy() => throw null;
        public static void CloseMyTemp() => throw null;
        public static void CloseQuatato() => throw null;
        public static void CloseOther() => throw null;
        public static void CloseOtherQuatato() => throw null;
        public static void CloseUser() => throw null;
        public static void CloseTemp() => throw null;
        public static List<string> GetTableNameList(OleDbConnection conn) => throw null;
        public static List<string> GetTableFieldNameList(OleDbConnection conn, string table) => throw null;
        public static int GetTableFieldType(OleDbConnection conn, string table, string field) => throw null;
        public static void AddColumn(OleDbConnection conn, string table, string column, string sqlType, bool flag, string defaultValue = null) => throw null;
        public static void AlterColumn(OleDbConnection conn, string table, string column, string sqlType, bool flag, string defaultValue = null) => throw null;
        public static void UpdColumn(OleDbConnection conn, string table, string column, string sqlType) => throw null;
        public static void CreateTable(OleDbConnection conn, string table, string[] columns) => throw null;
        public static void DeleteTable(OleDbConnection conn, string table) => throw null;
        public static string Distinguish64or32System() => throw null;
    }
}
