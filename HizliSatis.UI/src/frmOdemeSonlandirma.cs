/*
 * The payment summary shown before a receipt is finished: totals, the payment-type promotion and
 * the payments taken. OK finishes it (sending it to the register when one is used, else printing
 * it), Yes finishes it without the register or a print, Cancel goes back to the receipt. An
 * exchange slip count can be asked for.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI {
    public class frmOdemeSonlandirma : XtraForm {
        readonly CheckBox chkDegisim = new CheckBox { Text = "Değişim fişi yazdır", AutoSize = true, Margin = new Padding(8, 12, 4, 0) };
        readonly NumericUpDown nudDegisim = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1, Width = 70, Enabled = false, Margin = new Padding(4, 8, 4, 0) };

        /// <summary>yazarkasaKullanilir: whether OK sends the document to the fiscal register (else OK prints it).</summary>
        public frmOdemeSonlandirma(IEnumerable<PaymentDto> odemeler, List<LineItemDto> satirlar, bool yazarkasaKullanilir, decimal odemeTipliFark) {
            FormAraclari.Hazirla(this, "Ödeme Sonlandırma", 560, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            satirlar = satirlar ?? new List<LineItemDto>();
            var liste = odemeler?.ToList() ?? new List<PaymentDto>();
            decimal araToplam = satirlar.Sum(s => s.Tutar), indirim = satirlar.Sum(s => s.IndirimToplam);
            decimal odenecek = araToplam - indirim, odenen = liste.Sum(o => o.Tutar);

            var ozet = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(12, 8, 12, 0) };
            ozet.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            ozet.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            void Satir(string ad, decimal tutar, bool kalin = false) {
                var font = new Font(Font.FontFamily, kalin ? 15f : 12f, kalin ? FontStyle.Bold : FontStyle.Regular);
                ozet.Controls.Add(new Label { Text = ad, AutoSize = true, Font = font });
                ozet.Controls.Add(new Label { Text = tutar.ToString("n2"), AutoSize = true, Font = font, Anchor = AnchorStyles.Right });
            }
            Satir("Ürün sayısı (" + satirlar.Count + " satır)", satirlar.Sum(s => s.Miktar));
            Satir("Ara toplam", araToplam);
            Satir("İndirim", indirim);
            if (odemeTipliFark != 0) Satir("Ödeme tipi promosyonu", odemeTipliFark);
            Satir("Ödenecek", odenecek, true);
            Satir("Ödenen", odenen, true);

            var grid = FormAraclari.Izgara("Adi|Ödeme", "Tutar|Tutar|n2", "DovizTutari|Döviz Tutarı|n2");
            grid.DataSource = liste;
            chkDegisim.CheckedChanged += (s, e) => nudDegisim.Enabled = chkDegisim.Checked;
            var degisim = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44 };
            degisim.Controls.AddRange(new Control[] { chkDegisim, nudDegisim, new Label { Text = "adet", AutoSize = true, Margin = new Padding(0, 12, 0, 0) } });

            var tamam = FormAraclari.Buton(yazarkasaKullanilir ? "Yazarkasaya Gönder" : "Yazdır ve Bitir", DialogResult.OK);
            var yazdirmadan = FormAraclari.Buton(yazarkasaKullanilir ? "Yazarkasasız Bitir" : "Yazdırmadan Bitir", DialogResult.Yes);
            var iptal = FormAraclari.Buton("İptal", DialogResult.Cancel);
            tamam.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(grid);
            Controls.Add(degisim);
            Controls.Add(ozet);
            Controls.Add(FormAraclari.ButonSatiri(tamam, yazdirmadan, iptal));
            AcceptButton = tamam;
            CancelButton = iptal;
        }

        public bool DegisimFisiOlusturulacak => chkDegisim.Checked;

        /// <summary>How many exchange slips to print; 0 when none is asked for.</summary>
        public int DegisimFisSayisi => chkDegisim.Checked ? (int)nudDegisim.Value : 0;
    }
}
