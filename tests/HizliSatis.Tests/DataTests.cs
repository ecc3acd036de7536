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
                uow.Cariler.Add(new Cari { Kodu = "M001", Adi = "Ali", Soyadi = "Veli" });
                uow.SaveChanges();
                var data = new DataService();
                var evrak = new EvrakDto {
                    EvrakTipi = EvrakTipleri.FİŞ, BelgeNo = "1250101120000", Tarih = DateTime.Now, Musteri = data.GetMusteri("M001"),
                    Lines = new List<LineItemDto> {
                        new LineItemDto { StokKodu = "01.0001", StokAdi = "Şeker", Barkod = "8690000000011", Birim = "Adet", Fiyat = 59, Miktar = 2, KdvOrani = 18 }
                    }
                };

                var kayit = data.EvrakKayit(evrak);

                Assert.NotNull(kayit);
                var belge = data.GetDocument(kayit.Id);
                Assert.Equal("1250101120000", belge.BelgeNo);
                Assert.Equal("M001", belge.Musteri.Kodu);
                Assert.Equal("8690000000011", Assert.Single(belge.Hareketler).Barkod);
                Assert.Equal(118m, belge.GenelToplam);
                Assert.Equal(18m, belge.Vergi);
                Assert.Equal(1, data.GetAktarilmayanEvrakSayisi());
            }
        }

        [Fact]
        public void UrunSilSqlOfFrmListe_RunsOnTheSchemaAndRemovesTheProductsRows() {
            using (new TestEnvironment()) {
                var uow = new UnitOfWork();
                foreach (var kod in new[] { "A'1", "B2" }) {
                    var stok = new Stok { Kodu = kod, Adi = kod };
                    uow.Stok.Add(stok);
                    uow.SaveChanges();
                    var evrak = new Evrak { BelgeNo = kod };
                    uow.Evraklar.Add(evrak);
                    uow.SaveChanges();
                    uow.Repository<Barkod>().Add(new Barkod { StokId = stok.Id, Barkodu = kod + "-B" });
                    uow.Repository<Fiyat>().Add(new Fiyat { StokId = stok.Id, Fiyati = 5 });
                    uow.Hareketler.Add(new Hareket { EvrakId = evrak.Id, StokId = stok.Id, StokKodu = kod });
                    uow.Repository<HareketPromosyon>().Add(new HareketPromosyon { EvrakId = evrak.Id, PromosyonKodu = "P" });
                    uow.Repository<PromosyonKriterUrun>().Add(new PromosyonKriterUrun { PromosyonKodu = "P", StokKodu = kod });
                    uow.Repository<PromosyonUrun>().Add(new PromosyonUrun { PromosyonKodu = "P", StokKodu = kod });
                    uow.Repository<PartiLot>().Add(new PartiLot { StokKodu = kod, PartiKodu = "L" });
                    uow.SaveChanges();
                }

                // The statements of frmListe.UrunSil (002_HizliSatisUI/src/frmListe.cs:721-734), copied
                // as written because frmListe.cs does not compile yet.
                string SqlMetni(string deger) => deger?.Replace("'", "''");
                var _uow = new UnitOfWork();
                string stokKodu = "A'1";
                Stok v_Stok = _uow.Stok.FindOne(s => s.Kodu == stokKodu);
                _uow.ExecuteQuery(string.Format("Delete From Barkod Where StokId ={0}", v_Stok.Id));
                _uow.ExecuteQuery(string.Format("Delete From Fiyat Where StokId ={0}", v_Stok.Id));
                _uow.ExecuteQuery(string.Format("Delete From HareketPromosyon Where EvrakId IN (Select EvrakId From Hareket Where StokId={0})", v_Stok.Id));
                _uow.ExecuteQuery(string.Format("Delete From Evrak Where Id IN (Select EvrakId From Hareket Where StokId={0})", v_Stok.Id));
                _uow.ExecuteQuery(string.Format("Delete From Hareket Where StokId={0}", v_Stok.Id));

                _uow.ExecuteQuery("Delete From PromosyonKriterUrun Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
                _uow.ExecuteQuery("Delete From PromosyonUrun Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
                _uow.ExecuteQuery("Delete From PartiLot Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
                _uow.ExecuteQuery(string.Format("Delete From Stok Where Id ={0}", v_Stok.Id));

                var data = new DataService();
                foreach (var tablo in new[] { "Stok", "Barkod", "Fiyat", "Evrak", "Hareket", "HareketPromosyon", "PromosyonKriterUrun", "PromosyonUrun", "PartiLot" })
                    Assert.Equal(1, data.GetDataTable("Select * From " + tablo).Rows.Count);
                Assert.Null(_uow.Stok.FindOne(s => s.Kodu == stokKodu));
                Assert.Equal("B2", _uow.Stok.FindAll().Single().Kodu);
                Assert.Equal("B2-B", new DataService().ListStok("").Single().Barkodu);
            }
        }

        [Fact]
        public void SqlCeEngineVerify_TellsASoundDbSdfFromADamagedOne() {
            using (new TestEnvironment()) {
                new DataService().GetAktarilmayanEvrakSayisi();
                var engine = new SqlCeEngine("Data Source=db.sdf;Max Database Size=4091;Password=DB_PASSWORD_PLACEHOLDER;");
                Assert.True(engine.Verify());

                using (var dosya = new FileStream("db.sdf", FileMode.Open, FileAccess.Write)) {
                    dosya.Position = 4096 * 3;
                    dosya.Write(Enumerable.Repeat((byte)0xFF, 4096).ToArray(), 0, 4096);
                }

                Assert.False(engine.Verify());
            }
        }
    }
}
