/*
 * Stand-in for the ERP's data service: sign-in and sign-out by user name and password, the SQL it
 * is sent (query or command), the database list, card records, sales documents, price updates and
 * customer balances, all on the stand-in ERP database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public class ErpService : HttpService {
        readonly ErpDatabase _db;
        readonly HashSet<string> _oturumlar = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public ErpService(int port, ErpDatabase db) : base(port) { _db = db; }

        protected override object Handle(string path, string method, JToken body, HttpListenerRequest request) {
            switch (path.ToLowerInvariant()) {
                case "api/query": return _db.Query((string)body["Sql"]);
                case "api/execute": return new { count = _db.Execute((string)body["Sql"]) };
                case "api/login": return Login((string)body["KullaniciAdi"], (string)body["Sifre"], (bool?)body["TekOturum"] == true);
                case "api/logout":
                    lock (_oturumlar) _oturumlar.Remove((string)body["KullaniciAdi"] ?? "");
                    return Sonuc(true, "");
                case "api/databases": return _db.Query("select ad from VERITABANLARI order by ad").Select(r => r["ad"]);
                case "api/kart": return Kart((string)body["kartTipi"], body["data"] as JObject);
                case "api/evrak": return Evrak(body);
                case "api/fiyat": return Fiyat(body);
                case "api/cari/bakiye":
                    return _db.Query("select fn_CariHesapBakiye('',0,@p0,'','',null,2,0,0,0,0) as Bakiye", (string)body["CariKodu"]).First();
                default: throw new FileNotFoundException(path);
            }
        }

        static object Sonuc(bool success, string message, object data = null) => new { success, message, data };

        object Login(string adi, string sifre, bool tekOturum) {
            var user = _db.Query("select sifre from KULLANICILAR where adi = @p0 collate nocase and pasif = 0", adi ?? "").FirstOrDefault();
            if (user == null || (string)user["sifre"] != sifre) return Sonuc(false, "Kullanıcı adı veya şifre hatalı!");
            lock (_oturumlar) {
                if (tekOturum && _oturumlar.Contains(adi)) return Sonuc(false, $"{adi} kullanıcısı başka bir yerde oturum açmış.");
                _oturumlar.Add(adi);
            }
            return Sonuc(true, "");
        }

        /// <summary>Inserts or replaces one card in the table KART_TIPLERI gives for its type; the
        /// card's property names are the columns. Answers with the card as stored.</summary>
        object Kart(string kartTipi, JObject kart) {
            var tablo = _db.Query("select tablo from KART_TIPLERI where kart_tipi = @p0", kartTipi ?? "").FirstOrDefault()?["tablo"] as string;
            if (tablo == null) return new { success = false, message = $"Tanımsız kart tipi: {kartTipi}", kartTipi };
            var alanlar = kart?.Properties().ToList() ?? new List<JProperty>();
            if (alanlar.Count == 0 || alanlar.Any(a => !Regex.IsMatch(a.Name, @"^\w+$")))
                return new { success = false, message = "Kart alanları geçersiz.", kartTipi };
            try {
                _db.Execute($"insert or replace into {tablo} ({string.Join(", ", alanlar.Select(a => a.Name))}) values ({string.Join(", ", alanlar.Select((a, i) => "@p" + i))})",
                    alanlar.Select(a => (a.Value as JValue)?.Value).ToArray());
            }
            catch (Exception ex) { return new { success = false, message = ex.Message, kartTipi }; }
            return new { success = true, message = "Kart kaydedildi.", kartTipi, data = kart };
        }

        /// <summary>Stores a sales document; with a customer code it also books the total (after discounts) as debit
        /// and what was not left on the open account (OdemeTipi 2) as credit on the customer's account; a return
        /// (EvrakTip 2) the other way round.</summary>
        object Evrak(JToken evrak) {
            var belge = evrak["Evrak"];
            double tutar = (double)belge["GenelToplam"], odenen = evrak["Odemeler"]?.Sum(o => (double)o["Tutar"]) ?? 0;
            var iade = (int)belge["EvrakTip"] == 2;
            var acikHesap = evrak["Odemeler"]?.Where(o => (int)o["OdemeTipi"] == 2).Sum(o => (double)o["Tutar"]) ?? 0;
            var cari = (string)evrak["CariKodu"];
            var belgeNo = (string)belge["BelgeNo"];
            var no = _db.Query("insert into EVRAKLAR (belge_no, cari_kodu, tutar, odenen, icerik) values (@p0, @p1, @p2, @p3, @p4); select last_insert_rowid() as no",
                belgeNo, cari, tutar, odenen, evrak.ToString(Formatting.None)).First()["no"];
            if (!string.IsNullOrEmpty(cari))
                _db.Execute("insert into CARI_HAREKETLERI (cari_kodu, evrak_no, aciklama, borc, alacak) values (@p0, @p1, @p2, @p3, @p4)",
                    cari, no, (iade ? "İade " : "Satış ") + belgeNo, iade ? tutar - acikHesap : tutar, iade ? tutar : tutar - acikHesap);
            return Sonuc(true, "Evrak kaydedildi.", no);
        }

        /// <summary>Sets the price of a product's unit in a price list and depot (0: every depot).</summary>
        object Fiyat(JToken f) {
            var args = new object[] { (double)f["Fiyat"], (string)f["StokKodu"], (int)f["ListeNo"], (int)f["DepoNo"], (int)f["BirimNo"] };
            if (_db.Query("select kod from STOKLAR where kod = @p0", args[1]).Count == 0) return Sonuc(false, $"Stok bulunamadı: {args[1]}");
            if (_db.Execute("update FIYATLAR set fiyat = @p0, degisiklik_tarihi = datetime('now','localtime') where stok_kodu = @p1 and liste_no = @p2 and depo_no = @p3 and birim_no = @p4", args) == 0)
                _db.Execute("insert into FIYATLAR (fiyat, stok_kodu, liste_no, depo_no, birim_no) values (@p0, @p1, @p2, @p3, @p4)", args);
            return Sonuc(true, "Fiyat güncellendi.");
        }
    }
}
