/*
 * Stand-in ERP database: a SQLite file made from erp.sql, running the T-SQL the program sends
 * after translating the few T-SQL forms it uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace StubServer {
    public class ErpDatabase {
        readonly string _connectionString;
        readonly object _lock = new object();

        public ErpDatabase(string path) {
            bool create = !File.Exists(path);
            _connectionString = "Data Source=" + path;
            if (create) Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erp.sql")));
        }

        public List<Dictionary<string, object>> Query(string sql) {
            lock (_lock)
                using (var connection = Open())
                using (var command = new SqliteCommand(Translate(sql), connection))
                using (var reader = command.ExecuteReader()) {
                    var rows = new List<Dictionary<string, object>>();
                    while (reader.Read()) {
                        var row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                    return rows;
                }
        }

        public int Execute(string sql) {
            lock (_lock)
                using (var connection = Open())
                using (var command = new SqliteCommand(Translate(sql), connection))
                    return command.ExecuteNonQuery();
        }

        SqliteConnection Open() {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>T-SQL forms the program sends, in SQLite's words.</summary>
        public static string Translate(string sql) {
            sql = Regex.Replace(sql, @"\bgetdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"(?is)\bselect\s+(top\s+\d+\s+)?(.*?)(?=\bfrom\b|$)", m => "select " + m.Groups[1].Value + SelectItems(m.Groups[2].Value));
        }

        /// <summary>Rewrites T-SQL's <c>alias=expr</c> select items as <c>expr as alias</c>.</summary>
        static string SelectItems(string list) {
            var items = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= list.Length; i++) {
                if (i == list.Length || (list[i] == ',' && depth == 0)) {
                    var item = list.Substring(start, i - start);
                    var m = Regex.Match(item, @"^(\s*)(\w+)\s*=(?!=)\s*(.+?)(\s*)$", RegexOptions.Singleline);
                    items.Add(m.Success ? m.Groups[1].Value + m.Groups[3].Value + " as " + m.Groups[2].Value + m.Groups[4].Value : item);
                    start = i + 1;
                }
                else if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
            }
            return string.Join(",", items);
        }
    }
}
