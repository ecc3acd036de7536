/*
 * The second setup step: lists the databases of the data service at AppSettings.ApiUrl, and registers
 * the chosen one as this till's company after signing in to it as SRV with the given password (both
 * are saved with KayitYapildi). Back raises PreviousButtonClick, a successful registration
 * LoginButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Controls;
using HizliSatis.Core.Helper;
using HizliSatis.Service;

namespace HizliSatis.UI.UserControls {
    public class ucRegister : XtraUserControl {
        public readonly ListBox lstVeritabani = new ListBox { Font = new Font(FontFamily.GenericSansSerif, 15f), Size = new Size(Adim.Genislik, 190), IntegralHeight = false };
        public readonly TextBox txtSrvSifre = Adim.Kutu(true);
        public readonly SimpleButton btnGeri = Adim.Buton("GERİ", Adim.Gri);
        public readonly SimpleButton btnKaydet = Adim.Buton("KAYDET", Adim.Mavi);
        readonly Label lblSunucu = Adim.Etiket("", null, Adim.Gri, 26), lblMesaj = Adim.Mesaj();

        public event EventHandler PreviousButtonClick;
        public event EventHandler LoginButtonClick;

        /// <summary>The registered database.</summary>
        public string Result { get; private set; }

        public ucRegister() {
            var sutun = Adim.Sutun(this, "Veritabanı Kaydı");
            sutun.Controls.Add(lblSunucu);
            sutun.Controls.Add(Adim.Etiket("Veritabanı", null, null, 26));
            sutun.Controls.Add(lstVeritabani);
            sutun.Controls.Add(Adim.Etiket("SRV kullanıcısının şifresi", null, null, 26));
            sutun.Controls.Add(txtSrvSifre);
            sutun.Controls.Add(lblMesaj);
            sutun.Controls.Add(Adim.Satir(btnGeri, btnKaydet));
            btnGeri.Click += (s, e) => PreviousButtonClick?.Invoke(this, EventArgs.Empty);
            btnKaydet.Click += (s, e) => Kaydet();
            txtSrvSifre.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Kaydet(); };
        }

        /// <summary>Fills the list from the data service; the count of databases, 0 (after telling
        /// the user) when it has none or does not answer.</summary>
        public int GetDbList() {
            var ayar = SettingsManager.AppSettings;
            lstVeritabani.Items.Clear();
            lblMesaj.Text = "";
            try {
                foreach (var db in new ApiClient().GetDbList() ?? new List<string>()) lstVeritabani.Items.Add(db);
            }
            catch (Exception ex) {
                frmMesajDialog.ShowError("Uyarı", "Veri servisine bağlanılamadı.", ex.Message);
                return 0;
            }
            if (lstVeritabani.Items.Count == 0) {
                frmMesajDialog.ShowError("Uyarı", "Veri serviste kayıtlı veritabanı yok.");
                return 0;
            }
            lstVeritabani.SelectedIndex = Math.Max(0, lstVeritabani.Items.IndexOf(ayar.FirmaKodu ?? ""));
            lblSunucu.Text = ayar.ApiUrl;
            txtSrvSifre.Text = ayar.SrvSifre ?? "";
            return lstVeritabani.Items.Count;
        }

        void Kaydet() {
            var db = lstVeritabani.SelectedItem as string;
            if (db == null) { lblMesaj.Text = "Lütfen bir veritabanı seçiniz."; return; }
            var giris = new ApiClient().Login("SRV", txtSrvSifre.Text, false);
            if (!giris.Item1) { lblMesaj.Text = giris.Item2; return; }
            var ayar = SettingsManager.AppSettings;
            ayar.FirmaKodu = db;
            ayar.SrvSifre = txtSrvSifre.Text;
            ayar.KayitYapildi = true;
            SettingsManager.Save();
            Result = db;
            lblMesaj.Text = "";
            LoginButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
