/*
 * The till's number entry dialog: price and quantity of a line (Fiyat), a supervisor password
 * checked against CheckValues (Sifre), or a new price in the product list (StokListFiyatGirisi),
 * with an on-screen number pad.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;

namespace HizliSatis.Controls {
    /// <summary>
    /// The caller sets ResultFiyat, ResultValue, KasadaFiyatBelirlenir and CheckValues before
    /// showing the dialog. OnLoad copies them into the boxes, and Tamam checks the input and writes
    /// it back.
    /// </summary>
    public class frmInput : XtraForm {
        /// <summary>
        /// Sifre builds only a password box, Fiyat builds price and quantity boxes, and
        /// StokListFiyatGirisi builds a price box only, where a zero price is refused.
        /// </summary>
        public enum FormTipi { Fiyat, Sifre, StokListFiyatGirisi }

        public class BirimFiyat {
            public decimal Fiyati { get; set; }
        }

        public Label lblCaption;
        readonly FormTipi tip;
        readonly TextBox txtFiyat, txtMiktar, txtSifre;
        /// <summary>
        /// This is the box the on-screen pad types into. It follows whichever box last got focus
        /// and starts as the first box created.
        /// </summary>
        TextBox aktif;
        /// <summary>
        /// This is the price captured on load, which FiyatDegisti compares against.
        /// </summary>
        decimal ilkFiyat;

        public frmInput(FormTipi formTipi) {
            tip = formTipi;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 520);
            Text = tip == FormTipi.Sifre ? "Şifre" : "Fiyat";
            lblCaption = new Label {
                AutoSize = false, Dock = DockStyle.Top, Height = 46, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(23, 107, 209),
                ForeColor = Color.White, Font = new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold),
                Text = tip == FormTipi.Sifre ? "ŞİFRE GİRİŞİ" : "FİYAT GİRİŞİ"
            };
            var alanlar = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            alanlar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            alanlar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TextBox Alan(string baslik, bool sifre = false) {
                var t = new TextBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 20f), UseSystemPasswordChar = sifre };
                t.Enter += (s, e) => aktif = t;
                alanlar.Controls.Add(new Label { Text = baslik, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(FontFamily.GenericSansSerif, 13f) });
                alanlar.Controls.Add(t);
                // Only the first box created becomes the default target, because later calls find
                // aktif already set.
                if (aktif == null) aktif = t;
                return t;
            }
            if (tip == FormTipi.Sifre) txtSifre = Alan("Şifre", true);
            else {
                txtFiyat = Alan("Fiyat");
                if (tip == FormTipi.Fiyat) txtMiktar = Alan("Miktar");
            }
            var pinpad = new ucxPinpad { Dock = DockStyle.Fill };
            pinpad.OnPinpadClick += key => {
                // The "*" key has no use here and is ignored.
                if (key == "*") return;
                // SendKeys types into whichever control has focus, so the target box is focused
                // before the key is sent.
                if (ActiveControl != aktif) aktif.Focus();
                SendKeys.Send(key);
            };
            var alt = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var iptal = new SimpleButton { Text = "İptal", DialogResult = DialogResult.Cancel, Size = new Size(120, 42), Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
            var tamam = new SimpleButton { Text = "Tamam", Size = new Size(120, 42), Font = iptal.Font };
            tamam.Click += (s, e) => Tamam();
            alt.Controls.Add(iptal);
            alt.Controls.Add(tamam);
            AcceptButton = tamam;
            CancelButton = iptal;
            Controls.Add(pinpad);
            Controls.Add(alt);
            Controls.Add(alanlar);
            // With the docking order, the caption is at the top, the entry boxes sit below it, the
            // buttons are at the bottom and the pad fills the space between.
            Controls.Add(lblCaption);
        }

        /// <summary>The quantity (Fiyat).</summary>
        public decimal ResultValue { get; set; } = 1;
        public decimal ResultFiyat { get; set; }
        /// <summary>False: the price can't be changed, only the quantity.</summary>
        public bool KasadaFiyatBelirlenir { get; set; } = true;
        /// <summary>True when the price entered differs from the one given.</summary>
        public bool FiyatDegisti => ResultFiyat != ilkFiyat;
        /// <summary>The unit price the dialog ended with.</summary>
        public BirimFiyat SelectedBirim => new BirimFiyat { Fiyati = ResultFiyat };
        /// <summary>The passwords accepted (Sifre).</summary>
        public List<string> CheckValues { get; set; }
        /// <summary>Asked with the new ResultFiyat/ResultValue before closing; false keeps the dialog open.</summary>
        public event Func<bool> IndirimKontrol;

        /// <summary>
        /// The caller's properties are read here and not in the constructor, so they must be set
        /// before the dialog is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            ilkFiyat = ResultFiyat;
            if (txtFiyat != null) {
                // The "0.##" format drops trailing zeros: 12.50 is shown as "12.5" and 3 as "3".
                txtFiyat.Text = ResultFiyat.ToString("0.##");
                txtFiyat.ReadOnly = !KasadaFiyatBelirlenir;
            }
            if (txtMiktar != null) txtMiktar.Text = ResultValue.ToString("0.###");
            // In Fiyat mode with a fixed price, the pad and the first focus go to the quantity box
            // instead.
            if (txtFiyat != null && txtFiyat.ReadOnly) aktif = txtMiktar;
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            aktif.Focus();
            // Selecting all the text lets the first key typed replace the old value.
            aktif.SelectAll();
        }

        static bool Sayi(TextBox t, out decimal d) {
            d = t.Text.ToDecimal();
            // The result depends on IsNumeric alone, with blank text always refused. d holds
            // whatever ToDecimal returned, even when the method returns false.
            return !string.IsNullOrWhiteSpace(t.Text) && t.Text.IsNumeric();
        }

        void Tamam() {
            if (tip == FormTipi.Sifre) {
                // The password must exactly equal one of the accepted values. With CheckValues
                // unset, every entry is refused.
                if (CheckValues != null && CheckValues.Contains(txtSifre.Text)) DialogResult = DialogResult.OK;
                else Hata(txtSifre, "Şifre hatalı !");
                return;
            }
            // Negative prices are always refused. A zero price passes in Fiyat mode but is refused
            // in StokListFiyatGirisi.
            if (!Sayi(txtFiyat, out var fiyat) || fiyat < 0 || (tip == FormTipi.StokListFiyatGirisi && fiyat == 0)) {
                Hata(txtFiyat, "Geçerli bir fiyat giriniz !");
                return;
            }
            // Without a quantity box, the quantity stays what the caller gave.
            var miktar = ResultValue;
            if (txtMiktar != null && (!Sayi(txtMiktar, out miktar) || miktar <= 0)) {
                Hata(txtMiktar, "Geçerli bir miktar giriniz !");
                return;
            }
            decimal eskiFiyat = ResultFiyat, eskiMiktar = ResultValue;
            ResultFiyat = fiyat;
            // The new values are stored before IndirimKontrol is raised, so its handler can read
            // them through ResultFiyat and ResultValue.
            ResultValue = miktar;
            // If several handlers are attached, only the last one's return value counts. A false
            // answer restores the old values: a price changed from 10 to 8 goes back to 10, and
            // the dialog stays open.
            if (IndirimKontrol != null && !IndirimKontrol()) {
                ResultFiyat = eskiFiyat;
                ResultValue = eskiMiktar;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        void Hata(TextBox t, string mesaj) {
            frmMesajDialog.ShowError("Uyarı", mesaj);
            // Focus returns to the box in error, with its text selected, for re-entry.
            t.Focus();
            t.SelectAll();
        }
    }
}
