/*
 * The last setup step: loads this till's row of HIZLI_SATIS_KASA_AYARLARI from the ERP into the
 * settings and shows them. A till the ERP has no row for yet gets its cash accounts, depot and cash
 * customer chosen here from the ERP's lists; the row itself is then written by frmLogin's load after
 * the restart (card 672), which also marks the setup complete. Finish saves and raises
 * FinishSetupButtonClick with DialogResult OK; Cancel raises it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;

namespace HizliSatis.UI.UserControls {
    public class ucWelcomePage : XtraUserControl {
        public readonly ComboBox cmbAnaKasa = Adim.Liste(), cmbNakitKasa = Adim.Liste(), cmbDepo = Adim.Liste(), cmbPesinCari = Adim.Liste();
        public readonly SimpleButton btnVazgec = Adim.Buton("VAZGEÇ", Adim.Gri);
        public readonly SimpleButton btnTamamla = Adim.Buton("TAMAMLA", Adim.Mavi);
        readonly Label lblFirma = Adim.Etiket(""), lblKasaNo = Adim.Etiket(""), lblBilgi = Adim.Etiket("", null, Adim.Gri, 52), lblMesaj = Adim.Mesaj();
        string firma;
        /// <summary>True when the ERP already holds this till's settings row.</summary>
        bool erpAyari;

        public event EventHandler FinishSetupButtonClick;
        public DialogResult DialogResult { get; private set; }

        /// <summary>The registered database (company), as ucRegister gave it.</summary>
        public string Result {
            get => firma;
            set { firma = value; Goster(); }
        }

        public ucWelcomePage() {
            var sutun = Adim.Sutun(this, "Hoş Geldiniz");
            sutun.Controls.AddRange(new Control[] { lblFirma, lblKasaNo, lblBilgi });
            foreach (var (baslik, liste) in new[] { ("Ana kasa", cmbAnaKasa), ("Nakit kasa", cmbNakitKasa), ("Depo", cmbDepo), ("Peşin satış müşterisi", cmbPesinCari) }) {
                sutun.Controls.Add(Adim.Etiket(baslik, null, null, 24));
                sutun.Controls.Add(liste);
            }
            sutun.Controls.Add(lblMesaj);
            sutun.Controls.Add(Adim.Satir(btnVazgec, btnTamamla));
            btnTamamla.Click += (s, e) => Bitir();
            btnVazgec.Click += (s, e) => { DialogResult = DialogResult.Cancel; FinishSetupButtonClick?.Invoke(this, EventArgs.Empty); };
        }

        /// <summary>Loads the till's ERP settings and the lists to choose from.</summary>
        public void GetSettingsFromApi() {
            var sync = IocBuilder.Instance.Resolve<ISyncService>();
            var ayar = SettingsManager.AppSettings;
            erpAyari = sync.GetERPSettings() != null;
            var kasalar = sync.GetKasaList(false);
            var hata = Doldur(cmbAnaKasa, kasalar, ayar.AnaKasaKodu)
                ?? Doldur(cmbNakitKasa, kasalar, ayar.NakitKasaKodu)
                ?? Doldur(cmbDepo, sync.GetDepoList(false), ayar.DepoNo)
                ?? Doldur(cmbPesinCari, sync.GetMusteri(false), ayar.PesinCariKodu);
            foreach (var c in new[] { cmbAnaKasa, cmbNakitKasa, cmbDepo, cmbPesinCari }) c.Enabled = !erpAyari;
            lblBilgi.Text = erpAyari ? "Bu kasanın ayarları ERP'den alındı." : "Bu kasa ERP'de tanımlı değil: kasa, depo ve peşin satış müşterisini seçiniz.";
            lblMesaj.Text = hata == null ? "" : "ERP listeleri alınamadı: " + hata;
            Goster();
        }

        /// <summary>Fills a list and selects the item with the given code; the error, if any.</summary>
        static string Doldur(ComboBox liste, Tuple<bool, string, List<LookupItem>> sonuc, string secili) {
            liste.Items.Clear();
            liste.DisplayMember = nameof(LookupItem.DisplayName);
            liste.Items.AddRange((sonuc?.Item3 ?? new List<LookupItem>()).ToArray());
            liste.SelectedItem = sonuc?.Item3?.FirstOrDefault(i => i.Value == secili);
            return sonuc == null || sonuc.Item1 ? null : sonuc.Item2;
        }

        static string Kod(ComboBox liste) => (liste.SelectedItem as LookupItem)?.Value;

        void Goster() {
            lblFirma.Text = "Firma: " + (firma ?? SettingsManager.AppSettings.FirmaKodu);
            lblKasaNo.Text = "Kasa No: " + SettingsManager.AppSettings.KasaNo;
        }

        void Bitir() {
            var ayar = SettingsManager.AppSettings;
            if (!erpAyari) {
                if (new[] { cmbAnaKasa, cmbNakitKasa, cmbDepo, cmbPesinCari }.Any(c => Kod(c) == null)) {
                    lblMesaj.Text = "Lütfen kasaları, depoyu ve peşin satış müşterisini seçiniz.";
                    return;
                }
                ayar.AnaKasaKodu = Kod(cmbAnaKasa);
                ayar.NakitKasaKodu = Kod(cmbNakitKasa);
                ayar.DepoNo = Kod(cmbDepo);
                ayar.Depo = int.Parse(ayar.DepoNo);
                ayar.PesinCariKodu = Kod(cmbPesinCari);
            }
            ayar.KayitYapildi = true;
            ayar.KurulumTamamlandi = erpAyari;
            SettingsManager.Save();
            DialogResult = DialogResult.OK;
            FinishSetupButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
