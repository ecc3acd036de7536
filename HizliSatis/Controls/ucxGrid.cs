/*
 * The receipt of the sales screen: holds the document (EvrakDto), shows its lines, payments,
 * totals and promotion text, and keeps the line amounts: Tutar = Fiyat x Miktar, discounts
 * IndirimTutari1 (discount matrix), IndirimTutari2 (the cashier's), IndirimTutari3 (promotions),
 * KdvDahilNetToplam = Tutar - IndirimToplam. Only cash may be paid above what is due (change).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;

namespace HizliSatis.Controls {
    public class ucxGrid : XtraUserControl {
        readonly DataGridView grid, odemeGrid;
        readonly Label lblToplam = Etiket(11f), lblIndirim = Etiket(11f), lblOdenen = Etiket(11f), lblKalan = Etiket(11f), lblNet = Etiket(20f);
        readonly LabelControl lblPromosyon = new LabelControl { AutoSize = false, Font = new Font(FontFamily.GenericSansSerif, 10f) };
        EvrakDto evrak = new EvrakDto();
        decimal? sonToplam;
        int odakSatir = -1;

        public ucxGrid() {
            grid = Tablo(12f, ("#", -34), ("Ürün", 0), ("Miktar", 70), ("Birim", -55), ("Fiyat", 80), ("İndirim", 70), ("Tutar", 90));
            odemeGrid = Tablo(10f, ("Ödeme", 0), ("Tutar", 100));
            odemeGrid.Dock = DockStyle.Left;
            odemeGrid.Width = 230;
            odemeGrid.ColumnHeadersVisible = false;
            odemeGrid.DefaultCellStyle.SelectionBackColor = odemeGrid.DefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250);
            odemeGrid.DefaultCellStyle.SelectionForeColor = Color.Black;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnDoubleClick?.Invoke(); };
            grid.GotFocus += (s, e) => OnGotFocus(e);
            grid.VisibleChanged += (s, e) => Odakla(odakSatir);
            odemeGrid.GotFocus += (s, e) => OnGotFocus(e);
            odemeGrid.CellDoubleClick += (s, e) => OdemeSatiriSil(e.RowIndex);

            var toplamlar = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            toplamlar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            toplamlar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            toplamlar.RowStyles.Add(new RowStyle(SizeType.Percent, 28));
            toplamlar.RowStyles.Add(new RowStyle(SizeType.Percent, 28));
            toplamlar.RowStyles.Add(new RowStyle(SizeType.Percent, 44));
            toplamlar.Controls.Add(lblToplam, 0, 0);
            toplamlar.Controls.Add(lblIndirim, 1, 0);
            toplamlar.Controls.Add(lblOdenen, 0, 1);
            toplamlar.Controls.Add(lblKalan, 1, 1);
            toplamlar.Controls.Add(lblNet, 0, 2);
            toplamlar.SetColumnSpan(lblNet, 2);
            lblNet.ForeColor = Color.FromArgb(23, 107, 209);
            var alt = new Panel { Dock = DockStyle.Bottom, Height = 116 };
            alt.Controls.Add(toplamlar);
            alt.Controls.Add(odemeGrid);
            lblPromosyon.Dock = DockStyle.Bottom;
            lblPromosyon.Height = 60;
            lblPromosyon.TextAlign = ContentAlignment.TopLeft;
            lblPromosyon.AllowHtmlString = true;
            lblPromosyon.BackColor = Color.FromArgb(255, 248, 220);
            lblPromosyon.Visible = false;
            Controls.Add(grid);
            Controls.Add(lblPromosyon);
            Controls.Add(alt);
            Yenile(-1);
        }

        static Label Etiket(float boyut) => new Label {
            AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft,
            Font = new Font(FontFamily.GenericSansSerif, boyut, boyut > 15 ? FontStyle.Bold : FontStyle.Regular)
        };

        /// <summary>A read-only table; column width 0 takes the rest, a positive width is a right-aligned number column.</summary>
        static DataGridView Tablo(float boyut, params (string baslik, int genislik)[] sutunlar) {
            var g = new DataGridView {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersVisible = false, MultiSelect = false, BackgroundColor = Color.White,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, Font = new Font(FontFamily.GenericSansSerif, boyut),
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None, BorderStyle = BorderStyle.None
            };
            g.RowTemplate.Height = (int)(boyut * 2.4f);
            foreach (var (baslik, genislik) in sutunlar) {
                var c = g.Columns[g.Columns.Add(baslik, baslik)];
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (genislik == 0) c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                else c.Width = Math.Abs(genislik);
                if (genislik > 0) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return g;
        }

        /// <summary>The receipt on the screen.</summary>
        public EvrakDto Evrak {
            get => evrak;
            set { evrak = value ?? new EvrakDto(); evrak.Lines.ForEach(Hesapla); Yenile(-1); }
        }
        public List<LineItemDto> Lines => evrak.Lines;
        public List<PaymentDto> PaymentList => evrak.Payments;
        public int RowCount => evrak.Lines.Count;
        /// <summary>The lines' amounts before discounts.</summary>
        public decimal FisToplami => evrak.Lines.Sum(s => s.Tutar);
        public decimal ToplamIndirim => evrak.Lines.Sum(s => s.IndirimToplam);
        decimal NetToplam => FisToplami - ToplamIndirim;
        decimal OdenenToplam => evrak.Payments.Sum(o => o.Tutar);
        /// <summary>The customer's delivery address number for the document: the AdresNo of its customer.</summary>
        public int AdresNo { get => evrak.Musteri?.AdresNo ?? 0; set { if (evrak.Musteri != null) evrak.Musteri.AdresNo = value; } }
        /// <summary>True: no discounts (matrix or cashier's) on this receipt.</summary>
        public bool IndirimIptal { get; set; }
        public int FocusedRowHandle => grid.CurrentRow?.Index ?? -1;

        /// <summary>Raised after a change made in the grid itself (a payment removed, a discount given).</summary>
        public event Action PromosyonHesapla;
        /// <summary>A line double-clicked.</summary>
        public new event Action OnDoubleClick;
        /// <summary>The gain of the payment-type promotions, shown with the totals.</summary>
        public event Func<decimal> OdemeTipliPromosyonHesapla;
        public event Action<CustomerScreenDto> UpdateCustomerScreenData;
        /// <summary>Asked after a discount is given; false takes the discount back.</summary>
        public event Func<bool> IndirimKontrol;
        /// <summary>The net total (after discounts), raised when it changes.</summary>
        public event Action<decimal> OnTotalChanged;

        /// <summary>What is still to be paid (0 when paid in full).</summary>
        public decimal GetBeklenenOdeme() => Math.Max(0, NetToplam - OdenenToplam);

        /// <summary>Adds a line, or adds its quantity to the same product's line when AppSettings.SatirBirlesirilsin; returns the line's row.</summary>
        public int AddRow(LineItemDto line) {
            var lines = evrak.Lines;
            var satir = SettingsManager.AppSettings.SatirBirlesirilsin == SatirBirlestirmeTipleri.Satir_Birlestirilsin
                ? lines.FirstOrDefault(s => Birlesir(s, line)) : null;
            if (satir != null) satir.Miktar += line.Miktar;
            else {
                satir = line;
                satir.No = lines.Count + 1;
                lines.Add(satir);
            }
            Hesapla(satir);
            var index = lines.IndexOf(satir);
            Yenile(index);
            return index;
        }

        static bool Birlesir(LineItemDto a, LineItemDto b) =>
            a.StokId == b.StokId && a.Barkod == b.Barkod && a.Birim == b.Birim && a.Fiyat == b.Fiyat && a.ReferansId == b.ReferansId
            && !a.PaketUrun && !b.PaketUrun && string.IsNullOrEmpty(a.SeriNolar) && string.IsNullOrEmpty(b.SeriNolar)
            && a.PartiKodu == b.PartiKodu && a.LotNo == b.LotNo && a.IndirimTutari2 == 0 && b.IndirimTutari2 == 0;

        /// <summary>
        /// Takes miktar off the line with this barcode (the line numbered no first; with no barcode, that line),
        /// removing it when nothing is left; returns what was taken off, or null when no line matched.
        /// </summary>
        public LineItemDto SatirSil(string barkod, decimal miktar, int no) {
            var lines = evrak.Lines;
            var satir = lines.FirstOrDefault(s => s.No == no && (string.IsNullOrEmpty(barkod) || s.Barkod == barkod))
                ?? lines.LastOrDefault(s => s.Barkod == barkod);
            if (satir == null || miktar <= 0) return null;
            var silinen = Math.Min(miktar, satir.Miktar);
            if (silinen == satir.Miktar) lines.Remove(satir);
            else { satir.Miktar -= silinen; Hesapla(satir); }
            for (int i = 0; i < lines.Count; i++) lines[i].No = i + 1;
            Yenile(-1);
            return new LineItemDto { Barkod = satir.Barkod, StokAdi = satir.StokAdi, StokKodu = satir.StokKodu, Birim = satir.Birim, Fiyat = satir.Fiyat, Miktar = silinen };
        }

        /// <summary>Sets the line's quantity (when above 0) and recomputes it after a price or quantity change.</summary>
        public void UpdateMiktar(LineItemDto row, decimal miktar) {
            if (miktar > 0) row.Miktar = miktar;
            Hesapla(row);
            Yenile(evrak.Lines.IndexOf(row));
        }

        /// <summary>Starts a new receipt (in the same currency).</summary>
        public void ClearAll() {
            evrak = new EvrakDto { DovizCinsi = evrak.DovizCinsi };
            SetPromotionText("");
            Yenile(-1);
        }

        /// <summary>Drops the lines' promotions before they are computed again (CalcLines then shows the result).</summary>
        public void ClearPromotions() {
            foreach (var s in evrak.Lines) {
                s.Promosyonlar?.Clear();
                s.IndirimTutari3 = 0;
                Hesapla(s);
            }
        }

        /// <summary>Recomputes every line's amounts and the totals.</summary>
        public void CalcLines() {
            evrak.Lines.ForEach(Hesapla);
            Yenile(-1);
        }

        /// <summary>Drops the cashier's discounts.</summary>
        public void IndirimSil() {
            foreach (var s in evrak.Lines) { s.IndirimTutari2 = 0; Hesapla(s); }
            Yenile(-1);
        }

        /// <summary>Gives a line a discount amount; false (nothing changed) when the line or receipt takes none or IndirimKontrol refuses.</summary>
        public bool SatirIndirimEkle(LineItemDto line, decimal tutar) =>
            IndirimUygula(new[] { line }.Where(s => s != null && !s.IskontoYapilamaz).ToList(), tutar);

        /// <summary>Shares a discount amount over the lines that take discounts, by their amounts.</summary>
        public bool BelgeIndirimEkle(decimal tutar) =>
            IndirimUygula(evrak.Lines.Where(s => !s.IskontoYapilamaz).ToList(), tutar);

        bool IndirimUygula(List<LineItemDto> satirlar, decimal tutar) {
            var taban = satirlar.Sum(s => s.KdvDahilNetToplam);
            if (IndirimIptal || tutar <= 0 || taban <= 0 || tutar > taban) return false;
            var eski = satirlar.Select(s => s.IndirimTutari2).ToList();
            var kalan = tutar;
            for (int i = 0; i < satirlar.Count; i++) {
                var pay = i == satirlar.Count - 1 ? kalan : Math.Round(tutar * satirlar[i].KdvDahilNetToplam / taban, 2);
                kalan -= pay;
                satirlar[i].IndirimTutari2 += pay;
                Hesapla(satirlar[i]);
            }
            var uygun = IndirimKontrol?.Invoke() ?? true;
            if (!uygun)
                for (int i = 0; i < satirlar.Count; i++) { satirlar[i].IndirimTutari2 = eski[i]; Hesapla(satirlar[i]); }
            Yenile(-1);
            if (uygun) PromosyonHesapla?.Invoke();
            return uygun;
        }

        void Hesapla(LineItemDto s) {
            s.Tutar = Math.Round(s.Fiyat * s.Miktar, 2);
            var m = s.MatrisIskonto;
            s.IndirimTutari1 = m == null || s.IskontoYapilamaz || IndirimIptal ? 0
                : Math.Round(s.Tutar * (1 - (1 - m.Oran1 / 100) * (1 - m.Oran2 / 100) * (1 - m.Oran3 / 100)), 2);
            if (IndirimIptal) s.IndirimTutari2 = 0;
            s.IndirimToplam = Math.Min(s.Tutar, s.IndirimTutari1 + s.IndirimTutari2 + s.IndirimTutari3);
            s.KdvDahilNetToplam = s.Tutar - s.IndirimToplam;
        }

        /// <summary>Whether this key may take this amount: something is due and, except for cash, no more than is due.</summary>
        public bool OdemeKontrol(PaymentKeyDto paymentKey, decimal tutar) {
            var beklenen = GetBeklenenOdeme();
            return tutar > 0 && beklenen > 0 && (paymentKey.OdemeTipi == PaymentTypes.NAKIT || tutar <= beklenen);
        }

        /// <summary>Adds a payment; returns paid - due (0 or more: paid in full, the rest is change).</summary>
        public decimal OdemeEkle(PaymentKeyDto paymentKey, decimal tutar, byte dovizCinsi, decimal dovizKur, decimal dovizTutari) {
            evrak.Payments.Add(new PaymentDto {
                OdemeTipi = paymentKey.OdemeTipi, Adi = paymentKey.Adi, HesapKodu = paymentKey.HesapKodu, Tutar = tutar,
                DovizCinsi = dovizCinsi, DovizKur = dovizKur, DovizTutari = dovizTutari, YazarkasaPosBankaId = paymentKey.YazarkasaOdemeIndex
            });
            Yenile(-1);
            return OdenenToplam - NetToplam;
        }

        /// <summary>Takes back a payment of this type and amount (else this amount off the type's last payment).</summary>
        public void OdemeSil(PaymentTypes odemeTipi, decimal tutar) {
            var odeme = evrak.Payments.LastOrDefault(o => o.OdemeTipi == odemeTipi && o.Tutar == tutar)
                ?? evrak.Payments.LastOrDefault(o => o.OdemeTipi == odemeTipi);
            if (odeme == null) return;
            odeme.Tutar -= tutar;
            if (odeme.Tutar <= 0) evrak.Payments.Remove(odeme);
            Yenile(-1);
        }

        /// <summary>Takes back every payment.</summary>
        public void OdemeSil() {
            evrak.Payments.Clear();
            Yenile(-1);
        }

        void OdemeSatiriSil(int index) {
            if (index < 0 || index >= evrak.Payments.Count || evrak.Payments[index].Basarili) return;
            var odeme = evrak.Payments[index];
            if (frmMesajDialog.ShowConfirmDialog("Onay", odeme.Adi + " " + odeme.Tutar.ToString("n2") + " ödemesi silinsin mi?") != DialogResult.Yes) return;
            evrak.Payments.RemoveAt(index);
            Yenile(-1);
            PromosyonHesapla?.Invoke();
        }

        public void SetPromotionText(string html) {
            lblPromosyon.Text = html ?? "";
            lblPromosyon.Visible = !string.IsNullOrEmpty(html);
        }

        public void InvokeOnTotalChanged() => OnTotalChanged?.Invoke(NetToplam);

        public void RefreshData() => Yenile(-1);

        /// <summary>Redraws and focuses the row (-1: keeps the focused row, else the last).</summary>
        public void RefreshData(int satir) => Yenile(satir);

        public void RowUp() => Odakla(FocusedRowHandle - 1);

        public void RowDown() => Odakla(FocusedRowHandle + 1);

        public T GetRow<T>(int rowHandle) where T : class =>
            rowHandle >= 0 && rowHandle < evrak.Lines.Count ? evrak.Lines[rowHandle] as T : null;

        public T GetFocusedRow<T>() where T : class => GetRow<T>(FocusedRowHandle);

        void Odakla(int satir) {
            if (satir < 0 || satir >= grid.Rows.Count) return;
            grid.CurrentCell = grid.Rows[satir].Cells[1];
        }

        /// <summary>Redraws rows, payments and totals, focuses the row (-1: the focused one, else the last) and raises the change events.</summary>
        void Yenile(int satir) {
            var odak = FocusedRowHandle;
            grid.Rows.Clear();
            foreach (var s in evrak.Lines)
                grid.Rows.Add(s.No, s.StokAdi, s.Miktar.ToString("0.###"), s.Birim, s.Fiyat.ToString("n2"),
                    s.IndirimToplam != 0 ? s.IndirimToplam.ToString("n2") : "", s.KdvDahilNetToplam.ToString("n2"));
            var hedef = satir >= 0 ? satir : odak >= 0 && odak < grid.Rows.Count ? odak : grid.Rows.Count - 1;
            Odakla(odakSatir = Math.Min(hedef, grid.Rows.Count - 1));
            if (grid.CurrentRow != null && !grid.CurrentRow.Displayed)
                grid.FirstDisplayedScrollingRowIndex = grid.CurrentRow.Index;

            odemeGrid.Rows.Clear();
            foreach (var o in evrak.Payments) odemeGrid.Rows.Add(o.Adi ?? o.OdemeTipi.GetEnumItemDisplayText(), o.Tutar.ToString("n2"));

            var net = NetToplam;
            var fark = OdenenToplam - net;
            var odemeTipli = OdemeTipliPromosyonHesapla?.Invoke() ?? 0;
            lblToplam.Text = "Toplam: " + FisToplami.ToString("n2");
            lblIndirim.Text = "İndirim: " + ToplamIndirim.ToString("n2") + (odemeTipli > 0 ? " (+" + odemeTipli.ToString("n2") + ")" : "");
            lblOdenen.Text = "Ödenen: " + OdenenToplam.ToString("n2");
            lblKalan.Text = (fark > 0 ? "Para Üstü: " : "Kalan: ") + Math.Abs(fark).ToString("n2");
            lblNet.Text = "NET  " + net.ToString("n2") + " ₺";

            UpdateCustomerScreenData?.Invoke(new CustomerScreenDto {
                Lines = evrak.Lines.ToList(), FisToplami = FisToplami, ToplamIndirim = ToplamIndirim, OdenecekTutar = GetBeklenenOdeme()
            });
            if (sonToplam != net) {
                sonToplam = net;
                OnTotalChanged?.Invoke(net);
            }
        }
    }
}
