/*
 * The payment keys of the sales screen (cash, card, open account, meal card, ...): a key raises
 * OnPaymentClick with its PaymentKeyDto (by default cash on the till's cash account, card on the first
 * synced bank). The key editor offers the cash/bank accounts and the
 * register's payment types through the Kasalar, Bankalar and YazarKasaOdemeTipleri callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HizliSatis.Controls.Events;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service;

namespace HizliSatis.Controls {
    public class ucxOdemePad : ucxTusPad<PaymentKeyDto> {
        /// <summary>The payment keys; null until LoadButtons reads Layout/OdemeTuslari.json (or the defaults).</summary>
        public List<PaymentKeyDto> Payments { get => tuslar; set => tuslar = value; }
        public Func<IEnumerable<Kasa>> Kasalar { get; set; }
        public Func<IEnumerable<Banka>> Bankalar { get; set; }
        public Func<List<YazarkasaOdemeTipiDto>> YazarKasaOdemeTipleri { get; set; }

        public event EventHandler<PaymentClickEventArgs> OnPaymentClick;

        protected override string Dosya => "OdemeTuslari.json";

        protected override List<PaymentKeyDto> Varsayilan() => new List<PaymentKeyDto> {
            new PaymentKeyDto { Adi = "Nakit", OdemeTipi = PaymentTypes.NAKIT, HesapKodu = SettingsManager.AppSettings.NakitKasaKodu, KisaYol = Keys.F10 },
            new PaymentKeyDto { Adi = "Kredi Kartı", OdemeTipi = PaymentTypes.BANKA_KREDI_KARTI, HesapKodu = IocBuilder.Instance.Resolve<IDataService>().GetBankaList().FirstOrDefault()?.Kodu, KisaYol = Keys.F11 },
            new PaymentKeyDto { Adi = "Açık Hesap", OdemeTipi = PaymentTypes.ACIK_HESAP, KisaYol = Keys.F12 },
            new PaymentKeyDto { Adi = "Yemek Kartı", OdemeTipi = PaymentTypes.YEMEK_KARTI, KisaYol = Keys.Control | Keys.F12 }
        };

        protected override int Sutun(int tusSayisi) => Math.Min(tusSayisi, 6);

        protected override Func<object> YeniTus => () => new PaymentKeyDto { Adi = "Yeni Ödeme", OdemeTipi = PaymentTypes.NAKIT };

        protected override void Tikla(PaymentKeyDto tus) => OnPaymentClick?.Invoke(this, new PaymentClickEventArgs { PaymentKey = tus });

        protected override void DuzenlemeOncesi() {
            HesapKoduConverter.Kodlar = tip =>
                tip == PaymentTypes.NAKIT ? (Kasalar?.Invoke() ?? Enumerable.Empty<Kasa>()).Select(k => k.Kodu)
                : tip == PaymentTypes.BANKA_KREDI_KARTI ? (Bankalar?.Invoke() ?? Enumerable.Empty<Banka>()).Select(b => b.Kodu)
                : Enumerable.Empty<string>();
            YazarkasaOdemeConverter.Tipler = YazarKasaOdemeTipleri?.Invoke();
        }
    }
}
