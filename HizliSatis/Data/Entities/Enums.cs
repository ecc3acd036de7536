/*
 * Enumerations stored in the till database's entity columns (as their integer values).
 */
namespace HizliSatis.Data.Entities {
    public enum OdemeTipi { Nakit = 0, Kredi_Kartı = 1, Acik_Hesap = 2, Yemek_Karti = 3 }

    public enum OdemeEvrakTipi { Odeme = 0, Tahsilat = 1, Tediye = 2 }

    /// <summary>How a product is tracked in detail: by serial number, by lot, or not at all.</summary>
    public enum DetayTakipSekilleri { Yok = 0, SeriNo = 1, Lot = 2, LotYZ = 3 }

    /// <summary>What the digits after the product code of a scale/price barcode hold.</summary>
    public enum BarkodIcerik { MIKTAR = 0, FIYAT = 1, TUTAR = 2 }

    /// <summary>TUTAR: the basket amount is the criterion; ADET: the quantity of criterion products.</summary>
    public enum PromosyonTipleri { TUTAR = 0, ADET = 1 }

    public enum AltPromosyonTipleri {
        TUTAR = 0,
        TUTAR_UZERINDEN_YUZDE = 1,
        BIRIM_FIYAT = 2,
        BIRIM_FIYAT_UZERINDEN_YUZDE = 3,
        AYNI_UCRETLI_ADET_BASINA = 4,
        SONRAKI_ALISVERIS = 5
    }
}
