/*
 * Till database (db.sdf) entities, one class per table named as the table or its [Table]; each
 * property is a column unless noted. Products, prices, taxes, currencies, lookups.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace HizliSatis.Data.Entities {
    /// <summary>A product card. Birim1 is the base unit; Birim2/3 are larger units of Birim2/3Katsayi base units.</summary>
    public class Stok {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Birim1Adi { get; set; }
        public string Birim2Adi { get; set; }
        public string Birim3Adi { get; set; }
        public decimal Birim2Katsayi { get; set; }
        public decimal Birim3Katsayi { get; set; }
        public decimal Birim1Agirlik { get; set; }
        public decimal Birim2Agirlik { get; set; }
        public decimal Birim3Agirlik { get; set; }
        /// <summary>The tax department (Vergi.DepartmanNo) the product is sold under.</summary>
        public int KdvDep { get; set; }
        public bool SatisiDursun { get; set; }
        public bool Pasif { get; set; }
        public bool TartilanUrun { get; set; }
        public bool KasadaFiyatBelirlenir { get; set; }
        public bool IskontoYapilamaz { get; set; }
        public DetayTakipSekilleri DetayTakipSekli { get; set; }
        public string IskontoKodu { get; set; }
        public string GekapKodu { get; set; }
        public string GekapKonusu { get; set; }
        public string Mensei { get; set; }
        public int Skt { get; set; }
        public bool YerliUretim { get; set; }
        public string AnaGrupKodu { get; set; }
        public string AltGrupKodu { get; set; }
        public string AnaSaglayiciKodu { get; set; }
        public string UreticiKodu { get; set; }
        public string ReyonKodu { get; set; }
        public string AmbalajKodu { get; set; }
        public string MarkaKodu { get; set; }
        public string MuhasebeGrupKodu { get; set; }
        public string SektorKodu { get; set; }
        public string UrunSorumlusuKodu { get; set; }
        public string KaliteKontrolKodu { get; set; }
        public string ModelKodu { get; set; }
        public string SezonKodu { get; set; }
        public string AnaHammaddeKodu { get; set; }
        public string KategoriKodu { get; set; }
    }

    /// <summary>A barcode of a product in one of its units (BirimNo 1..3), optionally bound to a lot.</summary>
    public class Barkod {
        public int Id { get; set; }
        public int StokId { get; set; }
        public string Barkodu { get; set; }
        public int BirimNo { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
    }

    /// <summary>A sale price of a product unit in a price list, warehouse (0 = any) and currency.</summary>
    public class Fiyat {
        public int Id { get; set; }
        public int StokId { get; set; }
        public int FiyatListeNo { get; set; }
        public int DepoNo { get; set; }
        public int BirimNo { get; set; }
        public byte DovizCinsi { get; set; }
        public decimal Fiyati { get; set; }
    }

    /// <summary>A lot of a lot-tracked product.</summary>
    public class PartiLot {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }
    }

    /// <summary>A serial number of a serial-tracked product; Satildi is set when a document sells it.</summary>
    public class StokSeriNo {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string SeriNo { get; set; }
        public bool Satildi { get; set; }
    }

    /// <summary>A product grouping code; Tip 0..14 is the grouping (main group, sub group, ..., category).</summary>
    public class StokGrupTanitim {
        public int Id { get; set; }
        public int Tip { get; set; }
        public string Kod { get; set; }
        public string Isim { get; set; }
    }

    /// <summary>A tax rate with the fiscal register department (DepartmanNo) and register VAT slot (No) it is sent as.</summary>
    public class Vergi {
        public int Id { get; set; }
        public byte No { get; set; }
        public int? DepartmanNo { get; set; }
        public string Adi { get; set; }
        public decimal Oran { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Limit { get; set; }
    }

    /// <summary>The rate of a currency (DovizCinsi 0 is the local currency) on a date.</summary>
    public class DovizKur {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public byte DovizCinsi { get; set; }
        public decimal Kur { get; set; }
    }

    /// <summary>A scale/price barcode layout: codes starting with Flag carry KodUzunluk product digits, then IcerikUzunluk digits of content.</summary>
    public class BarkodParametre {
        public int Id { get; set; }
        public string Flag { get; set; }
        public int KodUzunluk { get; set; }
        public int IcerikUzunluk { get; set; }
        public decimal Bolen { get; set; }
        public decimal Carpan { get; set; }
        public BarkodIcerik Icerik { get; set; }
    }

    /// <summary>A discount matrix row for a product discount code, customer discount code and payment plan.</summary>
    public class IskontoTanim {
        public int Id { get; set; }
        public string StokIskontoKodu { get; set; }
        public string CariIskontoKodu { get; set; }
        public int OdemePlanNo { get; set; }
        public decimal Oran1 { get; set; }
        public decimal Oran2 { get; set; }
        public decimal Oran3 { get; set; }
    }

    /// <summary>A package (a set of products sold together).</summary>
    [Table("Paket")]
    public class PaketTanim {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string PaketIsmi { get; set; }
    }
}
