/*
 * Till database (db.sdf) entities, one class per table named as the table; each property is a
 * column unless noted. Promotions and what they concern.
 */
using System;

namespace HizliSatis.Data.Entities {
    /// <summary>A promotion: while active, criterion products (or the whole basket) reaching KriterMiktar/KriterTutar earn Deger on the promoted products.</summary>
    public class PromosyonTanim {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklama { get; set; }
        public string GrupKodu { get; set; }
        public PromosyonTipleri PromosyonTipi { get; set; }
        public AltPromosyonTipleri AltPromosyonTipi { get; set; }
        public decimal Deger { get; set; }
        public decimal KriterMiktar { get; set; }
        public decimal KriterTutar { get; set; }
        public DateTime? BaslangicTarihi { get; set; }
        /// <summary>The last day it runs (no dates: always).</summary>
        public DateTime? BitisTarihi { get; set; }
        public bool OdemeTipiNakit { get; set; }
        public bool OdemeTipiKrediKarti { get; set; }
        public bool OdemeTipiYemekFisi { get; set; }
        public bool Pasif { get; set; }
    }

    /// <summary>A product whose quantity or amount counts towards a promotion.</summary>
    public class PromosyonKriterUrun {
        public int Id { get; set; }
        public string PromosyonKodu { get; set; }
        public string StokKodu { get; set; }
    }

    /// <summary>A product the promotion is given on, Miktar units per time it is earned.</summary>
    public class PromosyonUrun {
        public int Id { get; set; }
        public string PromosyonKodu { get; set; }
        public string StokKodu { get; set; }
        public decimal Miktar { get; set; }
    }

    /// <summary>A customer a promotion is limited to (a promotion without rows here is for everyone).</summary>
    public class PromosyonCari {
        public int Id { get; set; }
        public string PromosyonKodu { get; set; }
        public string CariKodu { get; set; }
    }
}
