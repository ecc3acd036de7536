/*
 * Stand-in for the fiscal cash register (not a real device): answers the register protocol of
 * HizliSatis/Service/YazarkasaService.cs on 127.0.0.1:<port>, one JSON line per command and per answer.
 * It keeps the open receipt with its lines and payments, closes it (only when fully paid) or cancels it, and keeps
 * the closed receipts, the departments, the VAT rates and the payment types; DURUM returns all of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public class YazarkasaStandIn : TcpHizmet {
        readonly object _kilit = new object();
        readonly List<int> _kdvOranlari = new List<int> { 0, 1, 10, 20 };
        readonly JArray _odemeTipleri = JArray.FromObject(new[] { new { Index = 0, Adi = "NAKİT" }, new { Index = 1, Adi = "KREDİ KARTI" }, new { Index = 2, Adi = "YEMEK KARTI" } });
        readonly SortedDictionary<int, JObject> _departmanlar = new SortedDictionary<int, JObject>();
        readonly JArray _fisler = new JArray();
        JObject _acikFis;

        public YazarkasaStandIn(int port) : base(port) {
        }

        protected override void Hizmet(TcpClient istemci) {
            using (istemci)
            try {
                var akis = istemci.GetStream();
                var okuyucu = new StreamReader(akis, Encoding.UTF8);
                var yazici = new StreamWriter(akis, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                string satir;
                while ((satir = okuyucu.ReadLine()) != null) {
                    JToken cevap;
                    try {
                        var istek = JObject.Parse(satir);
                        lock (_kilit) cevap = Isle((string)istek["Komut"], istek["Veri"] as JObject);
                    } catch (Exception ex) {
                        cevap = Hata("ISTEK", ex.Message);
                    }
                    yazici.WriteLine(cevap.ToString(Formatting.None));
                }
            } catch (Exception) { } // the till went away
        }

        JObject Isle(string komut, JObject veri) {
            switch (komut) {
                case "BAGLAN": return Tamam();
                case "FIS_AC":
                    if (_acikFis != null && OdenenTutar() > 0) return Hata("ACIK_FIS", "Ödemesi alınmış açık fiş var");
                    _acikFis = new JObject(veri.Properties()) { ["Satirlar"] = new JArray(), ["Odemeler"] = new JArray() };
                    return Tamam();
                case "SATIR":
                    if (_acikFis == null) return Hata("FIS_YOK", "Açık fiş yok");
                    if ((decimal)veri["Miktar"] <= 0 || (decimal)veri["BirimFiyat"] < 0) return Hata("SATIR", "Geçersiz miktar veya fiyat");
                    if (OdenenTutar() > 0) return Hata("ODEME_BASLADI", "Ödeme başladıktan sonra satır eklenemez");
                    ((JArray)_acikFis["Satirlar"]).Add(veri);
                    return Tamam();
                case "ODEME":
                    if (_acikFis == null || !_acikFis["Satirlar"].Any()) return Hata("FIS_YOK", "Satırı olan açık fiş yok");
                    if ((decimal)veri["OdemeTutari"] <= 0) return Hata("ODEME", "Geçersiz ödeme tutarı");
                    ((JArray)_acikFis["Odemeler"]).Add(veri);
                    return Tamam();
                case "ODEME_IPTAL":
                    var odemeler = (JArray)_acikFis?["Odemeler"];
                    int index = (int)veri["Index"];
                    if (odemeler == null || index >= odemeler.Count || (bool?)odemeler[index]["Iptal"] == true)
                        return Hata("ODEME_YOK", "İptal edilecek ödeme yok");
                    odemeler[index]["Iptal"] = true;
                    return Tamam();
                case "FIS_KAPAT":
                    if (_acikFis == null) return Hata("FIS_YOK", "Açık fiş yok");
                    decimal toplam = _acikFis["Satirlar"].Sum(s => Math.Round((decimal)s["Miktar"] * (decimal)s["BirimFiyat"], 2) - (decimal)s["IndirimTutari"])
                                     - ((decimal?)_acikFis["IndirimTutari"] ?? 0);
                    if (OdenenTutar() < toplam) return Hata("ODEME_EKSIK", $"Ödeme eksik: toplam {toplam}, ödenen {OdenenTutar()}");
                    _acikFis["FisNo"] = _fisler.Count + 1;
                    _acikFis["Toplam"] = toplam;
                    _fisler.Add(_acikFis);
                    _acikFis = null;
                    return Tamam();
                case "FIS_IPTAL":
                    if (_acikFis == null) return Hata("FIS_YOK", "Açık fiş yok");
                    _acikFis = null;
                    return Tamam();
                case "ODEME_TIPLERI": return Tamam(_odemeTipleri);
                case "KDV_ORANLARI": return Tamam(JArray.FromObject(_kdvOranlari));
                case "DEPARTMAN":
                    int no = (int)veri["DepartmanNo"];
                    if (no < 1 || no > 12) return Hata("DEPARTMAN", "Departman numarası 1-12 olmalı");
                    if ((int)veri["KdvNo"] >= _kdvOranlari.Count) return Hata("KDV_YOK", "Tanımsız KDV sırası");
                    _departmanlar[no] = veri;
                    return Tamam();
                case "DURUM":
                    return Tamam(new JObject { ["AcikFis"] = _acikFis?.DeepClone(), ["Fisler"] = _fisler.DeepClone(), ["Departmanlar"] = new JArray(_departmanlar.Values) });
                default: return Hata("KOMUT", "Bilinmeyen komut: " + komut);
            }
        }

        decimal OdenenTutar() => _acikFis == null ? 0 : _acikFis["Odemeler"].Where(o => (bool?)o["Iptal"] != true).Sum(o => (decimal)o["OdemeTutari"]);

        static JObject Tamam(JToken veri = null) => new JObject { ["Basarili"] = true, ["Veri"] = veri };
        static JObject Hata(string kod, string mesaj) => new JObject { ["Basarili"] = false, ["HataKodu"] = kod, ["HataMesaji"] = mesaj };

    }
}
