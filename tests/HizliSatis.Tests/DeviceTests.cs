using System.Linq;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using Newtonsoft.Json.Linq;
using StubServer;
using Xunit;

namespace HizliSatis.Tests {
    /// <summary>The register, the scale: through the services as the till's frmMain and the HelpDesk call them
    /// (those forms are not compiled yet).</summary>
    public class DeviceTests {
        /// <summary>Asks the register stand-in what it recorded, over the register protocol.</summary>
        /// <summary>Reads the register stand-in's state (open receipt, closed receipts, departments).</summary>
        internal class Durum : TcpYazarkasaService {
            public JToken Oku() => Gonder<JToken>("DURUM").ResultValue;
        }

        static TestEnvironment Ortam(out YazarkasaStandIn yazarkasa) {
            var env = new TestEnvironment();
            int port = TestEnvironment.FreePort();
            SettingsManager.AppSettings.YazarkasaIP = "127.0.0.1";
            SettingsManager.AppSettings.YazarkasaPort = port.ToString();
            yazarkasa = new YazarkasaStandIn(port);
            return env;
        }

        static EvrakDto Fis() {
            var evrak = new EvrakDto { BelgeNo = "A1" };
            evrak.Lines.Add(new EvrakItemDto { Barkod = "869001", StokAdi = "Ekmek", Miktar = 2, BirimFiyat = 10, SatirTutar = 20, KdvSira = 1 });
            evrak.Lines.Add(new EvrakItemDto { Barkod = "869002", StokAdi = "Peynir", Miktar = 0.5m, BirimFiyat = 200, SatirTutar = 100, IndirimTutari = 5, KdvSira = 2 });
            evrak.Odemeler.Add(new OdemeItemDto { OdemeTutari = 50 });
            evrak.Odemeler.Add(new OdemeItemDto { OdemeTutari = 65, OdemeTipiIndex = 1 });
            return evrak;
        }

        [Fact]
        public void ReceiptSentAndClosed_IsRecordedByTheRegister_ACancelledOneIsNot() {
            YazarkasaStandIn yazarkasa;
            using (Ortam(out yazarkasa))
            using (yazarkasa) {
                IYazarkasaService servis = new HuginService();
                Assert.True(servis.Start().Success);
                var evrak = Fis();
                Assert.True(servis.FisGonder(evrak).Success);
                Assert.True(servis.OdemeGonder(evrak.Odemeler).Success);
                Assert.True(servis.FisSonlandir().Success);

                // The second receipt is cancelled, not closed, so only the first one reaches the
                // closed list and Single below does not throw.
                Assert.True(servis.FisGonder(Fis()).Success);
                Assert.True(servis.FisIptal().Success);

                var durum = new Durum().Oku();
                var fis = ((JArray)durum["Fisler"]).Single();
                Assert.Equal(new[] { "869001", "869002" }, fis["Satirlar"].Select(s => (string)s["Barkod"]));
                Assert.Equal(new[] { 50m, 65m }, fis["Odemeler"].Select(o => (decimal)o["OdemeTutari"]));
                Assert.Equal(115m, (decimal)fis["Toplam"]);
                // After the cancel the open receipt is null, which DURUM sends as a JSON null
                // value rather than leaving the key out.
                Assert.Equal(JTokenType.Null, durum["AcikFis"].Type);
            }
        }

        [Fact]
        public void WeighedProduct_TakesItsQuantityFromTheScale() {
            using (new TestEnvironment()) {
                int port = TestEnvironment.FreePort();
                // TeraziPort is given as host:port so that the helper reaches the SeriCihaz
                // listening on that port.
                SettingsManager.AppSettings.TeraziPort = "127.0.0.1:" + port;
                using (var terazi = new SeriCihaz(SeriCihaz.Turler.Terazi, port) { Agirlik = 1.25m }) {
                    Assert.Equal(1.25m, TeraziHelper.GetAgirlikVeri());
                    terazi.Sabit = false;
                    // With Sabit false the scale's reading is not steady, and GetAgirlikVeri then
                    // gives -1 instead of a weight.
                    Assert.Equal(-1m, TeraziHelper.GetAgirlikVeri());
                    Assert.True(TeraziHelper.CheckPort(SettingsManager.AppSettings.TeraziPort)); // the HelpDesk's check: it answered
                }
            }
        }
    }
}
