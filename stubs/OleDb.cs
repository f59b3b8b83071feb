// Stand-in for System.Data.OleDb with the Jet (Microsoft Access) provider, which this machine lacks: Mono's
// System.Data.OleDb throws NotImplementedException. Compiled in off Windows only; the compiler takes these source
// types over System.Data's (warning CS0436). The file named by the connection string's Data Source is an SQLite
// database opened through Mono.Data.Sqlite; the database password is ignored. Only the members the program calls
// exist. The Jet SQL the program sends is translated for SQLite in JetSql.cs.
#pragma warning disable CS0436
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State => Sqlite == null ? ConnectionState.Closed : ConnectionState.Open;

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            string path = JetSql.LocalPath(builder["Data Source"].ToString());
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            JetSql.RegisterFunctions();
            var sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ToString());
            sqlite.Open();
            Sqlite = sqlite;
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public void Dispose() => Close();

        /// <summary>Only OleDbSchemaGuid.Tables: the user tables (restriction 3 is the table type).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables)
                throw new NotSupportedException("Schema " + schema);
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            if (restrictions != null && restrictions.Length > 3 && restrictions[3] != null && !"TABLE".Equals(restrictions[3]))
                return table;
            using (var command = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name", JetSql.Connection(this)))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    table.Rows.Add(reader.GetString(0), "TABLE");
            }
            return table;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        /// <summary>Bound by position, as OLE DB does, whatever their names.</summary>
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery() => JetSql.ExecuteNonQuery(this);

        public OleDbDataReader ExecuteReader(CommandBehavior behavior) =>
            JetSql.ExecuteReader(this, behavior, reader => new OleDbDataReader(JetSql.SchemaTable(reader)));

        public void Dispose()
        {
        }
    }

    /// <summary>Only the schema of a result (ColumnName, ProviderType), read when the command runs.</summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly DataTable schema;

        internal OleDbDataReader(DataTable schema)
        {
            this.schema = schema;
        }

        public DataTable GetSchemaTable() => schema;

        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable) =>
            JetSql.ExecuteReader(SelectCommand, CommandBehavior.Default, reader => JetSql.Fill(dataTable, reader));

        public void Dispose()
        {
        }
    }
}
