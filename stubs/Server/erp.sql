-- Stand-in ERP database (SQLite), made by StubServer when its database file is missing. Tables named
-- by the program's SQL keep those names (FIRMALAR, HIZLI_SATIS_KASA_AYARLARI); the rest have plain names.
CREATE TABLE IF NOT EXISTS SERVER_BILGI (surum TEXT);
INSERT INTO SERVER_BILGI VALUES ('1.0');

-- Data service: databases, users (ERP users and till cashiers), company, card types, documents.
CREATE TABLE VERITABANLARI (ad TEXT PRIMARY KEY, aciklama TEXT);
CREATE TABLE KULLANICILAR (no INTEGER PRIMARY KEY, adi TEXT NOT NULL UNIQUE, uzun_adi TEXT, sifre TEXT NOT NULL,
    srv_yetkilisi INTEGER NOT NULL DEFAULT 0, kasiyer INTEGER NOT NULL DEFAULT 0, pasif INTEGER NOT NULL DEFAULT 0,
    degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE FIRMALAR (fir_unvan TEXT, fir_unvan2 TEXT, fir_FVergiNo TEXT, fir_vergi_dairesi TEXT, fir_cadde TEXT, fir_ilce TEXT,
    fir_il TEXT, fir_tel TEXT, fir_efatura INTEGER DEFAULT 0, fir_earsiv INTEGER DEFAULT 0);
CREATE TABLE KART_TIPLERI (kart_tipi TEXT PRIMARY KEY, tablo TEXT NOT NULL);
CREATE TABLE HIZLI_SATIS_KASA_AYARLARI (
    hska_makine_id TEXT NOT NULL PRIMARY KEY, hska_kasa_no INTEGER NOT NULL,
    hska_ana_kasa_kodu TEXT, hska_kasa_kodu TEXT, hska_perakende_cari_kodu TEXT, hska_depo_no INTEGER,
    hska_fiyat_liste_no INTEGER, hska_cari_kod_yapisi TEXT, hska_yeni_cari_kart_muh_kodu TEXT,
    hska_proje_kodu TEXT, hska_sorumluluk_merkezi_kodu TEXT, hska_evrak_seri TEXT, hska_earsiv_seri TEXT,
    hska_sonradan_muhasebelesen_evrak_seri TEXT, hska_fatura_evrak_seri TEXT, hska_iade_evrak_seri TEXT,
    hska_fatura_evrak_dizayn_adi TEXT, hska_satis_evrak_baski_sayisi INTEGER, hska_fis_limit_tl REAL,
    hska_ayni_urun_satir_birlestir INTEGER, hska_bilgi_fisi_basimi_sorulsun INTEGER,
    hska_cari_kaydedebilir_mi INTEGER, hska_evrak_sonlandirma_sekli INTEGER,
    hska_iade_evrak_calisma_tipi INTEGER, hska_earsiv_kasa_mi INTEGER,
    hska_degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE EVRAKLAR (no INTEGER PRIMARY KEY, kayit_tarihi DATETIME DEFAULT (datetime('now','localtime')), belge_no TEXT,
    cari_kodu TEXT, tutar REAL, odenen REAL, icerik TEXT);

-- Till roles: each role's rights (AuthorityDto as JSON: the discount limit MaksIskontoOrani in percent and one
-- AuthorityTypes value per right, a right left out is Evet) and each user's role (KULLANICILAR.no).
CREATE TABLE ROLLER (no INTEGER PRIMARY KEY, adi TEXT NOT NULL, yetkiler TEXT NOT NULL DEFAULT '{}');
CREATE TABLE KULLANICI_ROLLERI (kullanici_no INTEGER PRIMARY KEY, rol_no INTEGER NOT NULL);
INSERT INTO ROLLER VALUES (1, 'Yönetici', '{"MaksIskontoOrani":100}'),
    (2, 'Kasiyer', '{"MaksIskontoOrani":10,"YazarkasaIslemIptalEdebilir":"Her_Zaman_Sor","KasaOdemeYapabilir":"Hayir",
    "FiyatDegisikligiYapabilir":"Hayir","SenkronSifirlayabilir":"Hayir",
    "OdemeTipiTanimlayabilir":"Hayir","FonksiyonListesiDuzenleyebilir":"Hayir","YeniUrunTanimiYapabilir":"Hayir"}');
INSERT INTO KULLANICI_ROLLERI VALUES (1, 1), (2, 2);

-- Products: stock cards, units, barcodes, price lists and prices, taxes, depots.
CREATE TABLE VERGILER (no INTEGER PRIMARY KEY, adi TEXT, oran REAL, departman_no INTEGER);
CREATE TABLE DEPOLAR (no INTEGER PRIMARY KEY, adi TEXT);
CREATE TABLE STOKLAR (kod TEXT PRIMARY KEY, adi TEXT NOT NULL, kisa_adi TEXT, grup_kodu TEXT, vergi_no INTEGER,
    tartilan INTEGER DEFAULT 0, kasada_fiyat_belirlenir INTEGER DEFAULT 0, iskonto_yapilamaz INTEGER DEFAULT 0,
    satisi_dursun INTEGER DEFAULT 0, pasif INTEGER DEFAULT 0, detay_takip INTEGER DEFAULT 0, degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE STOK_BIRIMLERI (stok_kodu TEXT NOT NULL, birim_no INTEGER NOT NULL, birim_adi TEXT, katsayi REAL DEFAULT 1,
    PRIMARY KEY (stok_kodu, birim_no));
CREATE TABLE BARKODLAR (barkod TEXT PRIMARY KEY, stok_kodu TEXT NOT NULL, birim_no INTEGER DEFAULT 1,
    degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE FIYAT_LISTELERI (no INTEGER PRIMARY KEY, adi TEXT);
CREATE TABLE FIYATLAR (stok_kodu TEXT NOT NULL, liste_no INTEGER NOT NULL, depo_no INTEGER NOT NULL DEFAULT 0,
    birim_no INTEGER NOT NULL DEFAULT 1, fiyat REAL NOT NULL, doviz_cinsi INTEGER DEFAULT 0,
    degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')), PRIMARY KEY (stok_kodu, liste_no, depo_no, birim_no));

-- Customers, their addresses and account movements (fn_CariHesapBakiye sums borc - alacak).
CREATE TABLE CARILER (kod TEXT PRIMARY KEY, unvan TEXT NOT NULL, unvan2 TEXT, vergi_no TEXT, vergi_dairesi TEXT,
    doviz_cinsi INTEGER DEFAULT 0, perakende INTEGER DEFAULT 0, efatura INTEGER DEFAULT 0, iskonto_kodu TEXT,
    odeme_plan_no INTEGER DEFAULT 0, muh_kodu TEXT, fiyat_liste_no INTEGER DEFAULT 0, doviz_cinsi1 INTEGER DEFAULT 255,
    doviz_cinsi2 INTEGER DEFAULT 255, degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE CARI_ADRESLERI (cari_kodu TEXT NOT NULL, adres_no INTEGER NOT NULL, cadde TEXT, ilce TEXT, il TEXT,
    telefon TEXT, PRIMARY KEY (cari_kodu, adres_no));
CREATE TABLE CARI_HAREKETLERI (no INTEGER PRIMARY KEY, cari_kodu TEXT NOT NULL, tarih DATETIME DEFAULT (datetime('now','localtime')),
    evrak_no INTEGER, aciklama TEXT, borc REAL DEFAULT 0, alacak REAL DEFAULT 0);

-- Sellers, cash and bank accounts, cost centres, projects, exchange rates.
CREATE TABLE SATICILAR (kod TEXT PRIMARY KEY, adi TEXT, soyadi TEXT, pasif INTEGER DEFAULT 0);
CREATE TABLE STOK_GRUPLARI (tip INTEGER, kod TEXT, isim TEXT, PRIMARY KEY (tip, kod));
CREATE TABLE KASALAR (kod TEXT PRIMARY KEY, adi TEXT, doviz_cinsi INTEGER DEFAULT 0);
CREATE TABLE BANKALAR (kod TEXT PRIMARY KEY, adi TEXT, doviz_cinsi INTEGER DEFAULT 0);
CREATE TABLE SORUMLULUK_MERKEZLERI (kod TEXT PRIMARY KEY, adi TEXT);
CREATE TABLE PROJELER (kod TEXT PRIMARY KEY, adi TEXT);
CREATE TABLE DOVIZ_KURLARI (doviz_cinsi INTEGER NOT NULL, adi TEXT, tarih DATE NOT NULL, kur REAL,
    PRIMARY KEY (doviz_cinsi, tarih));

-- Promotions (read by the sync service and served by the web API).
CREATE TABLE PROMOSYONLAR (kod TEXT PRIMARY KEY, aciklama TEXT, baslangic_tarihi DATETIME, bitis_tarihi DATETIME,
    promosyon_tipi INTEGER, alt_promosyon_tipi INTEGER, deger REAL, odeme_tipi_nakit INTEGER DEFAULT 1,
    odeme_tipi_kredi_karti INTEGER DEFAULT 1, odeme_tipi_yemek_fisi INTEGER DEFAULT 0,
    degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE PROMOSYON_URUNLERI (promosyon_kodu TEXT NOT NULL, stok_kodu TEXT NOT NULL, miktar REAL DEFAULT 1,
    PRIMARY KEY (promosyon_kodu, stok_kodu));

-- Serial numbers and lots (STOKLAR.detay_takip 1: serial no, 2: lot), weight/price barcode parameters (icerik 0: quantity,
-- 1: price, 2: amount), packages and their products.
CREATE TABLE STOK_SERI_NOLARI (stok_kodu TEXT NOT NULL, seri_no TEXT NOT NULL,
    degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')), PRIMARY KEY (stok_kodu, seri_no));
CREATE TABLE PARTI_LOTLARI (stok_kodu TEXT NOT NULL, parti_kodu TEXT NOT NULL, lot_no INTEGER NOT NULL DEFAULT 0,
    son_kullanma_tarihi DATE, degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')),
    PRIMARY KEY (stok_kodu, parti_kodu, lot_no));
CREATE TABLE BARKOD_PARAMETRELERI (flag TEXT PRIMARY KEY, kod_uzunluk INTEGER, icerik_uzunluk INTEGER, bolen REAL DEFAULT 1,
    carpan REAL DEFAULT 1, icerik INTEGER DEFAULT 0);
CREATE TABLE PAKETLER (kod TEXT PRIMARY KEY, adi TEXT, degisiklik_tarihi DATETIME DEFAULT (datetime('now','localtime')));

-- Web API: application info, surveys and answers, customer parameters, product images.
CREATE TABLE UYGULAMA_BILGISI (guncel_surum TEXT);
CREATE TABLE ANKETLER (no INTEGER PRIMARY KEY, surum TEXT NOT NULL, baslik TEXT);
CREATE TABLE ANKET_SORULARI (anket_no INTEGER NOT NULL, sira INTEGER NOT NULL, soru TEXT, secenekler TEXT,
    PRIMARY KEY (anket_no, sira));
CREATE TABLE ANKET_CEVAPLARI (makine_id TEXT NOT NULL, surum TEXT NOT NULL, durum INTEGER,
    tarih DATETIME DEFAULT (datetime('now','localtime')), icerik TEXT, PRIMARY KEY (makine_id, surum));
CREATE TABLE MUSTERI_PARAMETRELERI (makine_id TEXT PRIMARY KEY, firma_kodu TEXT, vergi_no TEXT, kayit_tarihi DATETIME,
    icerik TEXT);
CREATE TABLE URUN_RESIMLERI (barkod TEXT PRIMARY KEY, resim TEXT);

-- Sample data: one company, the SRV user, a cashier, a seller, a few products, customers, promotions.
INSERT INTO VERITABANLARI VALUES ('ORNEK_FIRMA', 'Örnek Firma');
INSERT INTO KART_TIPLERI VALUES ('672', 'HIZLI_SATIS_KASA_AYARLARI');
INSERT INTO FIRMALAR VALUES ('Örnek Ticaret', 'Ltd. Şti.', '1234567890', 'Merkez', 'Atatürk Bulvarı 10', 'Çankaya', 'Ankara',
    '03120000001', 0, 0);
INSERT INTO KULLANICILAR (no, adi, uzun_adi, sifre, srv_yetkilisi, kasiyer) VALUES
    (1, 'SRV', 'Sistem Yöneticisi', 'srv', 1, 0),
    (2, 'KASIYER1', 'Ayşe Yılmaz', '1234', 0, 1);
INSERT INTO SATICILAR VALUES ('S01', 'Mehmet', 'Demir', 0);
INSERT INTO KASALAR VALUES ('K01', 'Ana Kasa', 0), ('K02', 'Nakit Kasa', 0);
INSERT INTO BANKALAR VALUES ('B01', 'POS Bankası', 0);
INSERT INTO SORUMLULUK_MERKEZLERI VALUES ('SM01', 'Mağaza');
INSERT INTO PROJELER VALUES ('P01', 'Perakende');
INSERT INTO DEPOLAR VALUES (1, 'Merkez Depo'), (2, 'Şube Depo');
INSERT INTO DOVIZ_KURLARI VALUES (0, 'TL', date('now'), 1), (1, 'USD', date('now'), 32.5), (2, 'EUR', date('now'), 35.1);
INSERT INTO VERGILER VALUES (1, 'KDV %0', 0, 1), (2, 'KDV %1', 1, 2), (3, 'KDV %10', 10, 3), (4, 'KDV %20', 20, 4);
INSERT INTO FIYAT_LISTELERI VALUES (1, 'Perakende Satış');
INSERT INTO STOK_GRUPLARI VALUES (0, 'GIDA', 'Gıda'), (0, 'MANAV', 'Manav'), (0, 'TEMIZLIK', 'Temizlik');
INSERT INTO STOKLAR (kod, adi, kisa_adi, grup_kodu, vergi_no, tartilan) VALUES
    ('STK001', 'Süt 1 L', 'Süt', 'GIDA', 2, 0),
    ('STK002', 'Ekmek 250 g', 'Ekmek', 'GIDA', 2, 0),
    ('STK003', 'Domates', 'Domates', 'MANAV', 2, 1),
    ('STK004', 'Deterjan 3 kg', 'Deterjan', 'TEMIZLIK', 4, 0);
INSERT INTO STOK_BIRIMLERI VALUES ('STK001', 1, 'ADET', 1), ('STK001', 2, 'KOLI', 12), ('STK002', 1, 'ADET', 1),
    ('STK003', 1, 'KG', 1), ('STK004', 1, 'ADET', 1);
INSERT INTO BARKODLAR (barkod, stok_kodu, birim_no) VALUES ('8690000000011', 'STK001', 1), ('8690000000012', 'STK001', 2),
    ('8690000000028', 'STK002', 1), ('2700003', 'STK003', 1), ('8690000000042', 'STK004', 1);
INSERT INTO FIYATLAR (stok_kodu, liste_no, depo_no, birim_no, fiyat) VALUES ('STK001', 1, 0, 1, 32.5),
    ('STK001', 1, 0, 2, 370), ('STK002', 1, 0, 1, 10), ('STK003', 1, 0, 1, 45.9), ('STK004', 1, 0, 1, 289.9);
INSERT INTO CARILER (kod, unvan, unvan2, vergi_no, vergi_dairesi, perakende) VALUES
    ('PESIN', 'Peşin Satış', '', '11111111111', '', 1),
    ('C001', 'Kaya Gıda', 'Ltd. Şti.', '9876543210', 'Merkez', 0);
INSERT INTO CARI_ADRESLERI VALUES ('C001', 1, 'Atatürk Cad. 1', 'Merkez', 'Ankara', '03120000000'),
    ('C001', 2, 'Depo Sok. 5', 'Sincan', 'Ankara', '');
INSERT INTO CARI_HAREKETLERI (cari_kodu, evrak_no, aciklama, borc, alacak) VALUES ('C001', NULL, 'Devir', 1250, 0),
    ('C001', NULL, 'Tahsilat', 0, 250);
INSERT INTO PROMOSYONLAR (kod, aciklama, baslangic_tarihi, bitis_tarihi, promosyon_tipi, alt_promosyon_tipi, deger)
    VALUES ('P001', 'Sütte %10 indirim', '2024-01-01', '2099-12-31', 1, 3, 10);
INSERT INTO PROMOSYON_URUNLERI VALUES ('P001', 'STK001', 1);
-- A serial-number product, a lot product, the weight barcode parameter, a customer with its own price list and a second
-- currency, a package.
INSERT INTO STOKLAR (kod, adi, kisa_adi, grup_kodu, vergi_no, detay_takip) VALUES
    ('STK006', 'Kulaklık Bluetooth', 'Kulaklık', NULL, 4, 1), ('STK007', 'Yoğurt 1 kg', 'Yoğurt', 'GIDA', 2, 2);
INSERT INTO STOK_BIRIMLERI VALUES ('STK006', 1, 'ADET', 1), ('STK007', 1, 'ADET', 1);
INSERT INTO BARKODLAR (barkod, stok_kodu, birim_no) VALUES ('8690000000066', 'STK006', 1), ('8690000000073', 'STK007', 1);
INSERT INTO FIYATLAR (stok_kodu, liste_no, depo_no, birim_no, fiyat) VALUES ('STK006', 1, 0, 1, 750), ('STK007', 1, 0, 1, 85),
    ('STK001', 2, 0, 1, 30), ('STK002', 2, 0, 1, 9);
INSERT INTO STOK_SERI_NOLARI (stok_kodu, seri_no) VALUES ('STK006', 'SN1001'), ('STK006', 'SN1002'), ('STK006', 'SN1003');
INSERT INTO PARTI_LOTLARI (stok_kodu, parti_kodu, lot_no, son_kullanma_tarihi) VALUES
    ('STK007', 'P24A', 1, date('now', '+10 days')), ('STK007', 'P24B', 2, date('now', '+20 days'));
INSERT INTO BARKOD_PARAMETRELERI VALUES ('27', 7, 5, 1000, 1, 0);
INSERT INTO FIYAT_LISTELERI VALUES (2, 'Toptan Satış');
INSERT INTO CARILER (kod, unvan, unvan2, vergi_no, vergi_dairesi, fiyat_liste_no, doviz_cinsi1) VALUES
    ('C002', 'Deniz Otel', 'A.Ş.', '5555555555', 'Kordon', 2, 1);
INSERT INTO PAKETLER (kod, adi) VALUES ('PKT001', 'Kahvaltı Paketi'), ('PKT002', 'Çay Paketi');
INSERT INTO UYGULAMA_BILGISI VALUES ('1.0.0.0');
INSERT INTO ANKETLER VALUES (1, '0.9.0.0', 'Memnuniyet anketi');
INSERT INTO ANKET_SORULARI VALUES (1, 1, 'Programdan memnun musunuz?', 'Evet;Kısmen;Hayır');
INSERT INTO URUN_RESIMLERI VALUES ('8690000000011',
    'iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGPQ6w4HAAH7ARF0JhTpAAAAAElFTkSuQmCC');
