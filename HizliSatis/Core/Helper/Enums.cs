/*
 * The program's enums. A member spelled several ways in the callers is one value with alias
 * names (for example Yok = YOK); GetEnumItemDisplayText shows the [Description] text.
 */
using System.ComponentModel;

namespace HizliSatis.Core.Helper {
    public enum YazarkasaTipleri {
        [Description("Yazarkasa Yok")] YOK = 0,
        /// <summary>
        /// Aliases share the value 0 with YOK and carry no Description, so GetEnumItemDisplayText
        /// skips them and returns YOK's text: YazarkasaTipleri.Yok shows "Yazarkasa Yok". ToString
        /// on an aliased value may print any of its names, so compare values, not names.
        /// </summary>
        Yok = YOK,
        YOK_YAZARKASA_YOK_PROGRAM = YOK,
        [Description("Ingenico")] Ingenico = 1,
        [Description("Hugin")] Hugin = 2,
        [Description("Hugin HX10plus NSR")] Hugin_HX10plus_NSR = 3,
        [Description("Hugin SK1100")] Hugin_SK1100 = 4,
        [Description("Profilo")] Profilo = 5,
        [Description("Vera")] Vera = 6,
        [Description("Verifone")] Verifone = 7
    }

    public enum TeraziModelleri {
        [Description("Terazi Yok")] YOK = 0,
        Yok = YOK,
        Terazisiz = YOK,
        [Description("Seri Port Terazi")] Standart = 1
    }

    public enum EArsivKasa {
        [Description("Hayır")] HAYIR = 0,
        /// <summary>
        /// Hayır and Olsun are aliases of HAYIR and VAR, so whichever spelling a caller uses, the
        /// stored value is still 0 or 1.
        /// </summary>
        Hayır = HAYIR,
        [Description("Evet")] VAR = 1,
        Olsun = VAR
    }

    public enum OnayTip {
        [Description("Hayır")] Hayır = 0,
        [Description("Evet")] Evet = 1
    }

    /// <summary>(AuthorityTypes)0 is Evet: a missing authority value allows.</summary>
    public enum AuthorityTypes {
        /// <summary>
        /// Because Evet is 0, a new AuthorityDto allows every right; AuthorityDto.Yetkisiz
        /// therefore sets each AuthorityTypes property to Hayir explicitly.
        /// </summary>
        [Description("Evet")] Evet = 0,
        [Description("Hayır")] Hayir = 1,
        YetkiYok = Hayir,
        [Description("Her Zaman Sor")] Her_Zaman_Sor = 2
    }

    public enum SatirBirlestirmeTipleri {
        [Description("Serili Kayıt")] SeriliKayit = 0,
        [Description("Satır Birleştirilsin")] Satir_Birlestirilsin = 1
    }

    public enum EvrakSonlandirmaTipleri {
        [Description("Kaydet")] Kaydet = 0,
        [Description("Kaydet ve Yazdır")] Kaydet_Yazdir = 1
    }

    public enum IadeIslemTipleri {
        [Description("Serbest")] Serbest = 0,
        [Description("Kontrollü")] Kontrollü = 1
    }

    public enum DisplayTipleri {
        [Description("Yok")] Yok = 0,
        [Description("Müşteri Göstergesi")] Lcd = 1,
        [Description("Müşteri Ekranı")] MusteriEkrani = 2
    }

    /// <summary>The default document type of a new receipt (AppSettings.EvrakTip).</summary>
    public enum EvrakTip {
        [Description("Fiş")] FİŞ = 0,
        [Description("Fatura")] FATURA = 1
    }

    /// <summary>
    /// FİŞ and FATURA have EvrakTip's values 0 and 1, so an EvrakTip casts to the same-named member
    /// here; IADE is 2, unlike EvrakTipi.Iade (3) in PrintingDocument.
    /// </summary>
    public enum EvrakTipleri {
        [Description("Fiş")] FİŞ = 0,
        [Description("Fatura")] FATURA = 1,
        [Description("İade")] IADE = 2
    }

    /// <summary>
    /// Inside this namespace the name Version means this enum, so code here must spell out
    /// System.Version.
    /// </summary>
    public enum Version {
        [Description("Standart")] Standart = 0,
        [Description("Plus")] Plus = 1
    }

    /// <summary>
    /// Explicit numbers, so reordering the members keeps each payment type's value.
    /// </summary>
    public enum PaymentTypes {
        [Description("Nakit")] NAKIT = 0,
        [Description("Kredi Kartı")] BANKA_KREDI_KARTI = 1,
        [Description("Açık Hesap")] ACIK_HESAP = 2,
        [Description("Yemek Kartı")] YEMEK_KARTI = 3
    }

    /// <summary>The till functions whose use is checked against the user's role.</summary>
    public enum Functions {
        /// <summary>
        /// No explicit values: members number from 0 in declaration order (SATIR_SIL 0 through
        /// SATIR_SEC 21), so inserting one renumbers every later member and changes the meaning of
        /// any stored number.
        /// </summary>
        [Description("Satır Sil")] SATIR_SIL,
        [Description("Belge İptal")] IPTAL,
        [Description("Satır Düzelt")] SATIR_DUZELT,
        [Description("Ürün Bul")] URUN_BUL,
        [Description("Raporlar")] RAPORLAR,
        [Description("Kasa Hareketi Ekle")] KASA_HAREKET_EKLE,
        [Description("Kasa Hareketleri Raporu")] KASA_HAREKETLERI_RAPORU,
        [Description("Kapat / Düzelt")] KAPAT_DUZELT,
        [Description("Kasa Ödeme")] KASA_ODEME,
        [Description("Kasa Tahsilat")] KASA_TAHSILAT,
        [Description("Yazarkasa İşlem İptal")] YAZARKASA_PB_ISLEM_IPTAL,
        [Description("Ödeme Tipi Düzenle")] KASA_ODEME_TIPI_DUZENLE,
        [Description("Ana Listeyi Düzenle")] ANA_LISTEYI_DUZENLE,
        [Description("Hızlı Tuş Düzenle")] HIZLI_TUS_DUZENLE,
        [Description("Ekran Düzenini Değiştir")] EKRAN_DUZENI_DEGISTIR,
        [Description("Senkronizasyon Zamanı Sıfırla")] SENK_ZAMAN_SIFIRLAMA,
        [Description("İade Yap")] IADE_YAP,
        [Description("Kasa Tabletim Özellikleri")] KASA_TABLETIM_OZELLIKLERI,
        [Description("Evrak Beklemeye Al")] EVRAK_BEKLEMEYE_AL,
        [Description("Ana Menü")] ANA_MENU,
        [Description("Müşteri Seç")] MUSTERI_SEC,
        [Description("Satıcı Seç")] SATICI_SEC
    }

    /// <summary>The data kinds the sync service imports; each has its own last sync date (SyncHelper).</summary>
    public enum SyncTypes {
        /// <summary>
        /// Values follow declaration order, 0 for Stok to 9 for Paket. Json.NET writes the
        /// dictionary keys in sync.json as member names, so renaming a member loses its date and
        /// that kind is synced in full next time.
        /// </summary>
        [Description("Stok")] Stok,
        [Description("Barkod")] Barkod,
        [Description("Fiyat")] Fiyat,
        [Description("Vergi")] Vergi,
        [Description("Cari")] Cari,
        [Description("Kasiyer")] Kasiyer,
        [Description("Döviz Kuru")] DovizKur,
        [Description("Promosyon")] Promosyon,
        [Description("Seri No, Parti Lot")] SeriNoLot,
        [Description("Paket")] Paket
    }
}
