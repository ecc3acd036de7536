// The ERP link through ApiClient and the stand-in server: the till row registration, the licence refusal, sign-in.
using System.Linq;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using Xunit;

namespace HizliSatis.Tests {
    public class ErpLinkTests {
        [Fact]
        public void KartKaydi_StoresTheTillRowTheLoginQueryFinds() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var client = new ApiClient();
                // The quotes in the machine id check that the value is stored and then found again
                // by a query that is built with its quotes doubled.
                var makineId = "MAKINE-'1'";
                var settings = new MikroHizliSatisAyarDto { hska_kasa_no = 1, hska_makine_id = makineId, hska_ana_kasa_kodu = "K01", hska_kasa_kodu = "K02", hska_perakende_cari_kodu = "PESIN", hska_depo_no = 1, hska_fiyat_liste_no = 1, hska_fis_limit_tl = 1500, hska_earsiv_kasa_mi = 1 };

                var algo = client.KartKaydi<KartRootObject<MikroHizliSatisAyarDto>>(new KartRootObject<MikroHizliSatisAyarDto> { kartTipi = "672", data = settings });

                Assert.True(algo.success, algo.message);
                // Each single quote is doubled so the id stays one SQL string literal: MAKINE-'1'
                // becomes MAKINE-''1''.
                var hizliSatisAyar = client.Query<MikroHizliSatisAyarDto>("Select * From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id='"
                    + makineId?.Replace("'", "''") + "'")?.FirstOrDefault();
                Assert.NotNull(hizliSatisAyar);
                Assert.Equal(1, hizliSatisAyar.hska_kasa_no);
                Assert.Equal("PESIN", hizliSatisAyar.hska_perakende_cari_kodu);
                // Counts the rows that have a machine id; the one KartKaydi call above must leave
                // exactly one.
                var ayar = client.Query<KasaNo>("Select Count(hska_makine_id) AS 'no' From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id <> '' OR hska_makine_id <> NULL")?.FirstOrDefault();
                Assert.Equal(1, ayar.no);
            }
        }

        [Fact]
        public void RegisterAndLicensedMachineList_AreRefused() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var client = new ApiClient();

                var register = client.Register();
                var list = client.GetLicensedMachineList<MikroLisansDto>();

                Assert.False(register.Item1);
                Assert.False(string.IsNullOrEmpty(register.Item2));
                Assert.False(list.success);
            }
        }

        [Fact]
        public void Login_RefusesAWrongPasswordAndAcceptsTheRightOne() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var client = new ApiClient();

                var wrong = client.Login("SRV", "yanlis", false);
                // The right password is the one held in the settings as SrvSifre; a wrong one must
                // give exactly the sign-in error text checked below.
                var right = client.Login("SRV", Core.Helper.SettingsManager.AppSettings.SrvSifre, false);

                Assert.False(wrong.Item1);
                Assert.Equal("Kullanıcı adı veya şifre hatalı!", wrong.Item2);
                Assert.True(right.Item1, right.Item2);
            }
        }
    }
}
