/*
 * Stand-in for the program's web API: application info, surveys and their answers, customer
 * parameters, product images and promotion definitions, read from the stand-in ERP database.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public class WebApiService : HttpService {
        readonly ErpDatabase _db;

        public WebApiService(int port, ErpDatabase db) : base(port) { _db = db; }

        protected override object Handle(string path, string method, JToken body, HttpListenerRequest request) {
            var q = request.QueryString;
            switch (path.ToLowerInvariant()) {
                case "api/application": return _db.Query("select guncel_surum as CurrentVersion from UYGULAMA_BILGISI").FirstOrDefault();
                case "api/survey": return Anket(q["version"]);
                case "api/survey/answer":
                    return JsonConvert.SerializeObject(_db.Query("select durum as Status, tarih as Date from ANKET_CEVAPLARI where makine_id = @p0 and surum = @p1",
                        (string)body["MachineId"], (string)body["VersionNo"]).FirstOrDefault());
                case "api/survey/answer/save":
                    _db.Execute("insert or replace into ANKET_CEVAPLARI (makine_id, surum, durum, icerik) values (@p0, @p1, @p2, @p3)",
                        (string)body["MachineId"], (string)body["VersionNo"], (int?)body["Status"], body.ToString(Formatting.None));
                    return new { success = true, message = "" };
                case "api/customer/parameter": {
                    var p = body["CustomerParameter"];
                    _db.Execute("insert or replace into MUSTERI_PARAMETRELERI (makine_id, firma_kodu, vergi_no, kayit_tarihi, icerik) values (@p0, @p1, @p2, @p3, @p4)",
                        (string)p["MakineId"] ?? "", (string)p["CompanyCode"], (string)p["TaxNumber"], (DateTime?)p["RecordDate"], p.ToString(Formatting.None));
                    return new { success = true, message = "" };
                }
                case "api/product/image":
                    return JsonConvert.SerializeObject(_db.Query("select resim from URUN_RESIMLERI where barkod = @p0", q["barcode"] ?? "").FirstOrDefault()?["resim"]);
                case "api/promotions":
                    return _db.Query("select kod as Kodu, aciklama as Aciklama, baslangic_tarihi as BaslangicTarihi, bitis_tarihi as BitisTarihi, "
                        + "promosyon_tipi as PromosyonTipi, alt_promosyon_tipi as AltPromosyonTipi, deger as Deger, odeme_tipi_nakit as OdemeTipiNakit, "
                        + "odeme_tipi_kredi_karti as OdemeTipiKrediKarti, odeme_tipi_yemek_fisi as OdemeTipiYemekFisi, degisiklik_tarihi as DegisiklikTarihi "
                        + "from PROMOSYONLAR where degisiklik_tarihi >= @p0 order by kod", DateTime.Parse(q["since"] ?? "1900-01-01").ToString("yyyy-MM-dd HH:mm:ss"));
                default: throw new FileNotFoundException(path);
            }
        }

        /// <summary>The survey for a program version with its questions, or null.</summary>
        string Anket(string surum) {
            var anket = _db.Query("select no as Id, baslik as Title, surum as VersionNo from ANKETLER where surum = @p0", surum ?? "").FirstOrDefault();
            if (anket != null)
                anket["Questions"] = _db.Query("select sira as Id, soru as Text, secenekler from ANKET_SORULARI where anket_no = @p0 order by sira", anket["Id"])
                    .Select(s => new { Id = s["Id"], Text = s["Text"], Options = ((string)s["secenekler"] ?? "").Split(';') }).ToList();
            return JsonConvert.SerializeObject(anket);
        }
    }
}
