/*
 * The cashier's sign-in: name and password, checked against the cashiers synced into db.sdf, so
 * that it also works while the ERP is out of reach (LogonHelper.IsOffline). A till with no cashiers
 * yet fetches them from the ERP first. When the data service answers, the cashier is also signed in
 * there. The users' roles synced into db.sdf are loaded at sign-in (SettingsManager.UserRoles). In
 * lock mode the cashier is the one given in Result and only the password is asked.
 * Sign-in (OK) and exit (Cancel) set DialogResult and raise LoginButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Service;

namespace HizliSatis.UI.UserControls {
    public class ucLogin : XtraUserControl {
        public readonly ComboBox cmbKasiyer = Adim.Liste();
        public readonly TextBox txtSifre = Adim.Kutu(true);
        public readonly SimpleButton btnGiris = Adim.Buton("GİRİŞ", Adim.Mavi);
        public readonly SimpleButton btnCikis = Adim.Buton("ÇIKIŞ", Adim.Gri);
        readonly ucxPinpad pinpad = new ucxPinpad { Size = new Size(Adim.Genislik, 280), Margin = new Padding(0, 4, 0, 0) };
        readonly Label lblBaslik, lblMesaj = Adim.Mesaj();
        List<KasiyerDto> kasiyerler = new List<KasiyerDto>();

        /// <summary>Lock mode: set by frmLogin(true) before the control loads.</summary>
        public bool _lockMode;

        public event Action LoginButtonClick;
        public DialogResult DialogResult { get; private set; }
        public KasiyerDto Result { get; set; }

        public ucLogin() {
            var sutun = Adim.Sutun(this, "Kasiyer Girişi");
            lblBaslik = (Label)sutun.Controls[0];
            cmbKasiyer.DropDownStyle = ComboBoxStyle.DropDown;
            sutun.Controls.Add(Adim.Etiket("Kasiyer", null, null, 26));
            sutun.Controls.Add(cmbKasiyer);
            sutun.Controls.Add(Adim.Etiket("Şifre", null, null, 26));
            sutun.Controls.Add(txtSifre);
            sutun.Controls.Add(pinpad);
            sutun.Controls.Add(lblMesaj);
            sutun.Controls.Add(Adim.Satir(btnCikis, btnGiris));
            btnGiris.Click += (s, e) => Giris();
            btnCikis.Click += (s, e) => Bitir(DialogResult.Cancel);
            txtSifre.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Giris(); };
            pinpad.OnPinpadClick += Tus;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            var data = IocBuilder.Instance.Resolve<IDataService>();
            kasiyerler = data.GetKasiyerList();
            if (kasiyerler.Count == 0) {
                // A new till: bring the cashiers (and the rest of the ERP data) into db.sdf first.
                var sync = IocBuilder.Instance.Resolve<ISyncService>();
                if (sync.BaglantiKontrol()) {
                    sync.Start(false);
                    kasiyerler = data.GetKasiyerList();
                }
                if (kasiyerler.Count == 0) lblMesaj.Text = "Kasiyer listesi boş: ERP'ye bağlanılamadı.";
            }
            cmbKasiyer.Items.AddRange(kasiyerler.Select(k => k.Adi).ToArray());
            if (_lockMode) {
                lblBaslik.Text = "Kasa Kilitli";
                cmbKasiyer.Text = Result?.Adi;
                cmbKasiyer.Enabled = false;
            }
            else if (cmbKasiyer.Items.Count > 0) cmbKasiyer.SelectedIndex = 0;
        }

        /// <summary>The pad's keys go straight into the password (no SendKeys).</summary>
        void Tus(string key) {
            if (key == "{ENTER}") Giris();
            else if (key == "{BACKSPACE}") { if (txtSifre.Text.Length > 0) txtSifre.Text = txtSifre.Text.Remove(txtSifre.Text.Length - 1); }
            else if (key.StartsWith("{")) txtSifre.Text = "";
            else txtSifre.Text += key;
        }

        void Giris() {
            var adi = (_lockMode ? Result?.Adi : cmbKasiyer.Text)?.Trim();
            var kasiyer = kasiyerler.FirstOrDefault(k => string.Equals(k.Adi, adi, StringComparison.OrdinalIgnoreCase));
            if (kasiyer == null || kasiyer.Sifre != txtSifre.Text) {
                lblMesaj.Text = "Kasiyer adı veya şifre hatalı!";
                txtSifre.Text = "";
                return;
            }
            var sync = IocBuilder.Instance.Resolve<ISyncService>();
            LogonHelper.IsOffline = !sync.BaglantiKontrol();
            if (!LogonHelper.IsOffline) sync.Login(kasiyer.Adi, kasiyer.PasswordSalt);
            SettingsManager.ActiveUserId = kasiyer.No;
            SettingsManager.UserRoles = IocBuilder.Instance.Resolve<IDataService>().GetUserRoles();
            Result = kasiyer;
            lblMesaj.Text = "";
            txtSifre.Text = "";
            Bitir(DialogResult.OK);
        }

        void Bitir(DialogResult sonuc) {
            DialogResult = sonuc;
            LoginButtonClick?.Invoke();
        }
    }
}
