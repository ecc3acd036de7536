/*
 * The records the print layouts bind to: a sales document (PrintLayout/*.frm) and a shelf label
 * (PrintLayout/*.etk).
 */
using System;
using System.Collections.Generic;
using HizliSatis.Data.Entities;

namespace HizliSatis.Core.Dto {
    /// <summary>Document kinds as a printed document's EvrakTip byte holds them.</summary>
    public enum EvrakTipi {
        /// <summary>
        /// Numbered differently from EvrakTipleri, where IADE is 2: a return is 3 here, so a value
        /// of one enum must not be cast to the other.
        /// </summary>
        Fis = 0,
        Kapali_Fatura = 1,
        Acik_Fatura = 2,
        Iade = 3
    }

    public class PrintingDocument {
        public int No { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Holds an EvrakTipi value as a byte; 3 means a return, and a byte above 3 casts to an
        /// EvrakTipi value that names no member.
        /// </summary>
        public byte EvrakTip { get; set; }
        public Firma Firma { get; set; }
        public Cari Musteri { get; set; }
        public Adres Adres { get; set; }
        public Kullanici Kullanici { get; set; }
        public Satici Satici { get; set; }
        public decimal AraToplam { get; set; }
        public decimal Indirim { get; set; }
        public decimal Masraf { get; set; }
        public decimal Vergi { get; set; }
        public decimal GenelToplam { get; set; }
        public decimal Tahsilat { get; set; }
        public decimal ParaUstu { get; set; }
        /// <summary>
        /// The three lists start empty rather than null, so a document built with an object
        /// initialiser that sets no lines, payments or VAT rows still has empty lists to bind.
        /// </summary>
        public List<DocumentHareket> Hareketler { get; set; } = new List<DocumentHareket>();
        public List<DocumentOdeme> Odeme { get; set; } = new List<DocumentOdeme>();
        public List<KdvMatrah> KdvDetaylari { get; set; } = new List<KdvMatrah>();
    }

    /// <summary>
    /// Tutar, KdvTutari and GenelToplam are stored values, not computed from Miktar and Fiyat here,
    /// so whoever fills a line must set each one.
    /// </summary>
    public class DocumentHareket {
        public string Barkod { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Birim { get; set; }
        public decimal Miktar { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Tutar { get; set; }
        public decimal KdvOrani { get; set; }
        public decimal KdvTutari { get; set; }
        public decimal GenelToplam { get; set; }
    }

    /// <summary>
    /// A payment carries a local Tutar beside DovizTutari and DovizKuru; nothing here keeps the
    /// three consistent, so the code that fills the record sets all of them.
    /// </summary>
    public class DocumentOdeme {
        public OdemeEvrakTipi Tip { get; set; }
        public OdemeTipi OdemeTipi { get; set; }
        public DateTime Tarih { get; set; }
        public string HesapKodu { get; set; }
        public string KarsiHesapKodu { get; set; }
        public decimal Tutar { get; set; }
        public string DovizCinsi { get; set; }
        public decimal DovizKuru { get; set; }
        public decimal DovizTutari { get; set; }
        public int YazarkasaPosBankaId { get; set; }
    }

    /// <summary>The VAT base and amount of one rate.</summary>
    public class KdvMatrah {
        public decimal Oran { get; set; }
        public decimal Matrah { get; set; }
        public decimal Tutar { get; set; }
    }

    /// <summary>
    /// Prices and units sit in three numbered slots (Fiyat1 to Fiyat3, Birim1 to Birim3) as
    /// separate properties rather than a list, so a layout refers to each by its fixed name.
    /// </summary>
    public class EtiketDocument {
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Barkodu { get; set; }
        public string DovizCinsi { get; set; }
        public decimal Fiyat1 { get; set; }
        public decimal Fiyat2 { get; set; }
        public decimal Fiyat3 { get; set; }
        public string Birim1Adi { get; set; }
        public string Birim2Adi { get; set; }
        public string Birim3Adi { get; set; }
        public decimal Birim1Katsayi { get; set; }
        public decimal Birim2Katsayi { get; set; }
        public decimal Birim3Katsayi { get; set; }
        public decimal Birim1Agirlik { get; set; }
        public decimal Birim2Agirlik { get; set; }
        public decimal Birim3Agirlik { get; set; }
        public decimal VergiOrani { get; set; }
        public string Mensei { get; set; }
        public bool YerliUretim { get; set; }
        /// <summary>Shelf life in days.</summary>
        public int Skt { get; set; }
    }
}
