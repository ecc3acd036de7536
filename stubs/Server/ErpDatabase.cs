/*
 * Stand-in ERP database: a SQLite file made from erp.sql, running the T-SQL the program sends
 * after translating the few T-SQL forms it uses. Values of the stand-in's own SQL go in as
 * parameters @p0, @p1, ...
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
            if (create) Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erp.sql")), new object[0], c => c.ExecuteNonQuery());
        }

        public List<Dictionary<string, object>> Query(string sql, params object[] args) {
            return Run(Translate(sql), args, command => {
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
            });
        }

        public int Execute(string sql, params object[] args) {
            return Run(Translate(sql), args, command => command.ExecuteNonQuery());
        }

        T Run<T>(string sql, object[] args, Func<SqliteCommand, T> action) {
            lock (_lock)
                using (var connection = new SqliteConnection(_connectionString)) {
                    connection.Open();
                    using (var command = new SqliteCommand(sql, connection)) {
                        for (int i = 0; i < args.Length; i++)
                            command.Parameters.AddWithValue("@p" + i, args[i] is bool b ? (b ? 1 : 0) : args[i] ?? DBNull.Value);
                        return action(command);
                    }
                }
        }

        /// <summary>T-SQL forms the program sends, in SQLite's words.</summary>
        public static string Translate(string sql) {
            sql = Regex.Replace(sql, @"\bgetdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            // SQL Server's + joins any two strings, but here only a + beside a quoted literal
            // becomes ||. Between two string columns or parameters it stays +, which SQLite treats
            // as numeric addition.
            sql = Literals(sql);
            sql = Regex.Replace(sql, @"(?is)\bselect\s+(top\s+\d+\s+)?(.*?)(?=\bfrom\b|$)", m => "select " + m.Groups[1].Value + SelectItems(m.Groups[2].Value));
            for (var m = Top.Match(sql); m.Success; m = Top.Match(sql)) {
                int end = ScopeEnd(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "select " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) + " limit " + m.Groups[1].Value + sql.Substring(end);
            }
            for (var m = Bakiye.Match(sql); m.Success; m = Bakiye.Match(sql)) {
                int close;
                var args = Arguments(sql, m.Index + m.Length, out close);
                sql = sql.Substring(0, m.Index) + "(select ifnull(sum(borc - alacak), 0) from CARI_HAREKETLERI where cari_kodu = "
                    + args[2].Trim() + ")" + sql.Substring(close + 1);
            }
            return sql;
        }

        static readonly Regex Top = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        static readonly Regex Bakiye = new Regex(@"\bfn_CariHesapBakiye\s*\(", RegexOptions.IgnoreCase);

        /// <summary>Drops the N of N'...' and turns a + next to a string literal into ||.</summary>
        static string Literals(string sql) {
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++) {
                char c = sql[i];
                if (c == '\'') {
                    int end = LiteralEnd(sql, i);
                    sb.Append(sql, i, end - i);
                    i = end - 1;
                }
                else if ((c == 'N' || c == 'n') && IsLiteralStart(sql, i) && (i == 0 || !IsWord(sql[i - 1]))) { }
                else if (c == '+' && (PrevChar(sql, i) == '\'' || IsLiteralStart(sql, NextIndex(sql, i)))) sb.Append("||");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_';
        static bool IsLiteralStart(string s, int i) => i < s.Length && (s[i] == '\'' || (char.ToUpperInvariant(s[i]) == 'N' && i + 1 < s.Length && s[i + 1] == '\''));
        static int NextIndex(string s, int i) { do i++; while (i < s.Length && char.IsWhiteSpace(s[i])); return i; }
        static char PrevChar(string s, int i) { do i--; while (i >= 0 && char.IsWhiteSpace(s[i])); return i < 0 ? ' ' : s[i]; }

        /// <summary>Index just past the literal starting at the quote at i ('' inside is a quote).</summary>
        static int LiteralEnd(string s, int i) {
            for (i++; i < s.Length; i++)
                if (s[i] == '\'') {
                    if (i + 1 < s.Length && s[i + 1] == '\'') i++;
                    else return i + 1;
                }
            return s.Length;
        }

        /// <summary>Where the statement or parenthesised query starting at i ends.</summary>
        static int ScopeEnd(string s, int i) {
            for (int depth = 0; i < s.Length; i++) {
                if (s[i] == '\'') i = LiteralEnd(s, i) - 1;
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) return i;
            }
            return s.TrimEnd().TrimEnd(';').TrimEnd().Length;
        }

        /// <summary>The comma-separated arguments from i up to the closing parenthesis.</summary>
        static List<string> Arguments(string s, int i, out int close) {
            var args = new List<string>();
            close = ScopeEnd(s, i);
            int start = i;
            for (int depth = 0; i <= close; i++) {
                if (i < close && s[i] == '\'') i = LiteralEnd(s, i) - 1;
                else if (i < close && s[i] == '(') depth++;
                else if (i < close && s[i] == ')') depth--;
                else if (i == close || (s[i] == ',' && depth == 0)) { args.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            return args;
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
                else if (list[i] == '\'') i = LiteralEnd(list, i) - 1;
                else if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
            }
            return string.Join(",", items);
        }
    }
}
