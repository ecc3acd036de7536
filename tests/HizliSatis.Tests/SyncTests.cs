// The sync service against the stand-in ERP: importing into db.sdf (and again after an ERP change), sending documents once.
using System;
using System.Collections.Generic;
using System.Linq;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using Xunit;

namespace HizliSatis.Tests {
    /// <summary>
    /// Each test builds its own TestEnvironment, so the settings file, the till database and the
    /// ERP data start fresh every time. They still share SettingsManager, IocBuilder and the
    /// current directory, which is why the assembly runs its tests one at a time.
    /// </summary>
    public class SyncTests {
        [Fact]
        public void Start_FillsTheTillDatabase_AndTheNextRunBringsAProductAddedInTheErp() {
            // Disposing the environment stops the server, returns to the base directory and
            // deletes the work folder, even when an assertion fails.
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var sync = IocBuilder.Instance.Resolve<ISyncService>();
                var mesajlar = new List<string>();
                // Every sync message is collected so that later steps can check for failure text
                // and for the update count of a single run.
                sync.OnSyncEvent += (s, e) => mesajlar.Add(e.Message);
                var client = new ApiClient();
                // The sample products were changed long before this sync, not in its own second.
                client.Query<object>("UPDATE STOKLAR SET degisiklik_tarihi = '2020-01-01'");

                // The first run is called with true and the later run with false. The assertions
                // below show the later run taking over only the product that changed in the ERP.
                sync.Start(true);

                var data = new DataService();
                // The lookup reads the till database that the sync has just filled, not the ERP,
                // so each value checked here had to travel through the import.
                var sut = data.GetUrun("8690000000012", 0, false, 1, 0);
                Assert.Equal("STK001", sut.StokKodu);
                Assert.Equal("KOLI", sut.Birim);
                Assert.Equal(370m, sut.Fiyat);
                Assert.Equal(1m, sut.Kdv);
                Assert.Equal("1234", data.GetKasiyerList().Single(k => k.Adi == "KASIYER1").Sifre);
                Assert.Equal(2, data.GetMusteriAdresler("C001").Count);
                Assert.Equal(new[] { "K01", "K02" }, data.GetKasaList().Select(k => k.Kodu));
                Assert.Equal(32.5m, data.GetDovizKur(DateTime.Today, 1));
                // Promotion products have no DataService lookup here, so the test reads them
                // straight through a UnitOfWork repository.
                Assert.Equal("STK001", new UnitOfWork().Repository<PromosyonUrun>().FindAll().Single().StokKodu);
                // A message containing "aktarılamadı" marks an import step that failed, and the
                // first run must report none.
                Assert.DoesNotContain(mesajlar, m => m.Contains("aktarılamadı"));

                // A product, its barcode and its price are added straight into the ERP tables, the
                // way a change made in the ERP would arrive.
                client.Query<object>("INSERT INTO STOKLAR (kod, adi, vergi_no) VALUES ('STK005', 'Çay 1 kg', 4)");
                client.Query<object>("INSERT INTO BARKODLAR (barkod, stok_kodu) VALUES ('8690000000059', 'STK005')");
                client.Query<object>("INSERT INTO FIYATLAR (stok_kodu, liste_no, fiyat) VALUES ('STK005', 1, 120)");
                // The new barcode must be unknown before the next run, which proves that the later
                // lookup result comes from the sync itself.
                Assert.Null(data.GetUrun("8690000000059", 0, false, 1, 0));
                // Clearing the list means the update message checked at the end can only come from
                // the second run.
                mesajlar.Clear();

                sync.Start(false);

                var cay = data.GetUrun("8690000000059", 0, false, 1, 0);
                Assert.Equal("Çay 1 kg", cay.StokAdi);
                Assert.Equal(120m, cay.Fiyat);
                Assert.Equal(20m, cay.Kdv);
                // The count checks that the new stock row is added next to the rows already
                // imported, with none dropped or duplicated.
                Assert.Equal(7, new UnitOfWork().Stok.FindAll().Count());
                // Only one record is reported because the sample products' change dates were
                // pushed back before the first run, so only STK005 is newer.
                Assert.Contains("Stok: 1 kayıt güncellendi.", mesajlar);
            }
        }

