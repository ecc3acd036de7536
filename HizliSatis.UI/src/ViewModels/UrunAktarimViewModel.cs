/*
 * Carries data for choosing products to transfer and has no logic; both DTO lists stay null until
 * a caller assigns them.
 */
using System.Collections.Generic;

namespace HizliSatis.UI.ViewModels
{
    public class UrunAktarimViewModel
    {
        public string Isim { get; set; }
        public int Tip { get; set; }
        public string Kod { get; set; }

        public string Aciklama { get; set; }
        public List<Core.Dto.UrunAktarimStokDto> Urunler { get; set; }
        public List<Core.Dto.UrunAktarimStokDto> SecilenUrunler { get; set; }

    }
}
