/*
 * ISyncService over ApiClient. Each import reads ERP rows with a query built from constants and a
 * date literal (rows changed since SyncHelper's last date of the kind, when the ERP table has a
 * change date; otherwise the whole table) and writes them into db.sdf, updating the row with the
 * same key or adding it. The last date is the ERP's own clock read before the query.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dapper;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.DataAccess.EntityFramework;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Dto;
using HizliSatis.Service.Interfaces;

namespace HizliSatis.Service {
    /// <summary>
    /// Start runs the imports in a fixed order. Each import goes through Aktar, which holds the
    /// process-wide lock and keeps track of the last date. Yaz writes the rows into db.sdf, and
    /// Bagla links ERP codes to local ids. ExportEvrak sends unsent documents to the ERP under the
    /// same lock, so a sync and an export never overlap.
    /// </summary>
    public class ApiSyncService : ISyncService {
        /// <summary>One sync or export at a time in the process, so no document goes twice.</summary>
        static readonly object kilit = new object();

        /// <summary>
        /// Used only by ExportEvrak, to list the documents that have not yet been sent.
        /// </summary>
        readonly IDataService _dataService;
        /// <summary>
        /// Used only by ExportEvrak, through SaveInvoice, which also logs every document the ERP
        /// does not take.
        /// </summary>
        readonly IApiService _apiService;
        /// <summary>
        /// All ERP queries go through this one client, so they use AppSettings.ApiUrl as it is at
        /// the moment of each call.
        /// </summary>
        readonly ApiClient client = new ApiClient();
        /// <summary>
        /// Resolved when the service is constructed, so IocBuilder must already be set up by then.
        /// </summary>
        readonly ILoggerService<ApiSyncService> logger = IocBuilder.Instance.Resolve<ILoggerService<ApiSyncService>>();

        /// <summary>
        /// Every progress and error message goes through Bildir. With no subscriber, the messages
        /// are simply dropped.
        /// </summary>
        public event EventHandler<SyncEventArgs> OnSyncEvent;

        public ApiSyncService(IDataService dataService, IApiService apiService) {
            _dataService = dataService;
            _apiService = apiService;
        }

        /// <summary>
        /// The target of the getdate() query; the column alias Tarih fills this property.
        /// </summary>
        class ErpSaat { public DateTime Tarih { get; set; } }
        /// <summary>
        /// Each ERP row carries the product code, and Bagla turns it into the local StokId. The
        /// rows are then cast to the base type, so Yaz works on the base type's table.
        /// </summary>
        class ErpBarkod : Barkod { public string StokKodu { get; set; } }
        class ErpFiyat : Fiyat { public string StokKodu { get; set; } }
        /// <summary>
        /// Same pattern for addresses: CariKodu is resolved to the local CariId before writing.
        /// </summary>
        class ErpAdres : Adres { public string CariKodu { get; set; } }
        /// <summary>
        /// Extra series and design columns read by SELECT *. A column that is missing or null stays
        /// null, and GetERPSettings then keeps the current setting.
        /// </summary>
        class ErpKasaAyar : MikroHizliSatisAyarDto {
            public string hska_fatura_evrak_seri { get; set; }
            public string hska_iade_evrak_seri { get; set; }
            public string hska_fatura_evrak_dizayn_adi { get; set; }
        }

        void Bildir(string mesaj) => OnSyncEvent?.Invoke(this, new SyncEventArgs { Message = mesaj });

        /// <summary>A failed import: reported and written to the log.</summary>
        void Hata(string mesaj, Exception ex = null) {
            logger.Error(mesaj, ex);
            Bildir(mesaj);
        }

        /// <summary>
        /// Passes tekOturum as false, so the server does not refuse a user who is already signed
        /// in. A null password is sent as an empty string.
        /// </summary>
        public bool Login(string kullaniciAdi, string sifre) {
            var sonuc = client.Login(kullaniciAdi, sifre ?? "", false);
            // The flag is set only on success. A failure leaves it as it was and reports the
            // server's message instead.
            if (sonuc.Item1) LogonHelper.UserIsAuthenticated = true;
            else Bildir(sonuc.Item2);
            return sonuc.Item1;
        }

        /// <summary>
        /// The ERP's own clock. First throws if no row comes back, and connection errors from the
        /// client propagate to the caller.
        /// </summary>
        DateTime ErpTarihi() => client.Query<ErpSaat>("SELECT getdate() AS Tarih").First().Tarih;

        public bool BaglantiKontrol() {
            // Any exception, whether from the network, the server or an empty result, counts as no
            // connection.
            try { ErpTarihi(); return true; }
            catch (Exception) { return false; }
        }

        public void Start(bool ilkCalisma) {
            // On the first run, the till settings (price list, depot, series) come from the ERP
            // before any data. If they fail, the imports still run, because GetERPSettings returns
            // null instead of throwing.
            if (ilkCalisma) GetERPSettings();
            // Taxes are keyed by register department, or "#" plus No when there is none. Taxes
            // missing from the ERP are deleted. For an existing tax, the till's own No, Fiyat and
            // Limit replace what the ERP sent, so the ERP's no - 1 applies only to new taxes.
            ImportVergi();
            // Products must be written before barcodes and prices. Those imports look up local
            // product ids through Stoklar(), and a row whose product is not yet in db.sdf is
            // dropped.
            ImportStok();
            ImportBarkod();
            ImportFiyat();
            Aktar(SyncTypes.Cari, Cariler);
            // Roller runs after every user import, even when no user changed. Its count is not
            // added to the reported number.
            Aktar(SyncTypes.Kasiyer, Kasiyerler);
            // The groups, cash accounts, banks and active sellers are whole tables with deletion.
            // A seller made passive in the ERP no longer comes back, so it is removed locally.
            Aktar(null, Hesaplar);
            Aktar(SyncTypes.DovizKur, DovizKurlari);
            Aktar(SyncTypes.Promosyon, Promosyonlar);
            // Every company row gets the key "", so only the first row returned is written, and it
            // replaces the one local company row. Barcode parameters are keyed by Flag.
            Aktar(null, FirmaVeBarkodParametreleri, "Firma, barkod parametreleri");
            // Serial numbers keep Satildi from the local row, so a later import does not mark a
            // sold number as unsold. Lots are keyed by product/lot code/lot number.
            Aktar(SyncTypes.SeriNoLot, SeriNoLotlar);
            Aktar(SyncTypes.Paket, Paketler);
        }

        /// <summary>Runs one import with the date literal of its last sync, then moves the last
        /// date on; an error is reported, logged and leaves the date where it was.</summary>
        void Aktar(SyncTypes? tip, Func<string, int> islem, string adi = "Kasa, banka, satıcı, grup") {
            // The name used in messages: the sync type's name, or the given label when there is no
            // type.
            var ad = tip?.ToString() ?? adi;
            // The lock covers both the ERP query and the local write, so a parallel ExportEvrak or
            // another import waits for this one to finish.
            lock (kilit)
                try {
                    // Whole-table imports have no type. They get DateTime.MinValue, which Tarih
                    // turns into 1900-01-01, and they ignore the literal anyway.
                    var son = tip == null ? DateTime.MinValue : SyncHelper.Instance.GetLastDate(tip.Value);
                    // The clock is read before the query. If it reads 10:00:00 and a row changes
                    // at 10:00:03 while the query runs, the next sync asks for >= 10:00:00 and
                    // picks that row up. A row read twice is just updated again by its key.
                    var erpTarihi = ErpTarihi();
                    // Rates use only the day of the last sync. A last sync at 14:30 asks from that
                    // day's midnight, so rate rows dated that day are read again.
                    var sayi = islem(Tarih(tip == SyncTypes.DovizKur ? son.Date : son));
                    // The last date moves on only after the import returns. An exception skips
                    // this line, and the same range is asked again next time.
                    if (tip != null) SyncHelper.Instance.SetLastDate(tip.Value, erpTarihi);
                    // The count is the number of distinct keys written, unchanged rows included.
                    // An import that returns nothing stays silent.
                    if (sayi > 0) Bildir($"{ad}: {sayi} kayıt güncellendi.");
                }
                catch (Exception ex) {
                    Hata($"{ad} aktarılamadı: {ex.Message}", ex);
                }
        }

        /// <summary>A date as an SQL literal (time only when it has one); never earlier than 1900.</summary>
        static string Tarih(DateTime t) {
            // DateTime.MinValue (no last sync yet) becomes '1900-01-01', which selects every row.
            if (t.Year < 1900) t = new DateTime(1900, 1, 1);
            // The invariant culture keeps the digits and separators independent of the machine's
            // culture. A value at midnight is written as the date only, any other value as
            // 'yyyy-MM-dd HH:mm:ss'.
            return "'" + t.ToString(t.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Writes the rows into T's table in one transaction: a row whose key is already there
        /// replaces it (koru may first copy fields kept from the old row), others are added. Old
        /// rows for which sil is true and whose key did not come are removed.
        /// </summary>
        static int Yaz<T>(IEnumerable<T> satirlar, Func<T, string> anahtar, Func<T, bool> sil = null, Action<T, T> koru = null) where T : class {
            // T must have an Id property. It is copied from the existing row so that the update
            // targets that row.
            var id = typeof(T).GetProperty("Id");
            using (var c = Veritabani.Ac())
            using (var tx = c.BeginTransaction()) {
                // All local rows are loaded once and grouped by key. If the local table holds
                // duplicates, only the first row of a key is matched and updated.
                var mevcut = c.Query<T>("SELECT * FROM " + Tablo<T>.Adi, transaction: tx).GroupBy(anahtar).ToDictionary(g => g.Key, g => g.First());
                var gelen = new HashSet<string>();
                foreach (var s in satirlar) {
                    // Among incoming rows, the first with a key wins and later duplicates are
                    // skipped. The same set later decides deletion and the returned count.
                    if (!gelen.Add(anahtar(s))) continue;
                    if (mevcut.TryGetValue(anahtar(s), out var eski)) {
                        id.SetValue(s, id.GetValue(eski));
                        // koru runs after the Id copy and before the update, so it can carry old
                        // local values such as Satildi into the new row.
                        koru?.Invoke(eski, s);
                        Tablo<T>.Guncelle(c, s, tx);
                    }
                    else Tablo<T>.Ekle(c, s, tx);
                }
                // sil limits deletion. For addresses it is true only for customers that came in
                // this batch, so customer A's stale address is removed while customer B's
                // addresses stay.
                if (sil != null)
                    foreach (var e in mevcut.Where(e => !gelen.Contains(e.Key) && sil(e.Value))) Tablo<T>.Sil(c, e.Value, tx);
                // Nothing is committed until every row is written. An exception disposes the
                // transaction uncommitted, which rolls the whole batch back.
                tx.Commit();
                return gelen.Count;
            }
        }

        /// <summary>
        /// Reads the whole local table and maps code to id. Rows with a null code are skipped, and
        /// for duplicate codes the first row's id is used.
        /// </summary>
        static Dictionary<string, int> Kodlar<T>(Func<T, string> kod, Func<T, int> id) where T : class {
            using (var c = Veritabani.Ac())
                return c.Query<T>("SELECT * FROM " + Tablo<T>.Adi).Where(x => kod(x) != null).GroupBy(kod).ToDictionary(g => g.Key, g => id(g.First()));
        }

        /// <summary>The rows whose code names a local record, with that record's id set.</summary>
        static List<T> Bagla<T>(IEnumerable<T> satirlar, Dictionary<string, int> kodlar, Func<T, string> kod, Action<T, int> ata) {
            // Rows whose code is null or unknown locally are left out silently. They are neither
            // written nor counted.
            var liste = new List<T>();
            foreach (var s in satirlar)
                if (kod(s) != null && kodlar.TryGetValue(kod(s), out var id)) { ata(s, id); liste.Add(s); }
            return liste;
        }

        /// <summary>
        /// Read again on every call, so the barcode and price imports see the products ImportStok
        /// has just written.
        /// </summary>
        static Dictionary<string, int> Stoklar() => Kodlar<Stok>(s => s.Kodu, s => s.Id);

        /// <summary>
        /// Keyed by product code, with no deletion, so products removed in the ERP stay. Columns
        /// not selected here are not read from the ERP, and no koru keeps their old values.
        /// </summary>
        public void ImportStok() => Aktar(SyncTypes.Stok, t => Yaz(client.Query<Stok>(
            "SELECT s.kod AS Kodu, s.adi AS Adi, b1.birim_adi AS Birim1Adi, b2.birim_adi AS Birim2Adi, b3.birim_adi AS Birim3Adi, " +
            "b2.katsayi AS Birim2Katsayi, b3.katsayi AS Birim3Katsayi, v.departman_no AS KdvDep, s.grup_kodu AS AnaGrupKodu, " +
            "s.tartilan AS TartilanUrun, s.kasada_fiyat_belirlenir AS KasadaFiyatBelirlenir, s.iskonto_yapilamaz AS IskontoYapilamaz, " +
            "s.satisi_dursun AS SatisiDursun, s.pasif AS Pasif, s.detay_takip AS DetayTakipSekli FROM STOKLAR s " +
            "LEFT JOIN STOK_BIRIMLERI b1 ON b1.stok_kodu = s.kod AND b1.birim_no = 1 " +
            "LEFT JOIN STOK_BIRIMLERI b2 ON b2.stok_kodu = s.kod AND b2.birim_no = 2 " +
            "LEFT JOIN STOK_BIRIMLERI b3 ON b3.stok_kodu = s.kod AND b3.birim_no = 3 " +
            "LEFT JOIN VERGILER v ON v.no = s.vergi_no WHERE s.degisiklik_tarihi >= " + t), s => s.Kodu));

        /// <summary>
        /// Keyed by the barcode text alone. A barcode moved to another product in the ERP updates
        /// the existing row's StokId.
        /// </summary>
        public void ImportBarkod() => Aktar(SyncTypes.Barkod, t => Yaz(Bagla(client.Query<ErpBarkod>(
            "SELECT barkod AS Barkodu, stok_kodu AS StokKodu, birim_no AS BirimNo FROM BARKODLAR WHERE degisiklik_tarihi >= " + t),
            Stoklar(), b => b.StokKodu, (b, id) => b.StokId = id).Cast<Barkod>(), b => b.Barkodu));

        /// <summary>
        /// The key is StokId/list/depot/unit, for example "12/1/0/1". The currency is not part of
        /// the key, so a price in another currency for the same combination replaces the old one.
        /// </summary>
        public void ImportFiyat() => Aktar(SyncTypes.Fiyat, t => Yaz(Bagla(client.Query<ErpFiyat>(
            "SELECT stok_kodu AS StokKodu, liste_no AS FiyatListeNo, depo_no AS DepoNo, birim_no AS BirimNo, doviz_cinsi AS DovizCinsi, " +
            "fiyat AS Fiyati FROM FIYATLAR WHERE degisiklik_tarihi >= " + t),
            Stoklar(), f => f.StokKodu, (f, id) => f.StokId = id).Cast<Fiyat>(), f => $"{f.StokId}/{f.FiyatListeNo}/{f.DepoNo}/{f.BirimNo}"));

        /// <summary>Taxes have no change date: all of them, keyed by register department; the
        /// register slot, price and limit set at the till are kept.</summary>
        public void ImportVergi() => Aktar(SyncTypes.Vergi, t => Yaz(client.Query<Vergi>(
            "SELECT no - 1 AS No, adi AS Adi, oran AS Oran, departman_no AS DepartmanNo FROM VERGILER"),
            v => v.DepartmanNo?.ToString() ?? "#" + v.No, v => true, (eski, yeni) => { yeni.No = eski.No; yeni.Fiyat = eski.Fiyat; yeni.Limit = eski.Limit; }));

        /// <summary>Changed customers, then all the addresses of those customers.</summary>
        int Cariler(string t) {
            // Customers are keyed by code, and customers missing from the ERP are not deleted.
            var sayi = Yaz(client.Query<Cari>(
                "SELECT kod AS Kodu, unvan AS Adi, unvan2 AS Soyadi, vergi_no AS VergiNo, vergi_dairesi AS VergiDaireAdi, " +
                "doviz_cinsi AS DovizCinsi, doviz_cinsi1 AS DovizCinsi1, doviz_cinsi2 AS DovizCinsi2, perakende AS PerakendeCari, efatura AS EFaturaAktif, " +
                "iskonto_kodu AS IskontoKodu, odeme_plan_no AS OdemePlanNo, fiyat_liste_no AS FiyatListeNo FROM CARILER WHERE degisiklik_tarihi >= " + t), c => c.Kodu);
            // The customer ids are read after the customers are written, so addresses of newly
            // added customers find their CariId.
            var adresler = Bagla(client.Query<ErpAdres>(
                "SELECT a.cari_kodu AS CariKodu, a.adres_no AS No, a.cadde AS Adres1, a.ilce AS Ilce, a.il AS IL, a.telefon AS Telefon1 " +
                "FROM CARI_ADRESLERI a JOIN CARILER c ON c.kod = a.cari_kodu WHERE c.degisiklik_tarihi >= " + t),
                Kodlar<Cari>(c => c.Kodu, c => c.Id), a => a.CariKodu, (a, id) => a.CariId = id);
            // Only customers that have at least one incoming address are in this set. The
            // addresses of any other customer are left as they are.
            var cariler = new HashSet<int>(adresler.Select(a => a.CariId));
            Yaz(adresler.Cast<Adres>(), a => $"{a.CariId}/{a.No}", a => cariler.Contains(a.CariId));
            // Only the customer count is returned; the addresses written are not counted.
            return sayi;
        }

        /// <summary>Changed cashiers and server-authorised users, with the password the till's sign-in checks; then all the users' roles.</summary>
        int Kasiyerler(string t) {
            // Users are keyed by their ERP number.
            var sayi = Yaz(client.Query<Kullanici>(
                "SELECT no AS No, adi AS Adi, uzun_adi AS UzunAdi, sifre AS Sifre, sifre AS PasswordSalt, srv_yetkilisi AS SrvYetkilisi, pasif AS Pasif " +
                "FROM KULLANICILAR WHERE (kasiyer = 1 OR srv_yetkilisi = 1) AND degisiklik_tarihi >= " + t), k => k.No.ToString());
            Roller();
            return sayi;
        }

        /// <summary>Each user's role with its rights: the whole table, without a change date.</summary>
        int Roller() => Yaz(client.Query<KullaniciRol>(
            "SELECT u.kullanici_no AS KullaniciNo, r.no AS RolNo, r.adi AS RolAdi, r.yetkiler AS Yetkiler " +
            "FROM KULLANICI_ROLLERI u JOIN ROLLER r ON r.no = u.rol_no"), r => r.KullaniciNo.ToString(), r => true);

        /// <summary>Cash and bank accounts, active sellers and product group names: whole tables, without a change date.</summary>
        int Hesaplar(string t) =>
            Yaz(client.Query<StokGrupTanitim>("SELECT tip AS Tip, kod AS Kod, isim AS Isim FROM STOK_GRUPLARI"), g => g.Tip + "/" + g.Kod, g => true) +
            Yaz(client.Query<Kasa>("SELECT kod AS Kodu, adi AS Adi, doviz_cinsi AS DovizCinsi FROM KASALAR"), k => k.Kodu, k => true) +
            Yaz(client.Query<Banka>("SELECT kod AS Kodu, adi AS Adi, doviz_cinsi AS DovizCinsi FROM BANKALAR"), b => b.Kodu, b => true) +
            Yaz(client.Query<Satici>("SELECT kod AS Kodu, RTRIM(adi + ' ' + ISNULL(soyadi, '')) AS Adi FROM SATICILAR WHERE pasif = 0"), s => s.Kodu, s => true);

        /// <summary>
        /// The key is currency/day. Two rates of one currency on the same day keep only the first
        /// row returned.
        /// </summary>
        int DovizKurlari(string t) => Yaz(client.Query<DovizKur>(
            "SELECT doviz_cinsi AS DovizCinsi, tarih AS Tarih, kur AS Kur FROM DOVIZ_KURLARI WHERE tarih >= " + t),
            k => $"{k.DovizCinsi}/{k.Tarih:yyyyMMdd}");

        /// <summary>Changed promotions, then the products of those promotions.</summary>
        int Promosyonlar(string t) {
            var sayi = Yaz(client.Query<PromosyonTanim>(
                "SELECT kod AS Kodu, aciklama AS Aciklama, baslangic_tarihi AS BaslangicTarihi, bitis_tarihi AS BitisTarihi, " +
                "promosyon_tipi AS PromosyonTipi, alt_promosyon_tipi AS AltPromosyonTipi, deger AS Deger, odeme_tipi_nakit AS OdemeTipiNakit, " +
                "odeme_tipi_kredi_karti AS OdemeTipiKrediKarti, odeme_tipi_yemek_fisi AS OdemeTipiYemekFisi FROM PROMOSYONLAR " +
                "WHERE degisiklik_tarihi >= " + t), p => p.Kodu);
            var urunler = client.Query<PromosyonUrun>(
                "SELECT u.promosyon_kodu AS PromosyonKodu, u.stok_kodu AS StokKodu, u.miktar AS Miktar FROM PROMOSYON_URUNLERI u " +
                "JOIN PROMOSYONLAR p ON p.kod = u.promosyon_kodu WHERE p.degisiklik_tarihi >= " + t);
            // As with addresses, deletion is limited to promotions that have incoming products.
            // Products dropped from such a promotion are removed.
            var kodlar = new HashSet<string>(urunler.Select(u => u.PromosyonKodu));
            Yaz(urunler, u => u.PromosyonKodu + "/" + u.StokKodu, u => kodlar.Contains(u.PromosyonKodu));
            // Only the promotion count is returned, not the product lines.
            return sayi;
        }

        /// <summary>The company (one row, replaced; EFaturaVar when it is an e-invoice or e-archive user) and the
        /// weight/price barcode parameters: whole tables, without a change date.</summary>
        int FirmaVeBarkodParametreleri(string t) =>
            Yaz(client.Query<Firma>(
                "SELECT fir_unvan AS Unvan1, fir_unvan2 AS Unvan2, fir_vergi_dairesi AS VergiDaire, fir_FVergiNo AS VergiNo, fir_cadde AS Cadde, " +
                "fir_ilce AS Ilce, fir_il AS IL, fir_tel AS Telefon1, CASE WHEN fir_efatura = 1 OR fir_earsiv = 1 THEN 1 ELSE 0 END AS EFaturaVar FROM FIRMALAR"),
                f => "") +
            Yaz(client.Query<BarkodParametre>("SELECT flag AS Flag, kod_uzunluk AS KodUzunluk, icerik_uzunluk AS IcerikUzunluk, bolen AS Bolen, " +
                "carpan AS Carpan, icerik AS Icerik FROM BARKOD_PARAMETRELERI"), b => b.Flag, b => true);

        /// <summary>Changed serial numbers and lots of tracked products; a serial number sold at the till stays sold.</summary>
        int SeriNoLotlar(string t) =>
            Yaz(client.Query<StokSeriNo>("SELECT stok_kodu AS StokKodu, seri_no AS SeriNo FROM STOK_SERI_NOLARI WHERE degisiklik_tarihi >= " + t),
                s => s.StokKodu + "/" + s.SeriNo, koru: (eski, yeni) => yeni.Satildi = eski.Satildi) +
            Yaz(client.Query<PartiLot>("SELECT stok_kodu AS StokKodu, parti_kodu AS PartiKodu, lot_no AS LotNo, son_kullanma_tarihi AS SonKullanmaTarihi " +
                "FROM PARTI_LOTLARI WHERE degisiklik_tarihi >= " + t), p => $"{p.StokKodu}/{p.PartiKodu}/{p.LotNo}");

        /// <summary>Changed packages.</summary>
        int Paketler(string t) =>
            Yaz(client.Query<PaketTanim>("SELECT kod AS Kodu, adi AS PaketIsmi FROM PAKETLER WHERE degisiklik_tarihi >= " + t), p => p.Kodu);

        public int ExportEvrak() {
            // This shares the lock with the imports, so a document is never sent while another
            // export or an import is running.
            lock (kilit) {
                var sayi = 0;
                foreach (var evrak in _dataService.GetAktarilmayanEvraklar()) {
                    // Each document is mapped with a fresh UnitOfWork that reads its customer,
                    // lines and payments from db.sdf.
                    var sonuc = _apiService.SaveInvoice(ApiMapper.MapToMikroEvrak(evrak, new UnitOfWork()));
                    // No answer stops the whole export. The remaining documents stay unsent for
                    // the next call.
                    if (sonuc == null) {
                        Bildir("Evraklar aktarılamadı: ERP bağlantısı yok.");
                        break;
                    }
                    // A refused document stays unsent and is tried again on the next export.
                    // SaveInvoice has already logged it.
                    if (!sonuc.success) {
                        Bildir($"{evrak.BelgeNo} numaralı evrak aktarılamadı: {sonuc.message}");
                        continue;
                    }
                    // Each document is marked on its own right after the ERP takes it, so a later
                    // break does not undo earlier marks.
                    using (var c = Veritabani.Ac())
                        c.Execute("UPDATE Evrak SET Aktarildi = 1 WHERE Id = @Id", new { evrak.Id });
                    sayi++;
                }
                // The count covers only documents the ERP took, and nothing is reported when it is
                // zero.
                if (sayi > 0) Bildir($"{sayi} evrak aktarıldı.");
                return sayi;
            }
        }

        /// <summary>
        /// Wraps a card in the envelope that ApiClient.KartKaydi sends.
        /// </summary>
        public KartRootObject<T> GetKart<T>(T kart, string kartTipi) => new KartRootObject<T> { kartTipi = kartTipi, data = kart };

        Tuple<bool, string, List<LookupItem>> Liste(string sql, bool bosSatir) {
            try {
                var liste = client.Query<LookupItem>(sql);
                // An optional blank first row, with empty Value and Name, lets a picker offer
                // "none".
                if (bosSatir) liste.Insert(0, new LookupItem { Value = "", Name = "" });
                return Tuple.Create(true, "", liste);
            }
            catch (Exception ex) {
                // On failure the list is null and Item2 holds the error message. Callers must
                // check Item1 before using the list.
                return Tuple.Create(false, ex.Message, (List<LookupItem>)null);
            }
        }

        public Tuple<bool, string, List<LookupItem>> GetKasaList(bool bosSatir) => Liste("SELECT kod AS Value, adi AS Name FROM KASALAR ORDER BY kod", bosSatir);
        public Tuple<bool, string, List<LookupItem>> GetDepoList(bool bosSatir) => Liste("SELECT no AS Value, adi AS Name FROM DEPOLAR ORDER BY no", bosSatir);
        public Tuple<bool, string, List<LookupItem>> GetSrmList(bool bosSatir) => Liste("SELECT kod AS Value, adi AS Name FROM SORUMLULUK_MERKEZLERI ORDER BY kod", bosSatir);
        public Tuple<bool, string, List<LookupItem>> GetProjeList(bool bosSatir) => Liste("SELECT kod AS Value, adi AS Name FROM PROJELER ORDER BY kod", bosSatir);
        public Tuple<bool, string, List<LookupItem>> GetMusteri(bool bosSatir) => Liste("SELECT kod AS Value, unvan AS Name FROM CARILER ORDER BY kod", bosSatir);

        /// <summary>The rows are matched to the machine code here, so the SQL holds no value.</summary>
        public MikroHizliSatisAyarDto GetERPSettings() {
            ErpKasaAyar a;
            try {
                var makineId = SecurityHelper.GetMachineCode();
                // Every row is fetched and compared in memory. A read error is reported and
                // logged, and the settings stay unchanged.
                a = client.Query<ErpKasaAyar>("SELECT * FROM HIZLI_SATIS_KASA_AYARLARI").FirstOrDefault(r => r.hska_makine_id == makineId);
            }
            catch (Exception ex) {
                Hata("Kasa ayarları alınamadı: " + ex.Message, ex);
                return null;
            }
            // No row for this machine returns null without any message, and nothing is changed or
            // saved.
            if (a == null) return null;
            var s = SettingsManager.AppSettings;
            // The ERP's numeric codes below are cast straight to the till's enums. A number with
            // no named member gives an unnamed enum value.
            s.KasaNo = a.hska_kasa_no;
            s.AnaKasaKodu = a.hska_ana_kasa_kodu;
            s.NakitKasaKodu = a.hska_kasa_kodu;
            s.PesinCariKodu = a.hska_perakende_cari_kodu;
            s.Depo = a.hska_depo_no;
            // Depo and DepoNo hold the same depot, as a number and as text.
            s.DepoNo = a.hska_depo_no.ToString();
            s.FiyatListeNo = a.hska_fiyat_liste_no;
            s.SatirBirlesirilsin = (SatirBirlestirmeTipleri)a.hska_ayni_urun_satir_birlestir;
            s.BilgiFisiYazdirmaSorgu = (OnayTip)a.hska_bilgi_fisi_basimi_sorulsun;
            s.CariKayitYapar = (OnayTip)a.hska_cari_kaydedebilir_mi;
            s.CariKodYapisi = a.hska_cari_kod_yapisi;
            s.YeniCariMuhKod = a.hska_yeni_cari_kart_muh_kodu;
            s.EvrakSonlandirmaTipi = (EvrakSonlandirmaTipleri)a.hska_evrak_sonlandirma_sekli;
            s.IadeIslemTipi = (IadeIslemTipleri)a.hska_iade_evrak_calisma_tipi;
            s.FisLimiti = (decimal)a.hska_fis_limit_tl;
            s.EvrakBaskiSayisi = a.hska_satis_evrak_baski_sayisi;
            s.ProjeKodu = a.hska_proje_kodu;
            s.SrmMerkezi = a.hska_sorumluluk_merkezi_kodu;
            s.EvrakSeri = a.hska_evrak_seri;
            s.EArsivSerisi = a.hska_earsiv_seri;
            s.SMuhEvrakSeri = a.hska_sonradan_muhasebelesen_evrak_seri;
            s.EArsivKasa = (EArsivKasa)a.hska_earsiv_kasa_mi;
            // A null column keeps the current setting instead of clearing it.
            s.FaturaEvrakSeri = a.hska_fatura_evrak_seri ?? s.FaturaEvrakSeri;
            s.IadeEvrakSeri = a.hska_iade_evrak_seri ?? s.IadeEvrakSeri;
            s.FaturaEvrakDizaynAdi = a.hska_fatura_evrak_dizayn_adi ?? s.FaturaEvrakDizaynAdi;
            // The changed settings are saved only after all fields are set, so a failed read above
            // never saves a half-set state.
            SettingsManager.Save();
            // The row is returned as the base DTO, so the extra series fields reach the caller
            // only through AppSettings.
            return a;
        }
    }
}
