/*
 * Two checks on the till's local database, each inside a TestEnvironment that is disposed when its
 * using block ends. First, a receipt saved through DataService.EvrakKayit is read back by
 * GetDocument with its number, customer, single line and totals, and it counts as one document not
 * yet transferred. Second, SqlCeEngine.Verify, which here opens db.sdf as a SQLite file, is shown
 * to tell a sound file from one in which a block of bytes has been overwritten.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Dto.Enums;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using Xunit;

namespace HizliSatis.Tests {
    public class DataTests {
        [Fact]
        public void EvrakKayit_SavedDocumentComesBackFromGetDocument() {
            using (new TestEnvironment()) {
                var uow = new UnitOfWork();
                // The customer has to be saved before the receipt is built, because the receipt's
                // Musteri is looked up by the code M001 through GetMusteri.
                uow.Cariler.Add(new Cari { Kodu = "M001", Adi = "Ali", Soyadi = "Veli" });
                uow.SaveChanges();
                var data = new DataService();
                var evrak = new EvrakDto {
                    EvrakTipi = EvrakTipleri.FİŞ, BelgeNo = "1250101120000", Tarih = DateTime.Now, Musteri = data.GetMusteri("M001"),
                    Lines = new List<LineItemDto> {
                        new LineItemDto { StokKodu = "01.0001", StokAdi = "Şeker", Barkod = "8690000000011", Birim = "Adet", Fiyat = 59, Miktar = 2, Tutar = 118, KdvOrani = 18 }
                    }
                };

                var kayit = data.EvrakKayit(evrak);

                Assert.NotNull(kayit);
                var belge = data.GetDocument(kayit.Id);
                Assert.Equal("1250101120000", belge.BelgeNo);
                Assert.Equal("M001", belge.Musteri.Kodu);
                Assert.Equal("8690000000011", Assert.Single(belge.Hareketler).Barkod);
                // 118 is the single line's Tutar, which is Miktar 2 × Fiyat 59. The expected Vergi
                // of 18 equals that line's KdvOrani.
                Assert.Equal(118m, belge.GenelToplam);
                Assert.Equal(18m, belge.Vergi);
                Assert.Equal(1, data.GetAktarilmayanEvrakSayisi());
            }
        }

        [Fact]
        public void SqlCeEngineVerify_TellsASoundDbSdfFromADamagedOne() {
            using (new TestEnvironment()) {
                // Verify throws SqlCeException, rather than returning false, when db.sdf is
                // missing from the working folder, so the file has to exist before the first
                // check.
                new DataService().GetAktarilmayanEvrakSayisi();
                // The relative name db.sdf goes through Path.GetFullPath, so it names the file in
                // the current working folder.
                var engine = new SqlCeEngine("Data Source=db.sdf;Max Database Size=4091;Password=DB_PASSWORD_PLACEHOLDER;");
                Assert.True(engine.Verify());

                // 4096 bytes of 0xFF are written from offset 12288 (4096 × 3). The file grows only
                // if it is shorter than that.
                using (var dosya = new FileStream("db.sdf", FileMode.Open, FileAccess.Write)) {
                    dosya.Position = 4096 * 3;
                    dosya.Write(Enumerable.Repeat((byte)0xFF, 4096).ToArray(), 0, 4096);
                }

                // Verify opens a new SQLite connection on each call, so this second call reads the
                // damaged bytes from disk.
                Assert.False(engine.Verify());
            }
        }
    }
}
