/*
 * Stand-in for System.Data.SqlServerCe (SQL Server Compact), which does not run here. The till's
 * db.sdf is a SQLite file instead: SqlCeConnection hands every call on to a Mono.Data.Sqlite
 * connection on the same file, and SqlCeEngine checks (Verify) and rebuilds (Repair) it. The
 * password and other SQL CE keys in the connection string are ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {

    public class SqlCeException : DbException {
        public SqlCeException(string message, Exception inner = null) : base(message, inner) { }
    }

    public enum RepairOption { DeleteCorruptedRows = 0, RecoverCorruptedRows = 1 }

    public class SqlCeConnection : DbConnection {
        readonly SqliteConnection _sqlite = new SqliteConnection();
        string _connectionString;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>The full path named by "Data Source" (relative names are taken from the working folder).</summary>
        public static string FilePath(string connectionString) {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            var ds = b.ContainsKey("Data Source") ? Convert.ToString(b["Data Source"]) : "";
            return string.IsNullOrEmpty(ds) ? "" : Path.GetFullPath(ds);
        }

        public override string ConnectionString {
            get { return _connectionString; }
            set {
                _connectionString = value;
                _sqlite.ConnectionString = "Data Source=" + FilePath(value) + ";Version=3;";
            }
        }

        public override string Database => "";
        public override string DataSource => _sqlite.DataSource;
        public override string ServerVersion => _sqlite.ServerVersion;
        public override ConnectionState State => _sqlite.State;
        public override void ChangeDatabase(string databaseName) => _sqlite.ChangeDatabase(databaseName);
        public override void Close() => _sqlite.Close();

        /// <summary>
        /// Unlike SQL Server Compact, which throws SqlCeException when the file named by Data
        /// Source does not exist, SQLite here creates an empty database file at that path and opens
        /// it.
        /// </summary>
        public override void Open() {
            try { _sqlite.Open(); }
            catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => _sqlite.BeginTransaction();
        protected override DbCommand CreateDbCommand() => _sqlite.CreateCommand();
        public override DataTable GetSchema(string collectionName) => _sqlite.GetSchema(collectionName);

        protected override void Dispose(bool disposing) {
            if (disposing) _sqlite.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlCeEngine : IDisposable {
        readonly string _connectionString;

        public SqlCeEngine(string connectionString) { _connectionString = connectionString; }

        /// <summary>Holds nothing open between calls.</summary>
        public void Dispose() { }

        string Dosya {
            get {
                var path = SqlCeConnection.FilePath(_connectionString);
                if (!File.Exists(path)) throw new SqlCeException("The database file cannot be found: " + path);
                return path;
            }
        }

        /// <summary>True when SQLite opens the file and PRAGMA integrity_check answers "ok".</summary>
        public bool Verify() {
            var path = Dosya;
            try {
                using (var c = new SqliteConnection("Data Source=" + path + ";Version=3;")) {
                    c.Open();
                    using (var cmd = c.CreateCommand()) {
                        cmd.CommandText = "PRAGMA integrity_check";
                        return "ok".Equals(Convert.ToString(cmd.ExecuteScalar()), StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Copies every table that can still be read into a new file, row by row where a whole-table
        /// copy fails (unreadable rows are left out), then puts the new file in place of the old.
        /// </summary>
        public void Repair(string connectionString, RepairOption options) {
            // The connectionString and options arguments are ignored: rows that cannot be read are
            // always left out, as DeleteCorruptedRows does in SQL Server Compact, even when
            // RecoverCorruptedRows asks for them to be recovered.
            var path = Dosya;
            var yeni = path + ".repair";
            File.Delete(yeni);
            try {
                using (var c = new SqliteConnection("Data Source=" + path + ";Version=3;")) {
                    c.Open();
                    var tablolar = new List<KeyValuePair<string, string>>();
                    var digerleri = new List<string>();
                    using (var cmd = c.CreateCommand()) {
                        cmd.CommandText = "SELECT type, name, sql FROM sqlite_master WHERE sql IS NOT NULL AND name NOT LIKE 'sqlite_%'";
                        using (var r = cmd.ExecuteReader())
                            while (r.Read()) {
                                if (r.GetString(0) == "table") tablolar.Add(new KeyValuePair<string, string>(r.GetString(1), r.GetString(2)));
                                else digerleri.Add(r.GetString(2));
                            }
                    }
                    Calistir(c, "ATTACH DATABASE @f AS yeni", yeni);
                    foreach (var t in tablolar) {
                        Calistir(c, Regex.Replace(t.Value, @"^CREATE\s+TABLE\s+(IF\s+NOT\s+EXISTS\s+)?", "CREATE TABLE yeni.", RegexOptions.IgnoreCase));
                        try { Calistir(c, $"INSERT INTO yeni.[{t.Key}] SELECT * FROM main.[{t.Key}]"); }
                        catch (SqliteException) { SatirSatirKopyala(c, t.Key); }
                    }
                    Calistir(c, "DETACH DATABASE yeni");
                    using (var n = new SqliteConnection("Data Source=" + yeni + ";Version=3;")) {
                        n.Open();
                        foreach (var sql in digerleri) {
                            try { Calistir(n, sql); } catch (SqliteException) { }
                        }
                    }
                }
            }
            catch (SqliteException ex) {
                File.Delete(yeni);
                throw new SqlCeException("The database cannot be repaired: " + ex.Message, ex);
            }
            SqliteConnection.ClearAllPools();
            File.Copy(yeni, path, true);
            File.Delete(yeni);
        }

        static void SatirSatirKopyala(SqliteConnection c, string tablo) {
            var rowIdler = new List<long>();
            try {
                using (var cmd = c.CreateCommand()) {
                    cmd.CommandText = $"SELECT rowid FROM main.[{tablo}]";
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) rowIdler.Add(r.GetInt64(0));
                }
            }
            catch (SqliteException) { }
            foreach (var id in rowIdler) {
                try { Calistir(c, $"INSERT INTO yeni.[{tablo}] SELECT * FROM main.[{tablo}] WHERE rowid = @f", id); }
                catch (SqliteException) { }
            }
        }

        static void Calistir(SqliteConnection c, string sql, object f = null) {
            using (var cmd = c.CreateCommand()) {
                cmd.CommandText = sql;
                if (f != null) cmd.Parameters.Add(new SqliteParameter("@f", f));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
