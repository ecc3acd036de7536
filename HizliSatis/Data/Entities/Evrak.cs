/*
 * Till database (db.sdf) entities, one class per table named as the table; each property is a
 * column unless noted. Documents: headers, lines, line promotions, payments, cancellations, slips.
 */
using System;

namespace HizliSatis.Data.Entities {
    /// <summary>A saved till document (receipt, invoice or return). EvrakTip is the document type's value; Aktarildi is set once sent to the ERP.</summary>
    public class Evrak {
        public int Id { get; set; }
        public byte EvrakTip { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        public int MusteriId { get; set; }
        public int AdresNo { get; set; }
        public int KullaniciId { get; set; }
        public int SaticiId { get; set; }
        public int DovizCinsi { get; set; }
        public decimal AraToplam { get; set; }
        public decimal Indirim { get; set; }
        public decimal Vergi { get; set; }
        public decimal GenelToplam { get; set; }
        public decimal Tahsilat { get; set; }
        public decimal ParaUstu { get; set; }
        public decimal Masraf { get; set; }
        public string Aciklama { get; set; }
        public string ETTN { get; set; }
        public string EArsivSeri { get; set; }
        public int EArsivSira { get; set; }
        public string EArsivVkn { get; set; }
        public string EArsivAdi { get; set; }
        public string EArsivSoyadi { get; set; }
        public bool Aktarildi { get; set; }
    }

    /// <summary>A line of a document. Tutar is Fiyat x Miktar with VAT; the three discounts come off it.</summary>
    public class Hareket {
        public int Id { get; set; }
        public int EvrakId { get; set; }
        public int SatirNo { get; set; }
        public int StokId { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Barkod { get; set; }
        public string Birim { get; set; }
        public int BirimNo { get; set; }
        public decimal BirimKatsayi { get; set; }
        public decimal Miktar { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Tutar { get; set; }
        public decimal KdvOrani { get; set; }
        public int KdvDep { get; set; }
        public decimal IndirimTutari1 { get; set; }
        public decimal IndirimTutari2 { get; set; }
        public decimal IndirimTutari3 { get; set; }
        public byte DovizCinsi { get; set; }
        public decimal DovizFiyati { get; set; }
        public decimal DovizKur { get; set; }
        public string SeriNolar { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
        public int DepoNo { get; set; }
        public int FiyatListeNo { get; set; }
        public int ReferansId { get; set; }
        public bool PaketUrun { get; set; }
        public string GekapKodu { get; set; }
        public string GekapKonusu { get; set; }
        public DateTime Tarih { get; set; }
    }

    /// <summary>A promotion applied to a line: in a basket it rides on the line, once saved it is stored with its document and line.</summary>
    public class HareketPromosyon {
        public int Id { get; set; }
        public int EvrakId { get; set; }
        public int HareketId { get; set; }
        public string PromosyonKodu { get; set; }
        public decimal UygulananAdet { get; set; }
        public decimal IndirimTutari { get; set; }
        public bool OdemeTipineBagliPromosyon { get; set; }
        /// <summary>The definition (not stored, filled by the promotion service).</summary>
        public PromosyonTanim Promosyon { get; set; }
    }

    /// <summary>A payment of a document.</summary>
    public class Odeme {
        public int Id { get; set; }
        public int EvrakId { get; set; }
        public OdemeTipi OdemeTipi { get; set; }
        public OdemeEvrakTipi Tip { get; set; }
        public string HesapKodu { get; set; }
        public string KarsiHesapKodu { get; set; }
        public DateTime Tarih { get; set; }
        public decimal Tutar { get; set; }
        public byte DovizCinsi { get; set; }
        public decimal DovizKuru { get; set; }
        public decimal DovizTutari { get; set; }
        public int YazarkasaPosBankaId { get; set; }
    }

    /// <summary>A cancelled line (Tip 0) or a line of a document cancelled on exit (Tip 1).</summary>
    public class IptalHareket {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public int Tip { get; set; }
        public string Kullanici { get; set; }
        public string MusteriUnvani { get; set; }
        public string StokAdi { get; set; }
        public string Barkodu { get; set; }
        public string Birim { get; set; }
        public decimal Miktar { get; set; }
    }

    /// <summary>An exchange slip printed for a document.</summary>
    public class DegisimFisi {
        public int Id { get; set; }
        public int EvrakId { get; set; }
        public string Barkod { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime SonGecerlilikTarihi { get; set; }
    }

    /// <summary>A cash receipt (EvrakTip 0) or cash payment (1) with a customer.</summary>
    public class KasaTahsilatTediye {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        public string CariKod { get; set; }
        public decimal Tutar { get; set; }
        public byte EvrakTip { get; set; }
        public byte OdemeTip { get; set; }
        public string Aciklama { get; set; }
        public bool Aktarildi { get; set; }
    }
}
