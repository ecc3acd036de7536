/*
 * Rows of the search lists and drop-downs, the quick-access key layouts (Layout/*.json) and the
 * product-transfer wizard rows.
 */
using System.Drawing;

namespace HizliSatis.Core.Dto {
    /// <summary>A drop-down entry; Value holds a string or a boxed int.</summary>
    public class LookUpDto {
        public string DisplayText { get; set; }
        public object Value { get; set; }
    }

    public class StokListItemDto {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public string Barkodu { get; set; }
        public string Birim { get; set; }
        public int BirimNo { get; set; }
        public decimal Fiyat { get; set; }
        public string DovizCinsi { get; set; }
        public int? DepoNo { get; set; }
    }

    public class PaketItemDto {
        public string Kodu { get; set; }
        public string PaketIsmi { get; set; }
    }

    public class SaticiListItemDto {
        public int Id { get; set; }
        public string Adi { get; set; }
    }

    /// <summary>A quick-access product key (Layout/QuickAccessMenu.json).</summary>
    public class PluKeyDto {
        /// <summary>A Guid string naming the key.</summary>
        public string Key { get; set; }
        public int DepartmentId { get; set; }
        public string DisplayName { get; set; }
        public string Barcode { get; set; }
        /// <summary>The product image as a base64 string.</summary>
        public string Image { get; set; }
        public bool Photo { get; set; }
        public decimal Price { get; set; }
        public bool Weighable { get; set; }
        public string BackColor { get; set; }
        public bool IsNamedColor { get; set; }
        public string FontColor { get; set; }
        public bool IsNamedColor2 { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; } = 12;
        public FontStyle FontSyle { get; set; }
        /// <summary>The shortcut: a Keys name with its modifiers.</summary>
        public string KeyCode { get; set; }
        public bool Ctrl { get; set; }
        public bool Alt { get; set; }
        public bool Shift { get; set; }
    }

    /// <summary>A quick-access department (Layout/QuickAccessDepartments.json).</summary>
    public class PluDepartmentKeyDto {
        public int Id { get; set; }
        /// <summary>"btnDep" and the id.</summary>
        public string Key { get; set; }
        public string DisplayName { get; set; }
        public string FontColor { get; set; }
        public bool IsNamedColor { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; } = 12;
        public FontStyle FontSyle { get; set; }
        public bool Ctrl { get; set; }
        public bool Alt { get; set; }
        public bool Shift { get; set; }
    }

    /// <summary>A product with its group codes in the product-transfer wizard.</summary>
    public class UrunAktarimStokDto {
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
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
}
