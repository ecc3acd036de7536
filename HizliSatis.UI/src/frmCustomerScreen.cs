/*
 * The customer's screen on the second monitor: the receipt's lines and its totals, redrawn each
 * time the till sets Model. It fills the screen it is placed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI {
    public class frmCustomerScreen : XtraForm {
        readonly DataGridView grid = FormAraclari.Izgara("StokAdi|Ürün", "Miktar|Miktar|n2", "Birim|Birim", "Fiyat|Fiyat|n2", "Tutar|Tutar|n2");
        /// <summary>
        /// Etiket is static so these field initializers can call it.
        /// </summary>
        readonly Label lblToplam = Etiket(24f), lblIndirim = Etiket(24f), lblOdenecek = Etiket(40f);
        CustomerScreenDto model;

        public frmCustomerScreen() {
            Text = "Müşteri Ekranı";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.White;
            grid.Font = new Font(Font.FontFamily, 18f);
            grid.RowTemplate.Height = 40;
            grid.Columns["StokAdi"].FillWeight = 300;
            // The blue panel is 200 px high, with rows of 28/28/44 percent, giving the amount due
            // the largest row.
            var toplamlar = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 200, ColumnCount = 2, BackColor = Color.FromArgb(23, 107, 209), Padding = new Padding(16) };
            toplamlar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            toplamlar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            toplamlar.RowCount = 3;
            foreach (var oran in new[] { 28f, 28f, 44f }) toplamlar.RowStyles.Add(new RowStyle(SizeType.Percent, oran));
            toplamlar.Controls.Add(Etiket(24f, "FİŞ TOPLAMI"), 0, 0);
            toplamlar.Controls.Add(lblToplam, 1, 0);
            toplamlar.Controls.Add(Etiket(24f, "İNDİRİM"), 0, 1);
            toplamlar.Controls.Add(lblIndirim, 1, 1);
            toplamlar.Controls.Add(Etiket(40f, "ÖDENECEK"), 0, 2);
            toplamlar.Controls.Add(lblOdenecek, 1, 2);
            // The grid is added before the totals panel, so its Fill takes what the bottom panel
            // leaves.
            Controls.Add(grid);
            Controls.Add(toplamlar);
            // On Load the form covers the whole screen that contains its location, so the caller
            // must place it on the target monitor before showing it.
            Load += (s, e) => Bounds = Screen.FromPoint(Location).Bounds;
            // Called once here so the screen first shows an empty receipt with zero totals.
            Goster();
        }

        static Label Etiket(float boyut, string metin = "") => new Label {
            Text = metin, Dock = DockStyle.Fill, AutoSize = false, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleRight,
            Font = new Font(SystemFonts.DefaultFont.FontFamily, boyut, FontStyle.Bold)
        };

        /// <summary>The lines and totals shown; null shows an empty receipt.</summary>
        public CustomerScreenDto Model {
            get => model;
            set {
                model = value;
                // The till may set Model from another thread; BeginInvoke moves the redraw to the
                // UI thread without waiting for it.
                if (InvokeRequired) BeginInvoke((Action)Goster); else Goster();
            }
        }

        void Goster() {
            var m = model ?? new CustomerScreenDto();
            // Clearing DataSource first forces a rebind even when the same list instance is given
            // again.
            grid.DataSource = null;
            grid.DataSource = m.Lines;
            // Scrolling to the last row keeps the newest line in view; this is skipped until the
            // grid's handle exists.
            if (grid.IsHandleCreated && grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = grid.Rows.Count - 1;
            lblToplam.Text = m.FisToplami.ToString("n2");
            lblIndirim.Text = m.ToplamIndirim.ToString("n2");
            lblOdenecek.Text = m.OdenecekTutar.ToString("n2");
        }
    }
}
