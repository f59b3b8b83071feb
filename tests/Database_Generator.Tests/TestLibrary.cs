/*
 * Builds SQLite files for tests by running SQL statements against a path, and reads rows back with
 * every non-null value converted to text. Create returns the path it was given, so its result can
 * go straight into Query.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace Database_Generator.Tests
{
    /// <summary>Library files written with SQL (most from the shipped schema), and read straight back.</summary>
    internal static class TestLibrary
    {
        /// <summary>
        /// Read from Schema.sql beside the assembly that holds MainForm when the class is first
        /// used; if that file is missing, that first use throws.
        /// </summary>
        public static readonly string Schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Schema.sql"));

        public static string Create(string path, IEnumerable<string> statements)
        {
            using (var conn = new SqliteConnection("Data Source=" + path))
            {
                conn.Open();
                // The statements run in order on one open connection, each as a non-query, and a
                // failing statement throws with the earlier ones already applied.
                foreach (string sql in statements)
                    using (var command = new SqliteCommand(sql, conn))
                        command.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>Rows read straight from the file, every value as text.</summary>
        public static List<object[]> Query(string path, string sql)
        {
            var rows = new List<object[]>();
            using (var conn = new SqliteConnection("Data Source=" + path))
            {
                conn.Open();
                // Each row becomes an array of FieldCount entries, where NULL stays null and any
                // other value goes through Convert.ToString, so an integer 3 comes back as "3".
                using (var command = new SqliteCommand(sql, conn))
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : (object)Convert.ToString(reader.GetValue(i))).ToArray());
            }
            return rows;
        }
    }
}
