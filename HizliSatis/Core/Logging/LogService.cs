/*
 * Log.db3 in the working folder, a SQLite file written through Mono.Data.Sqlite: LogService writes,
 * reads and prunes its Log table; LoggerService<T> writes entries whose source is T's name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;
using HizliSatis.Service.Interfaces;
using Mono.Data.Sqlite;

namespace HizliSatis.Core.Logging {
    /// <summary>One log entry. Seviye is "Info", "Warning" or "Error"; Hata holds the exception text.</summary>
    public class LogKaydi {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public string Seviye { get; set; }
        public string Kaynak { get; set; }
        public string Mesaj { get; set; }
        public string Hata { get; set; }
    }

    public class LogService : ILogService {
        public const string Dosya = "Log.db3";

        static SqliteConnection Ac() {
            var c = new SqliteConnection("Data Source=" + Path.GetFullPath(Dosya) + ";Version=3;");
            c.Open();
            c.Execute("CREATE TABLE IF NOT EXISTS Log (Id INTEGER PRIMARY KEY AUTOINCREMENT, Tarih DATETIME NOT NULL, " +
                "Seviye TEXT, Kaynak TEXT, Mesaj TEXT, Hata TEXT); CREATE INDEX IF NOT EXISTS IX_Log_Tarih ON Log (Tarih);");
            return c;
        }

        public void Yaz(string seviye, string kaynak, string mesaj, Exception hata = null) {
            using (var c = Ac())
                c.Execute("INSERT INTO Log (Tarih, Seviye, Kaynak, Mesaj, Hata) VALUES (@Tarih, @seviye, @kaynak, @mesaj, @hata)",
                    new { Tarih = DateTime.Now, seviye, kaynak, mesaj, hata = hata?.ToString() });
        }

        public List<LogKaydi> GetLogs(DateTime baslangic, DateTime bitis) {
            using (var c = Ac())
                return c.Query<LogKaydi>("SELECT * FROM Log WHERE Tarih >= @baslangic AND Tarih < @bitis ORDER BY Tarih DESC, Id DESC",
                    new { baslangic, bitis }).ToList();
        }

        public void DeleteOldLogs(DateTime tarih) {
            using (var c = Ac())
                c.Execute("DELETE FROM Log WHERE Tarih < @tarih", new { tarih });
        }
    }

    public interface ILoggerService<T> {
        void Info(string mesaj);
        void Warning(string mesaj);
        void Error(string mesaj, Exception hata = null);
    }

    public class LoggerService<T> : ILoggerService<T> {
        readonly ILogService _logService;

        public LoggerService(ILogService logService) { _logService = logService; }

        public void Info(string mesaj) => Yaz("Info", mesaj, null);
        public void Warning(string mesaj) => Yaz("Warning", mesaj, null);
        public void Error(string mesaj, Exception hata = null) => Yaz("Error", mesaj, hata);

        /// <summary>A log that cannot be written must not stop the program, so failures are only traced.</summary>
        void Yaz(string seviye, string mesaj, Exception hata) {
            try { _logService.Yaz(seviye, typeof(T).Name, mesaj, hata); }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex); }
        }
    }
}
