/*
 * The fiscal cash register services. Every supported register is reached at AppSettings.YazarkasaIP:YazarkasaPort
 * over TCP with one line-based protocol: each call sends one JSON line {"Komut":..,"Veri":..} and reads one JSON
 * line {"Basarili":..,"HataKodu":..,"HataMesaji":..,"Veri":..}. Commands: BAGLAN, FIS_AC, SATIR, ODEME,
 * ODEME_IPTAL, FIS_KAPAT, FIS_IPTAL, ODEME_TIPLERI, KDV_ORANLARI, DEPARTMAN, DURUM.
 * DummyYazarkasaService is used when there is no register: it answers success without a device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HizliSatis.Service {
    /// <summary>
    /// Each command method maps to one Gonder call. The derived brand classes differ only by type
    /// name.
    /// </summary>
    public abstract class TcpYazarkasaService : IYazarkasaService {
        /// <summary>
        /// Milliseconds: 3 s to connect, and 10 s each for sending and reading.
        /// </summary>
        public const int BaglantiSuresi = 3000, CevapSuresi = 10000;
        static readonly ILoggerService<TcpYazarkasaService> logger = IocBuilder.Instance.Resolve<ILoggerService<TcpYazarkasaService>>();

        /// <summary>
        /// The brand is the class name without "Service", for example "Hugin" from HuginService.
        /// </summary>
        public MethodResult<bool> Start() => Gonder<bool>("BAGLAN", new { Marka = GetType().Name.Replace("Service", "") });

        /// <summary>
        /// Opens the receipt, then sends one SATIR per line and stops at the first failure,
        /// returning that result. A receipt with no lines returns the FIS_AC result.
        /// </summary>
        public MethodResult<bool> FisGonder(EvrakDto evrak) {
            var sonuc = Gonder<bool>("FIS_AC", new { EvrakTipi = evrak.EvrakTipi.ToString(), evrak.Tarih, evrak.Vkn, evrak.BelgeNo, evrak.IndirimTutari });
            foreach (var satir in evrak.Lines) {
                if (!sonuc.Success) break;
                sonuc = Gonder<bool>("SATIR", satir);
            }
            return sonuc;
        }

        /// <summary>
        /// An empty list gives success. Payments go in order, and at the first failure the ones
        /// already sent stay on the register.
        /// </summary>
        public MethodResult<bool> OdemeGonder(List<OdemeItemDto> odemeler) {
            var sonuc = new MethodResult<bool> { Success = true, ResultValue = true };
            foreach (var odeme in odemeler) {
                sonuc = Gonder<bool>("ODEME", new { OdemeTipi = odeme.OdemeTipi.ToString(), odeme.OdemeTipiIndex, odeme.OdemeTutari });
                if (!sonuc.Success) break;
            }
            return sonuc;
        }

        public MethodResult<bool> OdemeIptalEt(ushort index) => Gonder<bool>("ODEME_IPTAL", new { Index = index });
        public MethodResult<bool> FisSonlandir() => Gonder<bool>("FIS_KAPAT");
        public MethodResult<bool> FisIptal() => Gonder<bool>("FIS_IPTAL");
        public MethodResult<List<YazarkasaOdemeTipiDto>> GetOdemeTipleri() => Gonder<List<YazarkasaOdemeTipiDto>>("ODEME_TIPLERI");
        public MethodResult<List<int>> GetKdvOranlari() => Gonder<List<int>>("KDV_ORANLARI");
        public MethodResult<bool> SetDepartman(DepartmanDto departman) => Gonder<bool>("DEPARTMAN", departman);

        /// <summary>Sends one command and reads its answer. A register that can't be reached gives "Port Açılamadı",
        /// one that does not answer in time gives "ACK Alınamadı".</summary>
        protected MethodResult<T> Gonder<T>(string komut, object veri = null) {
            // Each call opens its own connection and closes it in the finally block, so no
            // connection is kept between commands.
            var ayar = SettingsManager.AppSettings;
            int port;
            // A blank IP or a non-numeric port fails before any connection is tried.
            if (string.IsNullOrWhiteSpace(ayar.YazarkasaIP) || !int.TryParse(ayar.YazarkasaPort, out port))
                return Hata<T>("AYAR", $"Port Açılamadı: yazarkasa IP/port tanımlı değil ({ayar.YazarkasaIP}:{ayar.YazarkasaPort})");
            var istemci = new TcpClient();
            try {
                try {
                    // A connect that takes longer than BaglantiSuresi is reported as not
                    // answering. A failed connect arrives wrapped in an AggregateException from
                    // Wait.
                    if (!istemci.ConnectAsync(ayar.YazarkasaIP.Trim(), port).Wait(BaglantiSuresi))
                        return Hata<T>("ZAMAN_ASIMI", $"Port Açılamadı: {ayar.YazarkasaIP}:{port} yanıt vermiyor");
                } catch (AggregateException ex) {
                    var soket = ex.GetBaseException() as SocketException;
                    // The socket error code, when there is one, becomes the ErrorCode.
                    return Hata<T>(soket != null ? ((int)soket.SocketErrorCode).ToString() : "BAGLANTI",
                        $"Port Açılamadı: {ayar.YazarkasaIP}:{port} ({ex.GetBaseException().Message})");
                }
                istemci.ReceiveTimeout = istemci.SendTimeout = CevapSuresi;
                var akis = istemci.GetStream();
                // UTF-8 without a byte-order mark and a "\n" line end, so exactly one JSON line
                // goes out.
                var yazici = new StreamWriter(akis, new UTF8Encoding(false)) { NewLine = "\n" };
                yazici.WriteLine(JsonConvert.SerializeObject(new { Komut = komut, Veri = veri }));
                yazici.Flush();
                string satir;
                try {
                    // A read timeout raises an IOException. It becomes null here, so it is
                    // reported like a closed connection.
                    satir = new StreamReader(akis, Encoding.UTF8).ReadLine();
                } catch (IOException) {
                    satir = null;
                }
                if (satir == null) return Hata<T>("ACK", "ACK Alınamadı: yazarkasa yanıt vermedi");
                var cevap = JObject.Parse(satir);
                var sonuc = new MethodResult<T> {
                    Success = (bool)cevap["Basarili"],
                    ErrorCode = (string)cevap["HataKodu"],
                    ErrorMessage = (string)cevap["HataMesaji"]
                };
                var deger = cevap["Veri"];
                // When Veri is present it is converted to T. Bool commands without Veri take
                // Basarili as their value.
                if (deger != null && deger.Type != JTokenType.Null) sonuc.ResultValue = deger.ToObject<T>();
                else if (typeof(T) == typeof(bool)) sonuc.ResultValue = (T)(object)sonuc.Success;
                if (!sonuc.Success) logger.Error($"Yazarkasa {komut}: {sonuc.ErrorCode} {sonuc.ErrorMessage}");
                return sonuc;
            } catch (Exception ex) when (ex is IOException || ex is SocketException || ex is JsonException) {
                return Hata<T>("ILETISIM", ex.Message);
            } finally {
                istemci.Close();
            }
        }

        /// <summary>A register not set up, not reached or not answering: the error is logged and returned.</summary>
        static MethodResult<T> Hata<T>(string kod, string mesaj) {
            // Success stays false, so every caller sees a failure with this code and message.
            logger.Error($"Yazarkasa: {kod} {mesaj}");
            return new MethodResult<T> { ErrorCode = kod, ErrorMessage = mesaj };
        }
    }

    /// <summary>
    /// All four brands share the one protocol; only the brand name sent with BAGLAN differs.
    /// </summary>
    public class HuginService : TcpYazarkasaService { }
    public class IngenicoService : TcpYazarkasaService { }
    public class VeraService : TcpYazarkasaService { }
    public class VerifoneService : TcpYazarkasaService { }

    public class ProfiloService : TcpYazarkasaService, IProfiloService {
        /// <summary>
        /// Cancels any receipt left open. FisIptal's result is discarded, so a failure here is not
        /// reported to the caller.
        /// </summary>
        public void Prepare() => FisIptal();
    }

    /// <summary>
    /// Every call succeeds, with true or an empty list.
    /// </summary>
    public class DummyYazarkasaService : IYazarkasaService {
        static MethodResult<T> Tamam<T>(T deger) => new MethodResult<T> { Success = true, ResultValue = deger };
        public MethodResult<bool> Start() => Tamam(true);
        public MethodResult<bool> FisGonder(EvrakDto evrak) => Tamam(true);
        public MethodResult<bool> OdemeGonder(List<OdemeItemDto> odemeler) => Tamam(true);
        public MethodResult<bool> OdemeIptalEt(ushort index) => Tamam(true);
        public MethodResult<bool> FisSonlandir() => Tamam(true);
        public MethodResult<bool> FisIptal() => Tamam(true);
        public MethodResult<List<YazarkasaOdemeTipiDto>> GetOdemeTipleri() => Tamam(new List<YazarkasaOdemeTipiDto>());
        public MethodResult<List<int>> GetKdvOranlari() => Tamam(new List<int>());
        public MethodResult<bool> SetDepartman(DepartmanDto departman) => Tamam(true);
    }
}
