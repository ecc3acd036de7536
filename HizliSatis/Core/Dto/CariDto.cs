/*
 * Customers: the customer card, its balance and the buyer of an e-archive document.
 */
namespace HizliSatis.Core.Dto {
    public class CariDto {
        public string Kodu { get; set; }
        public string CariUnvani { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string VergiNo { get; set; }
        public int Id { get; set; }
        public int AdresNo { get; set; }
        /// <summary>The customer's currencies; 255 means none.</summary>
        public byte DovizCinsi { get; set; }
        public byte DovizCinsi1 { get; set; } = 255;
        public byte DovizCinsi2 { get; set; } = 255;
        public bool PerakendeCari { get; set; }
        public bool EFaturaAktif { get; set; }
        public string IskontoKodu { get; set; }
        public int OdemePlanNo { get; set; }
    }

    public class CariBakiyeDto {
        public decimal Bakiye { get; set; }
    }

    /// <summary>The buyer named on an e-archive document.</summary>
    public class EArsivMusteriDto {
        public string Vkn { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
    }
}
