/*
 * Edits a quick-access product key: the product (searched in the till's product list), its caption,
 * font, colours, picture (fetched through GetImageData), weighing flag and keyboard shortcut. The
 * key is written only on OK; Sil removes it through PluSil and closes with Abort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI.Helper {
    public class frmPluKey : XtraForm {
        /// <summary>
        /// Typing in this box refilters the product list through Listele on every change.
        /// </summary>
        readonly TextBox txtAra = new TextBox { Dock = DockStyle.Top };
        readonly ListBox lstUrun = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly TextBox txtAd = new TextBox { Width = 260 }, txtKisayol = new TextBox { Width = 120, ReadOnly = true };
        readonly Button btnFont = new Button { Width = 260, Height = 34 }, btnArka = new Button { Text = "Arka Renk", Width = 126, Height = 34 },
            btnYazi = new Button { Text = "Yazı Rengi", Width = 126, Height = 34 }, btnSil = FormAraclari.Buton("Sil");
        readonly CheckBox chkResim = new CheckBox { Text = "Resim göster", AutoSize = true }, chkTartili = new CheckBox { Text = "Tartılı ürün", AutoSize = true },
            chkCtrl = new CheckBox { Text = "Ctrl", AutoSize = true }, chkAlt = new CheckBox { Text = "Alt", AutoSize = true }, chkShift = new CheckBox { Text = "Shift", AutoSize = true };
        readonly PictureBox picResim = new PictureBox { Width = 120, Height = 90, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        /// <summary>
        /// Never null, because the ProductList setter turns a null value into an empty list.
        /// </summary>
        List<StokListItemDto> urunler = new List<StokListItemDto>();
        Font font;
        /// <summary>
        /// These starting colours are passed to RenkOku in Doldur together with the key's stored
        /// colours.
        /// </summary>
        Color arka = Color.FromArgb(23, 107, 209), yazi = Color.White;
        /// <summary>
        /// Holds the picture as a base64 string, taken from Plu.Image or from GetImageData; null or
        /// empty means no picture.
        /// </summary>
        string resim;

        public frmPluKey() {
            FormAraclari.Hazirla(this, "Hızlı Tuş", 760, 500);
            lstUrun.Format += (s, e) => e.Value = e.ListItem is StokListItemDto u ? u.Barkodu + "  " + u.StokAdi : "";
            lstUrun.FormattingEnabled = true;
            // Picking a product copies its name into the caption only while the caption is
            // unmodified, so a name the user typed or a stored DisplayName survives later picks.
            lstUrun.SelectedIndexChanged += (s, e) => { if (SelectedPlu != null && !txtAd.Modified) txtAd.Text = SelectedPlu.StokAdi; };
            txtAra.TextChanged += (s, e) => Listele();
            btnFont.Click += (s, e) => {
                using (var d = new FontDialog { Font = font }) if (d.ShowDialog(this) == DialogResult.OK) { font = d.Font; Yenile(); }
            };
            btnArka.Click += (s, e) => { arka = RenkSec(arka); Yenile(); };
            btnYazi.Click += (s, e) => { yazi = RenkSec(yazi); Yenile(); };
            // Captures one key with its modifiers; for example, Ctrl+F5 leaves "F5" in the box
            // with only Ctrl ticked.
            txtKisayol.KeyDown += (s, e) => {
                e.SuppressKeyPress = true;
                // A press of Ctrl, Alt or Shift alone is skipped, so holding a modifier does not
                // clear the key already captured.
                if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey) return;
                txtKisayol.Text = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete ? "" : e.KeyCode.ToString();
                chkCtrl.Checked = e.Control; chkAlt.Checked = e.Alt; chkShift.Checked = e.Shift;
            };
            btnSil.Click += (s, e) => {
                // The form closes with Abort only when the PluSil handler returns true, which lets
                // the caller tell a removal apart from OK or Cancel. With no handler, the null
                // result never equals true, so the form stays open.
                if (XtraMessageBox.Show("Hızlı tuş silinsin mi?", "Onay", MessageBoxButtons.YesNo) == DialogResult.Yes && PluSil?.Invoke() == true)
                    DialogResult = DialogResult.Abort;
            };

            var sol = new Panel { Dock = DockStyle.Left, Width = 360, Padding = new Padding(8) };
            sol.Controls.Add(lstUrun);
            sol.Controls.Add(txtAra);
            // WinForms docks the control added last first, so this label sits above the search box
            // and the Fill list takes the rest of the panel.
            sol.Controls.Add(new Label { Dock = DockStyle.Top, Height = 24, Text = "Ürün ara:" });
            var sag = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            var renkler = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            renkler.Controls.AddRange(new Control[] { btnArka, btnYazi });
            var tuslar = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            tuslar.Controls.AddRange(new Control[] { txtKisayol, chkCtrl, chkAlt, chkShift });
            var resimSatiri = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            resimSatiri.Controls.AddRange(new Control[] { picResim, FormAraclari.Buton("Resim Getir", tiklama: (s, e) => ResimGetir()) });
            sag.Controls.AddRange(new Control[] { new Label { Text = "Tuş adı", AutoSize = true }, txtAd, btnFont, renkler, chkResim, resimSatiri, chkTartili,
                new Label { Text = "Kısayol (tuşa basın)", AutoSize = true }, tuslar });
            var tamam = FormAraclari.Buton("Tamam", tiklama: (s, e) => Tamam());
            Controls.Add(sag);
            Controls.Add(sol);
            // The button row is added last, so it docks before the two panels and they share the
            // space left by it.
            Controls.Add(FormAraclari.ButonSatiri(btnSil, tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            // Doldur runs on Load, so Plu, ProductList and the PluSil handler must be set before
            // the form is shown.
            Load += (s, e) => Doldur();
        }

        public PluKeyDto Plu { get; set; }

        /// <summary>The products a key can be given (one per barcode).</summary>
        public List<StokListItemDto> ProductList { get => urunler; set { urunler = value ?? new List<StokListItemDto>(); Listele(); } }

        /// <summary>The product picked in the list.</summary>
        public StokListItemDto SelectedPlu => lstUrun.SelectedItem as StokListItemDto;

        /// <summary>Gives the picture (base64) for the key's product; "" when there is none.</summary>
        public event Func<string> GetImageData;
        /// <summary>Removes the key being edited; true when removed. Without a handler there is no Sil button.</summary>
        public event Func<bool> PluSil;

        void Listele() {
            var f = txtAra.Text.Trim();
            var secili = SelectedPlu;
            // The filter matches barcode, code and name joined together, ignoring case; typing
            // "elma" finds "ELMA KG". At most 1000 matches are listed.
            lstUrun.DataSource = urunler.Where(u => f == "" || ((u.Barkodu ?? "") + " " + u.StokKodu + " " + u.StokAdi).IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0).Take(1000).ToList();
            // Rebinding drops the selection, so the earlier pick is restored if it is still among
            // the filtered items.
            if (secili != null && lstUrun.Items.Contains(secili)) lstUrun.SelectedItem = secili;
        }

        void Doldur() {
            // A missing key gets a fresh PluKeyDto, so Tamam always has an object to write into.
            var p = Plu ?? (Plu = new PluKeyDto());
            txtAd.Text = p.DisplayName;
            // With no stored font name, the form's own font family is used. A size of 0 or less
            // becomes 12 points.
            font = string.IsNullOrWhiteSpace(p.FontName) ? new Font(Font.FontFamily, p.FontSize > 0 ? p.FontSize : 12f) : new Font(p.FontName, p.FontSize > 0 ? p.FontSize : 12f, p.FontSyle);
            arka = FormAraclari.RenkOku(p.BackColor, arka);
            yazi = FormAraclari.RenkOku(p.FontColor, yazi);
            resim = p.Image;
            chkResim.Checked = p.Photo;
            chkTartili.Checked = p.Weighable;
            txtKisayol.Text = p.KeyCode;
            chkCtrl.Checked = p.Ctrl; chkAlt.Checked = p.Alt; chkShift.Checked = p.Shift;
            btnSil.Visible = PluSil != null;
            // The key's product is found by barcode. If none matches, the selection is cleared,
            // and Tamam refuses to save until a product is picked.
            var urun = urunler.FirstOrDefault(u => u.Barkodu == p.Barcode);
            if (urun != null) lstUrun.SelectedItem = urun; else lstUrun.ClearSelected();
            // Set after the selection above, so the caption that the selection handler copies in
            // is not counted as the user's edit.
            txtAd.Modified = !string.IsNullOrEmpty(p.DisplayName);
            Yenile();
        }

        void Yenile() {
            btnFont.Text = font.Name + ", " + font.SizeInPoints;
            // The button shows the font capped at 14 points so it still fits, while its text
            // reports the real size; a 24-point font is shown at 14 but labelled "…, 24".
            btnFont.Font = new Font(font.FontFamily, Math.Min(font.SizeInPoints, 14f), font.Style);
            btnArka.BackColor = arka; btnArka.ForeColor = yazi;
            btnYazi.BackColor = arka; btnYazi.ForeColor = yazi;
            // The new image is assigned before the old one is disposed, so the PictureBox never
            // holds a disposed image.
            var eski = picResim.Image;
            picResim.Image = string.IsNullOrEmpty(resim) ? null : ImageHelper.ConvertToImage(resim);
            eski?.Dispose();
        }

        Color RenkSec(Color renk) {
            using (var d = new ColorDialog { Color = renk, FullOpen = true })
                return d.ShowDialog(this) == DialogResult.OK ? d.Color : renk;
        }

        void ResimGetir() {
            // With no handler, the result is null and is treated like an empty answer.
            var r = GetImageData?.Invoke();
            if (string.IsNullOrEmpty(r)) {
                XtraMessageBox.Show("Ürünün resmi bulunamadı.", "Hızlı Tuş");
                return;
            }
            resim = r;
            // A fetched picture turns on showing the picture.
            chkResim.Checked = true;
            Yenile();
        }

        void Tamam() {
            var urun = SelectedPlu;
            // The key is written only when a product is picked and the caption is not blank;
            // otherwise the form stays open.
            if (urun == null || txtAd.Text.Trim() == "") {
                XtraMessageBox.Show("Ürün seçip tuş adını giriniz.", "Hızlı Tuş");
                return;
            }
            var p = Plu;
            p.Barcode = urun.Barkodu;
            // The price is copied from the product list at save time, not kept in step with later
            // changes.
            p.Price = urun.Fiyat;
            p.DisplayName = txtAd.Text.Trim();
            p.FontName = font.Name; p.FontSize = font.SizeInPoints; p.FontSyle = font.Style;
            // Each colour is stored as text together with whether it was a named colour.
            p.BackColor = FormAraclari.RenkYaz(arka); p.IsNamedColor = arka.IsNamedColor;
            p.FontColor = FormAraclari.RenkYaz(yazi); p.IsNamedColor2 = yazi.IsNamedColor;
            p.Image = resim;
            p.Photo = chkResim.Checked;
            p.Weighable = chkTartili.Checked;
            p.KeyCode = txtKisayol.Text;
            p.Ctrl = chkCtrl.Checked; p.Alt = chkAlt.Checked; p.Shift = chkShift.Checked;
            // Setting DialogResult closes the modal form with OK, after Plu has been updated.
            DialogResult = DialogResult.OK;
        }
    }
}
