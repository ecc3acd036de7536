/*
 * The program's log in Log.db3 (working folder): writing entries, reading them for the log
 * viewers, and removing old ones.
 */
using System;
using System.Collections.Generic;
using HizliSatis.Core.Logging;

namespace HizliSatis.Service.Interfaces {
    public interface ILogService {
        void Yaz(string seviye, string kaynak, string mesaj, Exception hata = null);
        /// <summary>Entries from baslangic up to (not including) bitis, newest first.</summary>
        List<LogKaydi> GetLogs(DateTime baslangic, DateTime bitis);
        /// <summary>Removes the entries written before the date.</summary>
        void DeleteOldLogs(DateTime tarih);
    }
}
