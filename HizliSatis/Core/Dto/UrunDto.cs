/*
 * A product as the till sells it (IDataService.GetUrun): stock card, barcode unit and the price
 * that applies.
 */
using HizliSatis.Core.Helper;

namespace HizliSatis.Core.Dto {
    public class UrunDto {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Barkod { get; set; }
        public string Birim { get; set; }
        public int BirimNo { get; set; }
        public decimal BirimKatsayi { get; set; } = 1;
        public decimal Fiyat { get; set; }
        public decimal Kdv { get; set; }
        public int KdvDep { get; set; }
        public decimal DovizFiyati { get; set; }
        public decimal DovizKuru { get; set; } = 1;
        public bool SatisiDursun { get; set; }
        public bool Pasif { get; set; }
        public bool TartilanUrun { get; set; }
        public bool KasadaFiyatBelirlenir { get; set; }
        public bool IskontoYapilamaz { get; set; }
        public string IskontoKodu { get; set; }
        public DetayTakipSekilleri DetayTakipSekli { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
        public string GekapKodu { get; set; }
        public string GekapKonusu { get; set; }
        public UrunFiyatDto UrunFiyat { get; set; } = new UrunFiyatDto();
    }

    /// <summary>Where the applied price comes from: its warehouse and currency.</summary>
    public class UrunFiyatDto {
        public int DepoNo { get; set; }
        public byte DovizCinsi { get; set; }
    }
}