        [Fact]
        public void Start_BringsTheCompanyTrackingBarcodeParametersCustomerListsAndPackages_AndLogsAFailedImport() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var client = new ApiClient();
                // Turning on the company's e-archive flag in the ERP is what must come through as
                // SettingsManager.EFaturaVar being true after the import.
                client.Query<object>("UPDATE FIRMALAR SET fir_earsiv = 1");
                var sync = IocBuilder.Instance.Resolve<ISyncService>();

                sync.Start(true);

                var data = new DataService();
                var uow = new UnitOfWork();
                Assert.Equal("Örnek Ticaret", uow.Repository<Firma>().FindAll().Single().Unvan1);
                Assert.True(SettingsManager.EFaturaVar);
                // Serial-tracked and lot-tracked products are checked both for their tracking kind
                // and for the serial numbers or lots that belong to them.
                Assert.Equal(DetayTakipSekilleri.SeriNo, data.GetUrun("8690000000066", 0, false, 1, 0).DetayTakipSekli);
                Assert.Equal(new[] { "SN1001", "SN1002", "SN1003" }, data.GetStokSeriNoList("STK006"));
                Assert.Equal(DetayTakipSekilleri.Lot, data.GetUrun("8690000000073", 0, false, 1, 0).DetayTakipSekli);
                Assert.Equal(2, uow.Repository<PartiLot>().Find(p => p.StokKodu == "STK007").Count());
                Assert.Equal(1000m, data.GetBarkodParametreleri().Single(p => p.Flag == "27").Bolen);
                var otel = data.GetMusteri("C002");
                Assert.Equal(new byte[] { 0, 1, 255 }, new[] { otel.DovizCinsi, otel.DovizCinsi1, otel.DovizCinsi2 });
                // The same barcode lookup is made with the customer's Id and other arguments, so
                // the price must come from that customer's lists brought by the sync.
                Assert.Equal(30m, data.GetUrun("8690000000011", otel.Id, false, -1, 0).Fiyat);
                Assert.Equal("Kahvaltı Paketi", data.ListPaket("PKT001").Single().PaketIsmi);

                // Dropping the package table in the ERP makes the next package import fail. The
                // run must still finish and leave a log entry instead of throwing.
                client.Query<object>("DROP TABLE PAKETLER");
                sync.Start(false);

                // The window from today to tomorrow covers the run just made, and the entry is
                // matched by its source and message prefix.
                Assert.Contains(new LogService().GetLogs(DateTime.Today, DateTime.Today.AddDays(1)), l => l.Kaynak == "ApiSyncService" && l.Mesaj.StartsWith("Paket aktarılamadı"));
            }
        }

        [Fact]
        public void ExportEvrak_SendsASavedDocumentOnce() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var data = new DataService();
                // The receipt is saved only in the till database, where it counts as a document
                // not yet sent.
                data.EvrakKayit(new EvrakDto {
                    EvrakTipi = EvrakTipleri.FİŞ, BelgeNo = "1250101120001", Tarih = DateTime.Now,
                    Lines = new List<LineItemDto> { new LineItemDto { StokKodu = "STK002", StokAdi = "Ekmek", Barkod = "8690000000028", Birim = "ADET", Fiyat = 10, Miktar = 3, KdvOrani = 1 } }
                });
                // The service is built directly with this DataService, so it sees the document
                // just saved.
                var sync = new ApiSyncService(data, new ApiService());

                // The return value is the number of documents sent: 1 the first time, and 0 the
                // second time because the first call marked the receipt as sent.
                var ilk = sync.ExportEvrak();
                var ikinci = sync.ExportEvrak();

                Assert.Equal(1, ilk);
                Assert.Equal(0, ikinci);
                Assert.Equal(0, data.GetAktarilmayanEvrakSayisi());
                // Counting on the ERP side proves that the receipt arrived exactly once. KasaNo is
                // only reused as a row type whose `no` column takes the count.
                var evraklar = new ApiClient().Query<KasaNo>("SELECT COUNT(*) AS no FROM EVRAKLAR WHERE belge_no = '1250101120001'");
                Assert.Equal(1, evraklar.Single().no);
            }
        }
    }
}
