// Part of the System.Data.OleDb stand-in (see OleDb.cs): runs the Jet SQL the program sends on SQLite.
// Translated: :name markers (bound by position), [;database=PATH;pwd=...].Table (ATTACH), InStr/LCase,
// Access DDL (counter primary key, ALTER COLUMN by rebuilding the table, text columns compared without case),
// UPDATE ... JOIN ... SET, SELECT ... INTO, INSERT INTO t SELECT cols without a column list, '+' next to a text
// literal as concatenation, a number run into the next word ("version=1or" reads as "1 or", as in Jet),
// and Jet's "a.col" names of joined columns. Integers come back as Int32, as Jet's Long.
#pragma warning disable CS0436
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex External = new Regex(@"\[;\s*database=(?<path>[^;\]]*)[^\]]*\]\.", Options);
        private static readonly Regex AlterColumn = new Regex(@"^alter\s+table\s+(?<table>\S+)\s+alter\s+column\s+(?<def>.+)$", Options);
        private static readonly Regex AddColumn = new Regex(@"^alter\s+table\s+(?<table>\S+)\s+add\s+column\s+(?<def>.+)$", Options);
        private static readonly Regex CreateTable = new Regex(@"^create\s+table\s+(?<table>[^\s(]+)\s*\((?<defs>.*)\)$", Options);
        private static readonly Regex SelectInto = new Regex(@"^select\s+(?<list>[^']+?)\s+into\s+(?<table>\S+)\s+from\s+(?<rest>.+)$", Options);
        private static readonly Regex InsertSelect = new Regex(@"^insert\s+into\s+(?<table>[\w.]+)\s+select\s+(?<list>[^']+?)\s+from\s", Options);
        private static readonly Regex UpdateJoin = new Regex(@"^update\s+(?<table>\w+)\s+as\s+(?<alias>\w+)\s+(?<join>(?:left|right|inner)\s+join\s+.+?)\s+set\s+(?<set>.+?)(?:\s+where\s+(?<where>.+))?$", Options);
        private static readonly Regex SelectJoin = new Regex(@"^select\s+(?<list>[^']+?)\s+from\s+(?<t1>[\w.]+)\s+as\s+(?<a1>\w+)\s+(?:left|right|inner)\s+join\s+(?<t2>[\w.]+)\s+as\s+(?<a2>\w+)\s", Options);
        private static readonly Regex Tokens = new Regex(@"'(?:[^']|'')*'|:\w+|\+|\b\d+(?=[A-Za-z_])");
        private static bool functionsRegistered;

        internal static void RegisterFunctions()
        {
            if (functionsRegistered)
                return;
            SqliteFunction.RegisterFunction(typeof(InStrFunction));
            SqliteFunction.RegisterFunction(typeof(LCaseFunction));
            functionsRegistered = true;
        }

        internal static string LocalPath(string path) => Path.DirectorySeparatorChar == '/' ? path.Trim().Replace('\\', '/') : path.Trim();

        internal static SqliteConnection Connection(OleDbConnection connection) =>
            connection?.Sqlite ?? throw new InvalidOperationException("The connection is not open.");

        internal static int ExecuteNonQuery(OleDbCommand command) => Run(command, (conn, sql) =>
        {
            Match alter = AlterColumn.Match(sql);
            if (alter.Success)
            {
                RebuildTable(conn, alter.Groups["table"].Value, Definition(alter.Groups["def"].Value));
                return 0;
            }
            using (SqliteCommand cmd = Prepare(conn, sql, command.Parameters))
                return cmd.ExecuteNonQuery();
        });

        internal static T ExecuteReader<T>(OleDbCommand command, CommandBehavior behavior, Func<SqliteDataReader, T> read) => Run(command, (conn, sql) =>
        {
            using (SqliteCommand cmd = Prepare(conn, sql, command.Parameters))
            using (SqliteDataReader reader = cmd.ExecuteReader(behavior))
                return read(reader);
        });

        /// <summary>Into a new table: integer columns become Int32 (Jet's Long); a repeated name gets a number, as in DataAdapter.Fill.</summary>
        internal static int Fill(DataTable table, SqliteDataReader reader)
        {
            var columns = new DataColumn[reader.FieldCount];
            for (int i = 0; i < columns.Length; i++)
            {
                Type type = reader.GetFieldType(i);
                if (type == typeof(long))
                    type = typeof(int);
                string name = reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++)
                    name = reader.GetName(i) + n;
                columns[i] = table.Columns.Add(name, type);
            }
            int rows = 0;
            table.BeginLoadData();
            while (reader.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = reader.GetValue(i);
                    if (value is long number && columns[i].DataType != typeof(long) && number >= int.MinValue && number <= int.MaxValue)
                        value = (int)number;
                    row[columns[i]] = value ?? DBNull.Value;
                }
                table.Rows.Add(row);
                rows++;
            }
            table.EndLoadData();
            return rows;
        }

        internal static DataTable SchemaTable(SqliteDataReader reader)
        {
            var schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ProviderType", typeof(int));
            for (int i = 0; i < reader.FieldCount; i++)
                schema.Rows.Add(reader.GetName(i), ProviderType(reader.GetDataTypeName(i)));
            return schema;
        }

        private static int ProviderType(string declared)
        {
            string type = (declared ?? string.Empty).ToUpperInvariant();
            if (type.Contains("INT") || type.StartsWith("COUNTER") || (type.StartsWith("LONG") && !type.StartsWith("LONGTEXT")))
                return (int)OleDbType.Integer;
            if (type.StartsWith("NTEXT") || type.StartsWith("MEMO") || type.StartsWith("LONGTEXT") || type == "TEXT")
                return (int)OleDbType.LongVarWChar;
            if (type.StartsWith("TEXT") || type.Contains("CHAR"))
                return (int)OleDbType.VarWChar;
            return (int)OleDbType.Variant;
        }

        private static T Run<T>(OleDbCommand command, Func<SqliteConnection, string, T> body)
        {
            if (command.CommandType != CommandType.Text)
                throw new NotSupportedException("CommandType " + command.CommandType);
            SqliteConnection conn = Connection(command.Connection);
            var attached = new List<string>();
            try
            {
                string sql = External.Replace(command.CommandText.Trim(), match => Attach(conn, LocalPath(match.Groups["path"].Value), attached));
                return body(conn, sql);
            }
            finally
            {
                foreach (string alias in attached)
                    Execute(conn, "DETACH DATABASE " + alias);
            }
        }

        private static string Attach(SqliteConnection conn, string path, List<string> attached)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            string alias = "jet" + attached.Count;
            Execute(conn, "ATTACH DATABASE ? AS " + alias, path);
            attached.Add(alias);
            return alias + ".";
        }

        private static SqliteCommand Prepare(SqliteConnection conn, string sql, OleDbParameterCollection parameters)
        {
            var cmd = new SqliteCommand(Translate(conn, sql), conn);
            foreach (OleDbParameter parameter in parameters)
                cmd.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
            return cmd;
        }

        private static string Translate(SqliteConnection conn, string sql)
        {
            Match m;
            if ((m = SelectInto.Match(sql)).Success)
                sql = "CREATE TABLE " + m.Groups["table"].Value + " AS SELECT " + m.Groups["list"].Value + " FROM " + m.Groups["rest"].Value;
            else if ((m = UpdateJoin.Match(sql)).Success)
                sql = UpdateFromJoin(m);
            else if ((m = InsertSelect.Match(sql)).Success && m.Groups["list"].Value.Trim() != "*")
                sql = sql.Insert(m.Groups["table"].Index + m.Groups["table"].Length, " (" + string.Join(", ", SplitList(m.Groups["list"].Value).Select(BareName)) + ")");
            else if ((m = CreateTable.Match(sql)).Success)
                sql = "CREATE TABLE " + m.Groups["table"].Value + " (" + string.Join(", ", SplitList(m.Groups["defs"].Value).Select(Definition)) + ")";
            else if ((m = AddColumn.Match(sql)).Success)
                sql = "ALTER TABLE " + m.Groups["table"].Value + " ADD COLUMN " + Definition(m.Groups["def"].Value);
            else if ((m = SelectJoin.Match(sql)).Success)
                sql = NameJoinedColumns(conn, sql, m);
            return Tokens.Replace(sql, token =>
            {
                if (token.Value[0] == ':')
                    return "?";
                if (char.IsDigit(token.Value[0]))
                    return token.Value + " ";
                if (token.Value != "+")
                    return token.Value;
                string before = sql.Substring(0, token.Index).TrimEnd(), after = sql.Substring(token.Index + 1).TrimStart();
                return before.EndsWith("'") || after.StartsWith("'") ? "||" : "+";
            });
        }

        /// <summary>Access DDL column: counter is an autonumber key; text columns compare without case, as in Jet.</summary>
        private static string Definition(string definition)
        {
            definition = Regex.Replace(definition.Trim(), @"^(\S+)\s+counter\b(\s+primary\s+key)?", "$1 INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(definition, @"^\S+\s+(n?text|memo|longtext|n?varchar|n?char)\b", RegexOptions.IgnoreCase))
                definition += " COLLATE NOCASE";
            return definition;
        }

        /// <summary>SQLite has no ALTER COLUMN: the table is rebuilt with the new column definition.</summary>
        private static void RebuildTable(SqliteConnection conn, string table, string definition)
        {
            string name = null, create = null;
            var indexes = new List<string>();
            using (var cmd = new SqliteCommand("SELECT type, name, sql FROM sqlite_master WHERE tbl_name = ? COLLATE NOCASE AND sql IS NOT NULL", conn))
            {
                cmd.Parameters.Add(new SqliteParameter { Value = table });
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.GetString(0) == "table")
                        {
                            name = reader.GetString(1);
                            create = reader.GetString(2);
                        }
                        else if (reader.GetString(0) == "index")
                            indexes.Add(reader.GetString(2));
                    }
                }
            }
            if (create == null)
                throw new InvalidOperationException("No such table: " + table);
            int open = create.IndexOf('('), close = create.LastIndexOf(')');
            List<string> definitions = SplitList(create.Substring(open + 1, close - open - 1)).Select(d => d.Trim()).ToList();
            string column = Unquote(definition.Split(' ')[0]);
            int position = definitions.FindIndex(d => string.Equals(Unquote(d.Split(' ')[0]), column, StringComparison.OrdinalIgnoreCase));
            if (position < 0)
                throw new InvalidOperationException("No such column: " + table + "." + column);
            definitions[position] = definition;
            using (SqliteTransaction transaction = conn.BeginTransaction())
            {
                Execute(conn, "CREATE TABLE jet_rebuild (" + string.Join(", ", definitions) + ")");
                Execute(conn, "INSERT INTO jet_rebuild SELECT * FROM \"" + name + "\"");
                Execute(conn, "DROP TABLE \"" + name + "\"");
                Execute(conn, "ALTER TABLE jet_rebuild RENAME TO \"" + name + "\"");
                foreach (string index in indexes)
                    Execute(conn, index);
                transaction.Commit();
            }
        }

        /// <summary>UPDATE t AS a LEFT JOIN u AS b ON ... SET a.c = b.c WHERE w, with Jet's result: rows without a match get NULL.</summary>
        private static string UpdateFromJoin(Match m)
        {
            string table = m.Groups["table"].Value, alias = m.Groups["alias"].Value;
            string from = table + " AS " + alias + " " + m.Groups["join"].Value;
            string where = m.Groups["where"].Success ? m.Groups["where"].Value : null;
            IEnumerable<string> assignments = SplitList(m.Groups["set"].Value).Select(assignment =>
            {
                string[] parts = assignment.Split(new[] { '=' }, 2);
                return BareName(parts[0]) + " = (SELECT " + parts[1].Trim() + " FROM " + from + " WHERE " + alias + ".rowid = " + table + ".rowid"
                    + (where == null ? string.Empty : " AND (" + where + ")") + ")";
            });
            return "UPDATE " + table + " SET " + string.Join(", ", assignments) + " WHERE rowid IN (SELECT " + alias + ".rowid FROM " + from
                + (where == null ? string.Empty : " WHERE " + where) + ")";
        }

        /// <summary>Jet names a joined column "a.col" when another result column has the same name.</summary>
        private static string NameJoinedColumns(SqliteConnection conn, string sql, Match m)
        {
            var items = new List<KeyValuePair<string, string>>();
            var tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [m.Groups["a1"].Value] = m.Groups["t1"].Value,
                [m.Groups["a2"].Value] = m.Groups["t2"].Value,
            };
            foreach (string item in SplitList(m.Groups["list"].Value).Select(i => i.Trim()))
            {
                Match column = Regex.Match(item, @"^(?:(?<alias>\w+)\.)?(?<name>\w+|\*)$");
                if (!column.Success || (!column.Groups["alias"].Success && column.Groups["name"].Value != "*"))
                    return sql;
                foreach (string alias in column.Groups["alias"].Success ? new[] { column.Groups["alias"].Value } : tables.Keys.ToArray())
                {
                    if (column.Groups["name"].Value == "*")
                        items.AddRange(ColumnNames(conn, tables[alias]).Select(name => new KeyValuePair<string, string>(alias, name)));
                    else
                        items.Add(new KeyValuePair<string, string>(alias, column.Groups["name"].Value));
                }
            }
            IEnumerable<string> list = items.Select(item => item.Key + "." + item.Value + " AS \""
                + (items.Count(other => string.Equals(other.Value, item.Value, StringComparison.OrdinalIgnoreCase)) > 1 ? item.Key + "." : string.Empty) + item.Value + "\"");
            Group group = m.Groups["list"];
            return sql.Substring(0, group.Index) + string.Join(", ", list) + sql.Substring(group.Index + group.Length);
        }

        private static List<string> ColumnNames(SqliteConnection conn, string table)
        {
            int dot = table.IndexOf('.');
            string pragma = dot < 0 ? "PRAGMA table_info(\"" + table + "\")" : "PRAGMA " + table.Substring(0, dot) + ".table_info(\"" + table.Substring(dot + 1) + "\")";
            var names = new List<string>();
            using (var cmd = new SqliteCommand(pragma, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    names.Add(reader.GetString(1));
            }
            return names;
        }

        /// <summary>Splits at commas outside parentheses and quotes.</summary>
        private static List<string> SplitList(string text)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && c == ',')
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        private static string BareName(string item)
        {
            string name = Regex.Split(item.Trim(), @"\s+as\s+", RegexOptions.IgnoreCase).Last();
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        private static string Unquote(string name) => name.Trim('"', '[', ']', '`');

        private static void Execute(SqliteConnection conn, string sql, params object[] values)
        {
            using (var cmd = new SqliteCommand(sql, conn))
            {
                foreach (object value in values)
                    cmd.Parameters.Add(new SqliteParameter { Value = value });
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>Jet's InStr(start, string1, string2, compare): 1-based position, 0 when absent; compare 0 is binary.</summary>
    [SqliteFunction(Name = "InStr", Arguments = 4, FuncType = FunctionType.Scalar)]
    internal sealed class InStrFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Any(arg => arg == null || arg is DBNull))
                return DBNull.Value;
            int start = Convert.ToInt32(args[0]);
            string text = args[1].ToString(), search = args[2].ToString();
            if (start < 1 || start - 1 > text.Length)
                return 0;
            StringComparison comparison = Convert.ToInt32(args[3]) == 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return text.IndexOf(search, start - 1, comparison) + 1;
        }
    }

    /// <summary>Jet's LCase.</summary>
    [SqliteFunction(Name = "LCase", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class LCaseFunction : SqliteFunction
    {
        public override object Invoke(object[] args) =>
            args[0] == null || args[0] is DBNull ? DBNull.Value : (object)args[0].ToString().ToLowerInvariant();
    }
}
