/*
 * The function keys of the sales screen: one key per till function the sales screen handles,
 * each raising OnFunctionClick. The document-type switch (returns) sits in ucxStokBilgi, and the
 * pads' own key lists are edited by right-clicking each pad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HizliSatis.Controls.Events;
using HizliSatis.Core.Helper;

namespace HizliSatis.Controls {
    public class ucxFuncPad : ucxTusPad<FunctionKeyDto> {
        static readonly (Functions fonksiyon, string adi, string butonAdi, Keys kisaYol)[] Tanimlar = {
            (Functions.SATIR_SIL, "Satır Sil", "SatirSil", Keys.F2),
            (Functions.MUSTERI_SEC, "Müşteri Seç", "MusteriSec", Keys.F3),
            (Functions.SATICI_SEC, "Satıcı Seç", "SaticiSec", Keys.F4),
            (Functions.URUN_BUL, "Ürün Bul", "UrunBul", Keys.F6),
            (Functions.EVRAK_BEKLEMEYE_AL, "Beklemeye Al", "BeklemeyeAl", Keys.F7),
            (Functions.KASA_TAHSILAT, "Kasa Tahsilat", "KasaTahsilat", Keys.Control | Keys.T),
            (Functions.KASA_ODEME, "Kasa Ödeme", "KasaOdeme", Keys.Control | Keys.O),
            (Functions.YAZARKASA_PB_ISLEM_IPTAL, "Yazarkasa İşlem İptal", "YazarkasaIslemIptal", Keys.Control | Keys.Y),
            (Functions.EKRAN_DUZENI_DEGISTIR, "Ekran Düzeni", "EkranDuzeni", Keys.Control | Keys.E),
            (Functions.SENK_ZAMAN_SIFIRLAMA, "Senkron Sıfırla", "SenkZamanSifirla", Keys.Control | Keys.R),
            (Functions.ANA_MENU, "Ana Menü", "AnaMenu", Keys.Control | Keys.M)
        };

        /// <summary>The function keys; null until LoadButtons reads Layout/FonksiyonTuslari.json (or the defaults).</summary>
        public List<FunctionKeyDto> FunctionList { get => tuslar; set => tuslar = value; }

        public event EventHandler<FunctionClickEventArgs> OnFunctionClick;

        protected override string Dosya => "FonksiyonTuslari.json";

        protected override List<FunctionKeyDto> Varsayilan() =>
            Tanimlar.Select(t => new FunctionKeyDto { Fonksiyon = t.fonksiyon, Adi = t.adi, KisaYol = t.kisaYol }).ToList();

        /// <summary>Drops keys of functions no longer on the pad and appends the new ones.</summary>
        protected override void Tamamla(List<FunctionKeyDto> liste) {
            liste.RemoveAll(k => Tanimlar.All(t => t.fonksiyon != k.Fonksiyon));
            liste.AddRange(Varsayilan().Where(v => liste.All(k => k.Fonksiyon != v.Fonksiyon)));
        }

        protected override bool Gorunur(FunctionKeyDto tus) => tus.Gorunsun;

        protected override string ButonAdi(FunctionKeyDto tus) => "btn" + Tanimlar.First(t => t.fonksiyon == tus.Fonksiyon).butonAdi;

        protected override void Tikla(FunctionKeyDto tus) => OnFunctionClick?.Invoke(this, new FunctionClickEventArgs { FunctionKey = tus });
    }
}
