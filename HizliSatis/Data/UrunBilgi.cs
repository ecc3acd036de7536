/*
 * Results of the till's product lookups that are not tables: a product as sold by one barcode
 * (IDataService.GetUrun) and a product line for the scale (IDataService.GetTeraziVeri).
 */
using HizliSatis.Data.Entities;

namespace HizliSatis.Data {
    /// <summary>
    /// A product found by barcode, in the unit the barcode names, priced for the price list and
    /// currency asked for. Fiyat is in that currency; DovizFiyati is the price as stored, in
    /// UrunFiyat.DovizCinsi, and DovizKuru that currency's rate.
    /// </summary>
    public class UrunBilgi {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Barkod { get; set; }
        public string Birim { get; set; }
        public int BirimNo { get; set; }
        public decimal BirimKatsayi { get; set; }
        public decimal Fiyat { get; set; }
        public decimal DovizFiyati { get; set; }
        public decimal DovizKuru { get; set; }
        public decimal Kdv { get; set; }
        public int KdvDep { get; set; }
        public bool SatisiDursun { get; set; }
        public bool Pasif { get; set; }
        public bool TartilanUrun { get; set; }
        public bool KasadaFiyatBelirlenir { get; set; }
        public bool IskontoYapilamaz { get; set; }
        public DetayTakipSekilleri DetayTakipSekli { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
        public string IskontoKodu { get; set; }
        public string GekapKodu { get; set; }
        public string GekapKonusu { get; set; }
        /// <summary>The price row used (warehouse, currency); an empty row when the product has no price.</summary>
        public Fiyat UrunFiyat { get; set; }
    }

    /// <summary>A weighed product as sent to the scale: PLU number, barcode, name and unit price.</summary>
    public class TeraziVeri {
        public int PluNo { get; set; }
        public string Barkod { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Birim { get; set; }
        public decimal Fiyat { get; set; }
    }
}
