/*
 * IDataService on the till database db.sdf, with Dapper on SqlCeConnection. Amounts: a line's
 * Tutar is the screen's (Fiyat x Miktar with VAT, rounded), its net is Tutar less its three discounts, and a document's
 * totals are summed from the nets (GenelToplam with VAT, AraToplam without, Vergi the VAT).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.DataAccess.EntityFramework;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Dto.Enums;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using HizliSatis.Data;
using HizliSatis.Data.Entities;
using Newtonsoft.Json;

namespace HizliSatis.Service {
    public class DataService : IDataService {
        /// <summary>Days an exchange slip stays valid.</summary>
        const int DegisimGecerlilikGun = 30;

        /// <summary>Product group code columns of Stok by grouping type 0..14 (StokGrupTanitim.Tip).</summary>
        static readonly string[] GrupKolonlari = {
            "AnaGrupKodu", "AltGrupKodu", "AnaSaglayiciKodu", "UreticiKodu", "ReyonKodu", "AmbalajKodu", "MarkaKodu",
            "MuhasebeGrupKodu", "SektorKodu", "UrunSorumlusuKodu", "KaliteKontrolKodu", "ModelKodu", "SezonKodu",
            "AnaHammaddeKodu", "KategoriKodu"
        };

        /// <summary>
        /// Builds CariUnvani from name and surname. TRIM drops the joining space when either part
        /// is missing, so a customer with Adi "Ali" and no Soyadi gets "Ali". AdresNo is the
        /// customer's lowest address number, or 0 when there are no addresses. The trailing space
        /// lets callers append their WHERE clause directly.
        /// </summary>
        const string CariSorgusu = "SELECT c.*, TRIM(IFNULL(c.Adi, '') || ' ' || IFNULL(c.Soyadi, '')) AS CariUnvani, " +
            "IFNULL((SELECT MIN(a.No) FROM Adres a WHERE a.CariId = c.Id), 0) AS AdresNo FROM Cari c ";

        /// <summary>The price row of a unit: the unit's own row first, then the till's warehouse and the currency asked for.</summary>
        const string FiyatSorgusu = "SELECT * FROM Fiyat WHERE StokId = @stokId AND FiyatListeNo = @liste AND DepoNo IN (0, @depo) " +
            "ORDER BY BirimNo = @birimNo DESC, DovizCinsi = @doviz DESC, DepoNo DESC LIMIT 1";

        static readonly LoggerService<DataService> logger = new LoggerService<DataService>(new LogService());

        /// <summary>
        /// Read from the settings on every access. Convert.ToInt32 accepts the warehouse number
        /// whether the setting holds it as text or as a number.
        /// </summary>
        static int Depo => Convert.ToInt32(SettingsManager.AppSettings.DepoNo);

        /// <summary>
        /// Opens a connection for a single unit of work and disposes it as soon as islem returns,
        /// so anything read lazily from c has to be consumed inside the delegate. This is why every
        /// list query here ends in ToList.
        /// </summary>
        static T Oku<T>(Func<IDbConnection, T> islem) {
            using (var c = Veritabani.Ac())
                return islem(c);
        }

        /// <summary>
        /// Wraps the trimmed filter for LIKE. A null or blank filter becomes "%%", which matches
        /// every non-null value, and " ab " becomes "%ab%".
        /// </summary>
        static string Benzer(string filtre) => "%" + (filtre ?? "").Trim() + "%";

        #region HelpDesk
        /// <summary>
        /// Lists user tables from SQLite's catalog table, leaving out its internal sqlite_ tables.
        /// </summary>
        public DataTable GetTableNames() =>
            GetDataTable("SELECT name AS TABLE_NAME FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name");

        public DataTable GetTableColumns(string tabloAdi) =>
            Tablo("SELECT name AS COLUMN_NAME, type AS DATA_TYPE FROM pragma_table_info(@tabloAdi)", new { tabloAdi });

        public DataTable GetDataTable(string sql) => Tablo(sql, null);

        /// <summary>
        /// Copies any result set into a DataTable. Each column is typed object, so values keep
        /// whatever type the reader returns row by row.
        /// </summary>
        static DataTable Tablo(string sql, object parametreler) => Oku(c => {
            var dt = new DataTable();
            using (var r = c.ExecuteReader(sql, parametreler)) {
                for (int i = 0; i < r.FieldCount; i++) dt.Columns.Add(r.GetName(i), typeof(object));
                // One value buffer is filled by GetValues for each row and then handed to
                // Rows.Add.
                var degerler = new object[r.FieldCount];
                while (r.Read()) {
                    r.GetValues(degerler);
                    dt.Rows.Add(degerler);
                }
            }
            return dt;
        });

        /// <summary>
        /// Returns Dapper's affected-row count for the statement.
        /// </summary>
        public int ExecuteSqlCommand(string sql) => Oku(c => c.Execute(sql));

        /// <summary>
        /// Aktarildi = 0 marks documents not yet transferred, and GetAktarilmayanEvraklar returns
        /// those same rows in Id order.
        /// </summary>
        public int GetAktarilmayanEvrakSayisi() => Oku(c => c.ExecuteScalar<int>("SELECT COUNT(*) FROM Evrak WHERE Aktarildi = 0"));

        public List<Evrak> GetAktarilmayanEvraklar() => Oku(c => c.Query<Evrak>("SELECT * FROM Evrak WHERE Aktarildi = 0 ORDER BY Id").ToList());
        #endregion

        #region Ürün, cari, hesaplar
        /// <summary>
        /// Resolves a scanned barcode to its stock, then picks a price list, a unit, a price row
        /// and finally a currency conversion. It returns null when either the barcode or its stock
        /// is missing.
        /// </summary>
        public UrunBilgi GetUrun(string barkod, int cariId, bool iade, int fiyatListeNo, int dovizCinsi) => Oku(c => {
            var bar = c.QueryFirstOrDefault<Barkod>("SELECT * FROM Barkod WHERE Barkodu = @barkod", new { barkod });
            var stok = bar == null ? null : c.QueryFirstOrDefault<Stok>("SELECT * FROM Stok WHERE Id = @StokId", bar);
            if (stok == null) return null;
            // A negative list number means the customer's own list should be used. MAX yields 0
            // when the customer row is missing or has no list, and in that case the till's
            // configured list is used.
            if (fiyatListeNo < 0) {
                var cariListe = c.ExecuteScalar<int>("SELECT IFNULL(MAX(FiyatListeNo), 0) FROM Cari WHERE Id = @cariId", new { cariId });
                fiyatListeNo = cariListe > 0 ? cariListe : SettingsManager.AppSettings.FiyatListeNo;
            }
            // A barcode with no unit number (0 or less) counts as the base unit 1.
            var birimNo = bar.BirimNo > 0 ? bar.BirimNo : 1;
            var katsayi = Katsayi(stok, birimNo);
            // When no price row exists, a new Fiyat is used with no Fiyati set, so the product
            // still resolves with the unit, list, warehouse and currency that were asked for.
            var fiyat = c.QueryFirstOrDefault<Fiyat>(FiyatSorgusu, new { stokId = stok.Id, birimNo, liste = fiyatListeNo, depo = Depo, doviz = dovizCinsi })
                ?? new Fiyat { StokId = stok.Id, BirimNo = birimNo, FiyatListeNo = fiyatListeNo, DepoNo = Depo, DovizCinsi = (byte)dovizCinsi };
            // A row belonging to another unit is treated as a base-unit price and scaled by the
            // factor. For example, a row price of 5 for a unit-2 barcode with factor 12 gives 60.
            var dovizFiyati = fiyat.BirimNo == birimNo ? fiyat.Fiyati : fiyat.Fiyati * katsayi;
            // The rate is today's rate for the price row's currency. The result is converted
            // through the local currency: price × rate(row currency) / rate(asked currency),
            // rounded to 2 decimals. For example, 10 at rate 30 asked in local currency (rate 1)
            // gives 300.00.
            var kur = Kur(c, DateTime.Today, fiyat.DovizCinsi);
            return new UrunBilgi {
                Id = stok.Id, StokKodu = stok.Kodu, StokAdi = stok.Adi, Barkod = bar.Barkodu,
                Birim = BirimAdi(stok, birimNo), BirimNo = birimNo, BirimKatsayi = katsayi,
                DovizFiyati = dovizFiyati, DovizKuru = kur,
                Fiyat = fiyat.DovizCinsi == dovizCinsi ? dovizFiyati : Math.Round(dovizFiyati * kur / Kur(c, DateTime.Today, (byte)dovizCinsi), 2),
                Kdv = c.ExecuteScalar<decimal>("SELECT IFNULL(MAX(Oran), 0) FROM Vergi WHERE DepartmanNo = @KdvDep", stok),
                KdvDep = stok.KdvDep,
                // A product whose sale is stopped can still be taken back.
                SatisiDursun = stok.SatisiDursun && !iade,
                Pasif = stok.Pasif, TartilanUrun = stok.TartilanUrun, KasadaFiyatBelirlenir = stok.KasadaFiyatBelirlenir,
                IskontoYapilamaz = stok.IskontoYapilamaz, DetayTakipSekli = stok.DetayTakipSekli,
                PartiKodu = bar.PartiKodu, LotNo = bar.LotNo, IskontoKodu = stok.IskontoKodu,
                GekapKodu = stok.GekapKodu, GekapKonusu = stok.GekapKonusu, UrunFiyat = fiyat
            };
        });

        /// <summary>
        /// Units 2 and 3 use their own factor only when it is positive. Any other unit, or a zero
        /// factor, gives 1.
        /// </summary>
        static decimal Katsayi(Stok s, int birimNo) =>
            birimNo == 2 && s.Birim2Katsayi > 0 ? s.Birim2Katsayi : birimNo == 3 && s.Birim3Katsayi > 0 ? s.Birim3Katsayi : 1;

        /// <summary>
        /// Any unit number other than 2 or 3 falls back to the base unit's name.
        /// </summary>
        static string BirimAdi(Stok s, int birimNo) => birimNo == 2 ? s.Birim2Adi : birimNo == 3 ? s.Birim3Adi : s.Birim1Adi;

        /// <summary>
        /// Returns the first customer with this code, or null when none exists.
        /// </summary>
        public CariDto GetMusteri(string cariKodu) => Oku(c => c.QueryFirstOrDefault<CariDto>(CariSorgusu + "WHERE c.Kodu = @cariKodu", new { cariKodu }));

        public List<Adres> GetMusteriAdresler(string cariKodu) => Oku(c => c.Query<Adres>(
            "SELECT a.* FROM Adres a JOIN Cari c ON c.Id = a.CariId WHERE c.Kodu = @cariKodu ORDER BY a.No", new { cariKodu }).ToList());

        public List<Kasa> GetKasaList() => Oku(c => c.Query<Kasa>("SELECT * FROM Kasa ORDER BY Kodu").ToList());

        public List<Banka> GetBankaList() => Oku(c => c.Query<Banka>("SELECT * FROM Banka ORDER BY Kodu").ToList());

        public decimal GetDovizKur(DateTime tarih, byte dovizCinsi) => Oku(c => Kur(c, tarih, dovizCinsi));

        /// <summary>
        /// Currency 0 is the local one and always has rate 1. Otherwise the latest positive rate
        /// dated before the start of the next day is used, so a rate entered later on the same day
        /// still counts. When no rate is found the result is 1.
        /// </summary>
        static decimal Kur(IDbConnection c, DateTime tarih, byte dovizCinsi) {
            if (dovizCinsi == 0) return 1;
            var kur = c.ExecuteScalar<decimal?>("SELECT Kur FROM DovizKur WHERE DovizCinsi = @dovizCinsi AND Tarih < @sonra AND Kur > 0 " +
                "ORDER BY Tarih DESC LIMIT 1", new { dovizCinsi, sonra = tarih.Date.AddDays(1) });
            return kur ?? 1;
        }

        /// <summary>
        /// Returns every rate stored within the calendar day of tarih, regardless of its time of
        /// day.
        /// </summary>
        public List<DovizKur> GetDovizKur(DateTime tarih) => Oku(c => c.Query<DovizKur>(
            "SELECT * FROM DovizKur WHERE Tarih >= @gun AND Tarih < @sonra ORDER BY DovizCinsi", new { gun = tarih.Date, sonra = tarih.Date.AddDays(1) }).ToList());

        /// <summary>
        /// Only active users are listed, ordered by No.
        /// </summary>
        public List<KasiyerDto> GetKasiyerList() => Oku(c => c.Query<KasiyerDto>("SELECT * FROM Kullanici WHERE Pasif = 0 ORDER BY No").ToList());

        /// <summary>
        /// Yetkiler holds the role's permissions as JSON. A null value is read as "{}", giving an
        /// AuthorityDto with only its default values.
        /// </summary>
        public List<UserRoleDto> GetUserRoles() => Oku(c => c.Query<KullaniciRol>("SELECT * FROM KullaniciRol").Select(r => new UserRoleDto {
            UserId = r.KullaniciNo,
            Role = new RoleDto { Id = r.RolNo, Adi = r.RolAdi, Authority = JsonConvert.DeserializeObject<AuthorityDto>(r.Yetkiler ?? "{}") }
        }).ToList());

        /// <summary>
        /// Lists only serial numbers not yet sold. EvrakKayit sets Satildi on the ones a document
        /// uses, which removes them from this list.
        /// </summary>
        public List<string> GetStokSeriNoList(string stokKodu) => Oku(c => c.Query<string>(
            "SELECT SeriNo FROM StokSeriNo WHERE StokKodu = @stokKodu AND Satildi = 0 ORDER BY SeriNo", new { stokKodu }).ToList());

        /// <summary>A row for the customer's own discount code and payment plan wins over the general ones (empty code, plan 0).</summary>
        public IskontoTanimDto GetIskontoMatris(string stokIskontoKodu, string cariIskontoKodu, int odemePlanNo) => Oku(c =>
            c.QueryFirstOrDefault<IskontoTanimDto>("SELECT * FROM IskontoTanim WHERE StokIskontoKodu = @stokIskontoKodu " +
                "AND IFNULL(CariIskontoKodu, '') IN ('', @cariIskontoKodu) AND OdemePlanNo IN (0, @odemePlanNo) " +
                "ORDER BY IFNULL(CariIskontoKodu, '') <> '' DESC, OdemePlanNo DESC LIMIT 1",
                new { stokIskontoKodu, cariIskontoKodu = cariIskontoKodu ?? "", odemePlanNo }));

        public List<BarkodParametre> GetBarkodParametreleri() => Oku(c => c.Query<BarkodParametre>("SELECT * FROM BarkodParametre ORDER BY Id").ToList());

        /// <summary>
        /// All cancellations share one transaction. If any insert throws, Commit is never reached
        /// and none of them is kept.
        /// </summary>
        public void IptalEkle(IEnumerable<IptalHareket> iptaller) {
            using (var c = Veritabani.Ac())
            using (var tx = c.BeginTransaction()) {
                foreach (var iptal in iptaller) Tablo<IptalHareket>.Ekle(c, iptal, tx);
                tx.Commit();
            }
        }
        #endregion

        #region Evrak
        /// <summary>
        /// The line amount after its three discounts. For example, a Tutar of 118 with discounts of
        /// 10, 0 and 0 gives 108. Document totals, printed lines and the VAT breakdown are all
        /// built from this value.
        /// </summary>
        static decimal Net(Hareket h) => h.Tutar - h.IndirimTutari1 - h.IndirimTutari2 - h.IndirimTutari3;

        /// <summary>
        /// The VAT contained in the VAT-inclusive net, rounded to 2 decimals per line. Because of
        /// this, the document's Vergi and each rate's Tutar are sums of already-rounded line
        /// values.
        /// </summary>
        static decimal NetKdv(Hareket h) => Math.Round(Net(h) - Net(h) / (1 + h.KdvOrani / 100), 2);

        /// <summary>
        /// Saves a whole document in one transaction: the header, then its lines with their
        /// promotions and serial numbers, then its payments. On any failure it logs the error and
        /// returns null, and nothing is committed.
        /// </summary>
        public Evrak EvrakKayit(EvrakDto evrak) {
            try {
                using (var c = Veritabani.Ac())
                using (var tx = c.BeginTransaction()) {
                    // Each line DTO is kept paired with its Hareket so its promotions can be
                    // linked once the line has an Id. SatirNo counts from 1 in list order. A null
                    // Lines gives a document with no lines and zero totals.
                    var satirlar = (evrak.Lines ?? new List<LineItemDto>()).Select((l, i) => (Satir: l, Hareket: new Hareket {
                        SatirNo = i + 1, StokId = l.StokId, StokKodu = l.StokKodu, StokAdi = l.StokAdi, Barkod = l.Barkod,
                        Birim = l.Birim, BirimNo = l.BirimNo, BirimKatsayi = l.BirimKatsayi, Miktar = l.Miktar, Fiyat = l.Fiyat,
                        Tutar = l.Tutar, KdvOrani = l.KdvOrani, KdvDep = l.KdvDep,
                        IndirimTutari1 = l.IndirimTutari1, IndirimTutari2 = l.IndirimTutari2, IndirimTutari3 = l.IndirimTutari3,
                        DovizCinsi = l.DovizCinsi, DovizFiyati = l.DovizFiyati, DovizKur = l.DovizKur, SeriNolar = l.SeriNolar,
                        PartiKodu = l.PartiKodu, LotNo = l.LotNo, DepoNo = l.DepoNo, FiyatListeNo = l.FiyatListeNo,
                        ReferansId = l.ReferansId, PaketUrun = l.PaketUrun, GekapKodu = l.GekapKodu, GekapKonusu = l.GekapKonusu,
                        Tarih = l.Tarih == default(DateTime) ? evrak.Tarih : l.Tarih
                    })).ToList();
                    var odemeler = (evrak.Payments ?? Enumerable.Empty<PaymentDto>()).ToList();
                    var hareketler = satirlar.Select(s => s.Hareket).ToList();
                    // A document without a customer is stored with MusteriId 0 and AdresNo 0.
                    var e = new Evrak {
                        EvrakTip = (byte)evrak.EvrakTipi, BelgeNo = evrak.BelgeNo, Tarih = evrak.Tarih,
                        MusteriId = evrak.Musteri?.Id ?? 0, AdresNo = evrak.Musteri?.AdresNo ?? 0,
                        KullaniciId = evrak.KullaniciId, SaticiId = evrak.SaticiId, DovizCinsi = evrak.DovizCinsi,
                        GenelToplam = hareketler.Sum(Net), Vergi = hareketler.Sum(NetKdv),
                        Indirim = hareketler.Sum(h => h.IndirimTutari1 + h.IndirimTutari2 + h.IndirimTutari3),
                        Tahsilat = odemeler.Sum(o => o.Tutar), Aciklama = evrak.Aciklama,
                        ETTN = evrak.ETTN, EArsivSeri = evrak.EArsivSeri, EArsivSira = evrak.EArsivSira,
                        EArsivVkn = evrak.EArsivMusteri?.Vkn, EArsivAdi = evrak.EArsivMusteri?.Ad, EArsivSoyadi = evrak.EArsivMusteri?.Soyad
                    };
                    // The VAT-free subtotal. For example, a GenelToplam of 108 with Vergi of 16.47
                    // gives 91.53.
                    e.AraToplam = e.GenelToplam - e.Vergi;
                    // Change due. Paying 120 on 108 gives 12, and an underpayment gives 0 rather
                    // than a negative amount.
                    e.ParaUstu = Math.Max(0, e.Tahsilat - e.GenelToplam);
                    // The header has to be inserted first, because the lines and payments below
                    // take their EvrakId from e.Id after this call.
                    Tablo<Evrak>.Ekle(c, e, tx);

                    foreach (var (satir, h) in satirlar) {
                        h.EvrakId = e.Id;
                        Tablo<Hareket>.Ekle(c, h, tx);
                        // Each promotion is tied to both the document and the line just inserted.
                        // Its code comes from the attached Promosyon when one is present, and
                        // otherwise the code already set is kept.
                        foreach (var p in satir.Promosyonlar ?? Enumerable.Empty<HareketPromosyon>()) {
                            p.EvrakId = e.Id;
                            p.HareketId = h.Id;
                            p.PromosyonKodu = p.Promosyon?.Kodu ?? p.PromosyonKodu;
                            Tablo<HareketPromosyon>.Ekle(c, p, tx);
                        }
                        // SeriNolar is a ';'-separated list. Dapper expands the array into the IN
                        // list, and the listed serials of this stock are marked sold within the
                        // same transaction.
                        if (!string.IsNullOrEmpty(h.SeriNolar))
                            c.Execute("UPDATE StokSeriNo SET Satildi = 1 WHERE StokKodu = @StokKodu AND SeriNo IN @seriNolar",
                                new { h.StokKodu, seriNolar = h.SeriNolar.Split(';') }, tx);
                    }
                    // Every payment is stored as an Odeme-type row carrying the document's date.
                    foreach (var o in odemeler)
                        Tablo<Odeme>.Ekle(c, new Odeme {
                            EvrakId = e.Id, OdemeTipi = OdemeTipiOf(o.OdemeTipi), Tip = OdemeEvrakTipi.Odeme, HesapKodu = o.HesapKodu,
                            Tarih = e.Tarih, Tutar = o.Tutar, DovizCinsi = o.DovizCinsi, DovizKuru = o.DovizKur,
                            DovizTutari = o.DovizTutari, YazarkasaPosBankaId = o.YazarkasaPosBankaId
                        }, tx);
                    // Committed only after every row has been written, so a failure at any step
                    // leaves no part of the document stored.
                    tx.Commit();
                    return e;
                }
            }
            catch (Exception ex) {
                // evrak?. keeps the log call from throwing when evrak itself was null and that is
                // what caused the failure.
                logger.Error("Evrak kaydedilemedi: " + evrak?.BelgeNo, ex);
                return null;
            }
        }

        /// <summary>
        /// Only three payment types have their own mapping, and every other value is stored as
        /// cash.
        /// </summary>
        static OdemeTipi OdemeTipiOf(PaymentTypes tip) {
            switch (tip) {
                case PaymentTypes.BANKA_KREDI_KARTI: return OdemeTipi.Kredi_Kartı;
                case PaymentTypes.ACIK_HESAP: return OdemeTipi.Acik_Hesap;
                case PaymentTypes.YEMEK_KARTI: return OdemeTipi.Yemek_Karti;
                default: return OdemeTipi.Nakit;
            }
        }

        /// <summary>The slip's barcode is the document id, so every copy of a document's slip carries the same code.</summary>
        public int DegisimFisiOlustur(EvrakDto evrak, int evrakId) => Oku(c => Tablo<DegisimFisi>.Ekle(c, new DegisimFisi {
            EvrakId = evrakId, Barkod = evrakId.ToString("D12"), Tarih = DateTime.Now,
            SonGecerlilikTarihi = DateTime.Today.AddDays(DegisimGecerlilikGun)
        }));

        /// <summary>
        /// The next e-archive sequence number for the configured series within the current calendar
        /// year. For example, a highest number of 41 gives 42, and a year with no documents starts
        /// at 1. A missing series setting matches documents whose series is empty or null.
        /// </summary>
        public int MaxEArsivSira() => Oku(c => c.ExecuteScalar<int>(
            "SELECT IFNULL(MAX(EArsivSira), 0) + 1 FROM Evrak WHERE IFNULL(EArsivSeri, '') = @seri AND Tarih >= @yilBasi",
            new { seri = SettingsManager.AppSettings.EArsivSerisi ?? "", yilBasi = new DateTime(DateTime.Today.Year, 1, 1) }));
        #endregion

        #region Yazdırma
        /// <summary>
        /// Builds the print model for a stored document, or returns null when the Id is unknown.
        /// Line amounts and VAT are recomputed from the stored lines with Net and NetKdv.
        /// </summary>
        public PrintingDocument GetDocument(int evrakId) => Oku(c => {
            var e = c.QueryFirstOrDefault<Evrak>("SELECT * FROM Evrak WHERE Id = @evrakId", new { evrakId });
            if (e == null) return null;
            var hareketler = c.Query<Hareket>("SELECT * FROM Hareket WHERE EvrakId = @Id ORDER BY SatirNo", e).ToList();
            return new PrintingDocument {
                No = e.Id, BelgeNo = e.BelgeNo, Tarih = e.Tarih, EvrakTip = e.EvrakTip,
                AraToplam = e.AraToplam, GenelToplam = e.GenelToplam, Indirim = e.Indirim, Vergi = e.Vergi,
                Masraf = e.Masraf, Tahsilat = e.Tahsilat, ParaUstu = e.ParaUstu,
                Musteri = c.QueryFirstOrDefault<Cari>("SELECT * FROM Cari WHERE Id = @MusteriId", e),
                Adres = c.QueryFirstOrDefault<Adres>("SELECT * FROM Adres WHERE CariId = @MusteriId ORDER BY No = @AdresNo DESC, No LIMIT 1", e),
                Kullanici = c.QueryFirstOrDefault<Kullanici>("SELECT * FROM Kullanici WHERE Id = @KullaniciId", e),
                Satici = c.QueryFirstOrDefault<Satici>("SELECT * FROM Satici WHERE Id = @SaticiId", e),
                Firma = c.QueryFirstOrDefault<Firma>("SELECT * FROM Firma ORDER BY Id LIMIT 1"),
                Hareketler = hareketler.Select(h => new DocumentHareket {
                    Barkod = h.Barkod, Birim = h.Birim, StokAdi = h.StokAdi, StokKodu = h.StokKodu, Fiyat = h.Fiyat, Miktar = h.Miktar,
                    KdvOrani = h.KdvOrani, GenelToplam = Net(h), KdvTutari = NetKdv(h), Tutar = Net(h) - NetKdv(h)
                }).ToList(),
                Odeme = c.Query<Odeme>("SELECT * FROM Odeme WHERE EvrakId = @Id ORDER BY Id", e).Select(o => new DocumentOdeme {
                    HesapKodu = o.HesapKodu, KarsiHesapKodu = o.KarsiHesapKodu, DovizCinsi = ExchangeHelper.GetExchangeName(o.DovizCinsi),
                    OdemeTipi = o.OdemeTipi, Tarih = o.Tarih, Tip = o.Tip, Tutar = o.Tutar, DovizKuru = o.DovizKuru,
                    DovizTutari = o.DovizTutari, YazarkasaPosBankaId = o.YazarkasaPosBankaId
                }).ToList(),
                KdvDetaylari = hareketler.GroupBy(h => h.KdvOrani).OrderBy(g => g.Key).Select(g => new KdvMatrah {
                    Oran = g.Key, Tutar = g.Sum(NetKdv), Matrah = g.Sum(h => Net(h) - NetKdv(h))
                }).ToList()
            };
        });

        /// <summary>
        /// Builds a shelf label for a barcode, or returns null when the barcode or its stock is
        /// missing. It uses the till's price list and warehouse with the local currency preferred.
        /// </summary>
        public EtiketDocument GetEtiket(string barkod) => Oku(c => {
            var bar = c.QueryFirstOrDefault<Barkod>("SELECT * FROM Barkod WHERE Barkodu = @barkod", new { barkod });
            var stok = bar == null ? null : c.QueryFirstOrDefault<Stok>("SELECT * FROM Stok WHERE Id = @StokId", bar);
            if (stok == null) return null;
            // Runs one price lookup for each of units 1 to 3. The entry for unit b sits at index b
            // - 1.
            var fiyatlar = Enumerable.Range(1, 3).Select(b => c.QueryFirstOrDefault<Fiyat>(FiyatSorgusu,
                new { stokId = stok.Id, birimNo = b, liste = SettingsManager.AppSettings.FiyatListeNo, depo = Depo, doviz = 0 })).ToList();
            // A missing row gives 0. A row belonging to another unit is scaled by unit b's factor,
            // in the same way as in GetUrun.
            decimal FiyatOf(int b) => fiyatlar[b - 1] == null ? 0 : fiyatlar[b - 1].BirimNo == b ? fiyatlar[b - 1].Fiyati : fiyatlar[b - 1].Fiyati * Katsayi(stok, b);
            // Prices for units 2 and 3 are filled only when those units have a positive factor.
            // The currency name comes from the unit-1 row, or from currency 0 when that row is
            // missing.
            return new EtiketDocument {
                Barkodu = bar.Barkodu, StokKodu = stok.Kodu, StokAdi = stok.Adi, Mensei = stok.Mensei, Skt = stok.Skt, YerliUretim = stok.YerliUretim,
                Birim1Adi = stok.Birim1Adi, Birim2Adi = stok.Birim2Adi, Birim3Adi = stok.Birim3Adi,
                Birim1Katsayi = 1, Birim2Katsayi = stok.Birim2Katsayi, Birim3Katsayi = stok.Birim3Katsayi,
                Birim1Agirlik = stok.Birim1Agirlik, Birim2Agirlik = stok.Birim2Agirlik, Birim3Agirlik = stok.Birim3Agirlik,
                Fiyat1 = FiyatOf(1), Fiyat2 = stok.Birim2Katsayi > 0 ? FiyatOf(2) : 0, Fiyat3 = stok.Birim3Katsayi > 0 ? FiyatOf(3) : 0,
                DovizCinsi = ExchangeHelper.GetExchangeName(fiyatlar[0]?.DovizCinsi ?? 0),
                VergiOrani = c.ExecuteScalar<decimal>("SELECT IFNULL(MAX(Oran), 0) FROM Vergi WHERE DepartmanNo = @KdvDep", stok)
            };
        });

        public KasaTahsilatTediye GetKasaEvrak(int evrakId) =>
            Oku(c => c.QueryFirstOrDefault<KasaTahsilatTediye>("SELECT * FROM KasaTahsilatTediye WHERE Id = @evrakId", new { evrakId }));

        /// <summary>
        /// A document can have several slips, and the latest one by Id is returned.
        /// </summary>
        public DegisimFisi GetDegisimFisi(int evrakId) =>
            Oku(c => c.QueryFirstOrDefault<DegisimFisi>("SELECT * FROM DegisimFisi WHERE EvrakId = @evrakId ORDER BY Id DESC LIMIT 1", new { evrakId }));
        #endregion

        #region Listeler
        /// <summary>
        /// Returns one row per barcode. The LEFT JOIN still lists a stock without barcodes once, as
        /// unit 1. The price subquery prefers the barcode unit's own row over unit 1, and a
        /// warehouse-specific row over warehouse 0. The CASE factors apply only when a base-unit
        /// row is used for a unit-2 or unit-3 barcode with a positive factor. For example, a base
        /// price of 5 with factor 12 gives 60, and a stock with no price gives 0.
        /// </summary>
        public List<StokListItemDto> ListStok(string filtre) => Oku(c => c.Query<StokListItemDto>(
            "SELECT s.Id, s.Kodu AS StokKodu, s.Adi AS StokAdi, b.Barkodu, IFNULL(b.BirimNo, 1) AS BirimNo, " +
            "CASE b.BirimNo WHEN 2 THEN s.Birim2Adi WHEN 3 THEN s.Birim3Adi ELSE s.Birim1Adi END AS Birim, " +
            "CASE WHEN f.BirimNo = 2 OR IFNULL(b.BirimNo, 1) <> 2 OR s.Birim2Katsayi <= 0 THEN 1 ELSE s.Birim2Katsayi END * " +
            "CASE WHEN f.BirimNo = 3 OR IFNULL(b.BirimNo, 1) <> 3 OR s.Birim3Katsayi <= 0 THEN 1 ELSE s.Birim3Katsayi END * " +
            // * 1.0: always a real, as Dapper reads every row as the first one's type (10 would be an integer).
            "IFNULL(f.Fiyati, 0) * 1.0 AS Fiyat, IFNULL(f.DovizCinsi, 0) AS DovizCinsi, f.DepoNo " +
            "FROM Stok s LEFT JOIN Barkod b ON b.StokId = s.Id " +
            // The barcode unit's own price, else the base unit's (multiplied by the unit's factor above).
            "LEFT JOIN Fiyat f ON f.Id = (SELECT x.Id FROM Fiyat x WHERE x.StokId = s.Id AND x.FiyatListeNo = @liste AND x.DepoNo IN (0, @depo) " +
            "AND x.BirimNo IN (1, IFNULL(b.BirimNo, 1)) ORDER BY x.BirimNo DESC, x.DepoNo DESC LIMIT 1) " +
            "WHERE s.Kodu LIKE @f OR s.Adi LIKE @f OR b.Barkodu LIKE @f ORDER BY s.Adi, b.BirimNo",
            new { f = Benzer(filtre), liste = SettingsManager.AppSettings.FiyatListeNo, depo = Depo }).ToList());

        /// <summary>
        /// Matches the filter against code, name, surname or tax number.
        /// </summary>
        public List<CariDto> ListCari(string filtre) => Oku(c => c.Query<CariDto>(CariSorgusu +
            "WHERE c.Kodu LIKE @f OR c.Adi LIKE @f OR c.Soyadi LIKE @f OR c.VergiNo LIKE @f ORDER BY c.Adi, c.Soyadi", new { f = Benzer(filtre) }).ToList());

        public List<PaketItemDto> ListPaket(string filtre) => Oku(c => c.Query<PaketItemDto>(
            "SELECT * FROM Paket WHERE Kodu LIKE @f OR PaketIsmi LIKE @f ORDER BY PaketIsmi", new { f = Benzer(filtre) }).ToList());

        public List<SaticiListItemDto> ListSatici(string filtre) => Oku(c => c.Query<SaticiListItemDto>(
            "SELECT * FROM Satici WHERE Kodu LIKE @f OR Adi LIKE @f ORDER BY Adi", new { f = Benzer(filtre) }).ToList());

        /// <summary>
        /// The PLU list is the unfiltered stock list, because "" becomes "%%".
        /// </summary>
        public List<StokListItemDto> GetPluProductList() => ListStok("");
        #endregion

        #region Terazi, ürün grupları
        /// <summary>Weighed products with a barcode, priced in the price list (prices in other currencies are converted).</summary>
        public List<TeraziVeri> GetTeraziVeri(int fiyatListeNo, int dovizCinsi) => Oku(c => c.Query<Stok>(
            "SELECT * FROM Stok WHERE TartilanUrun = 1 AND Pasif = 0 ORDER BY Id").Select(s => {
                // Uses the barcode with the lowest unit, then the lowest Id. Weighed products
                // without any barcode get null and are filtered out below.
                var barkod = c.QueryFirstOrDefault<string>("SELECT Barkodu FROM Barkod WHERE StokId = @Id ORDER BY BirimNo, Id LIMIT 1", s);
                // Prices always use the base unit 1 of the requested list.
                var f = c.QueryFirstOrDefault<Fiyat>(FiyatSorgusu, new { stokId = s.Id, birimNo = 1, liste = fiyatListeNo, depo = Depo, doviz = dovizCinsi });
                // A missing price gives 0. A price in another currency is converted through both
                // rates and rounded to 2 decimals, as in GetUrun.
                return barkod == null ? null : new TeraziVeri {
                    PluNo = s.Id, Barkod = barkod, StokKodu = s.Kodu, StokAdi = s.Adi, Birim = s.Birim1Adi,
                    Fiyat = f == null ? 0 : f.DovizCinsi == dovizCinsi ? f.Fiyati
                        : Math.Round(f.Fiyati * Kur(c, DateTime.Today, f.DovizCinsi) / Kur(c, DateTime.Today, (byte)dovizCinsi), 2)
                };
            }).Where(t => t != null).ToList());

        public List<StokGrupTanitim> GetStokGrupTanitim(int tip) =>
            Oku(c => c.Query<StokGrupTanitim>("SELECT * FROM StokGrupTanitim WHERE Tip = @tip ORDER BY Kod", new { tip }).ToList());

        public List<UrunAktarimStokDto> GetGrupTanitimUrunleri(int tip, List<string> grupKodlari) {
            // The column name is interpolated into the SQL, so tip must index the fixed
            // GrupKolonlari list. An out-of-range tip or a null code list returns an empty list
            // without querying.
            if (tip < 0 || tip >= GrupKolonlari.Length || grupKodlari == null) return new List<UrunAktarimStokDto>();
            // Every group column is returned alongside the stock, while the codes themselves are
            // passed to Dapper as a list parameter for the IN clause.
            return Oku(c => c.Query<UrunAktarimStokDto>(
                $"SELECT Id AS StokId, Kodu AS StokKodu, Adi AS StokAdi, {string.Join(", ", GrupKolonlari)} FROM Stok " +
                $"WHERE {GrupKolonlari[tip]} IN @grupKodlari ORDER BY Adi", new { grupKodlari }).ToList());
        }
        #endregion
    }
}
