/*
 * Opens the till database db.sdf in the working folder through SqlCeConnection. When the file is
 * missing (or empty) it is created with the schema embedded from HizliSatis/Data/schema.sql.
 */
using System.Data.SqlServerCe;
using System.IO;
using Dapper;

namespace HizliSatis.Core.DataAccess {
    public static class Veritabani {
        public const string BaglantiCumlesi = "Data Source=db.sdf;Max Database Size=4091;";

        static readonly object kilit = new object();

        public static SqlCeConnection Ac() {
            lock (kilit) {
                var dosya = new FileInfo(SqlCeConnection.FilePath(BaglantiCumlesi));
                var yeni = !dosya.Exists || dosya.Length == 0;
                var baglanti = new SqlCeConnection(BaglantiCumlesi);
                baglanti.Open();
                if (yeni) baglanti.Execute(Sema());
                return baglanti;
            }
        }

        static string Sema() {
            using (var s = typeof(Veritabani).Assembly.GetManifestResourceStream("HizliSatis.Data.schema.sql"))
            using (var r = new StreamReader(s))
                return r.ReadToEnd();
        }
    }
}
