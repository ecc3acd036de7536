/*
 * The controlled return: lists the till's earlier sales documents from db.sdf for a date range,
 * shows the chosen one's lines with what is still returnable (earlier returns point at a line
 * through ReferansId), and on OK gives back the picked lines with their return quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Controls;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI {
    public class frmFisListesi : XtraForm {
        public enum FormTipleri { Iade }

        /// <summary>A line to return: Miktar in the line's unit, Fiyat the net unit price paid, Id the sold line (Hareket).</summary>
        public class IadeSatiri {
            public decimal Miktar { get; set; }
            public string Barkod { get; set; }
            public decimal Fiyat { get; set; }
            public int Id { get; set; }
            public string CariKodu { get; set; }
        }

        class FisSatiri {
            public int Id { get; set; }
            public string BelgeNo { get; set; }
            public DateTime Tarih { get; set; }
            public string Musteri { get; set; }
            public decimal GenelToplam { get; set; }
            /// <summary>
            /// CariKodu is a field, not a property, so data binding does not show it; it is carried
            /// through to IadeSatiri.
            /// </summary>
            public string CariKodu;
        }

        class SatirSecimi {
            public bool Sec { get; set; }
            public string StokAdi { get; set; }
            public string Barkod { get; set; }
            public string Birim { get; set; }
            public decimal Miktar { get; set; }
            public decimal Iadeli { get; set; }
            public decimal IadeMiktar { get; set; }
            public decimal Fiyat { get; set; }
            /// <summary>
            /// Id is a field for the same reason: it links back to the sold Hareket without
            /// appearing as a column.
            /// </summary>
            public int Id;
            public decimal Kalan => Miktar - Iadeli;
        }

        public FormTipleri FormTipi { get; set; }
        public List<IadeSatiri> IadeListesi { get; } = new List<IadeSatiri>();

        readonly DateTimePicker dtBas = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 130, Value = DateTime.Today.AddDays(-30) };
        readonly DateTimePicker dtBit = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 130 };
        readonly TextBox txtBelgeNo = new TextBox { Width = 180 };
        readonly DataGridView gridFis = FormAraclari.Izgara("BelgeNo|Belge No", "Tarih|Tarih|g", "Musteri|Müşteri", "GenelToplam|Toplam|n2");
        readonly DataGridView gridSatir = FormAraclari.Izgara();
        List<SatirSecimi> satirlar = new List<SatirSecimi>();

        public frmFisListesi() {
            FormAraclari.Hazirla(this, "İade - Fiş Listesi", 980, 640);
            FormAraclari.KolonEkle(gridSatir, "Sec|Seç", true);
            foreach (var k in new[] { "StokAdi|Ürün", "Barkod|Barkod", "Birim|Birim", "Miktar|Satılan|n2", "Iadeli|İade Edilen|n2", "IadeMiktar|İade Miktarı|n2", "Fiyat|Net Fiyat|n2" })
                FormAraclari.KolonEkle(gridSatir, k);
            gridSatir.ReadOnly = false;
            // Only the check box and the return quantity can be edited.
            foreach (DataGridViewColumn c in gridSatir.Columns) c.ReadOnly = c.Name != "Sec" && c.Name != "IadeMiktar";
            // Committing at once makes a click on the check box reach the bound Sec without first
            // leaving the cell.
            gridSatir.CurrentCellDirtyStateChanged += (s, e) => { if (gridSatir.IsCurrentCellDirty) gridSatir.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // An invalid value typed into a cell is rejected without throwing an exception dialog.
            gridSatir.DataError += (s, e) => e.ThrowException = false;
            gridFis.SelectionChanged += (s, e) => SatirlariGoster();

            var ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 56, Padding = new Padding(4) };
            ust.Controls.AddRange(new Control[] {
                new Label { Text = "Tarih", AutoSize = true, Margin = new Padding(4, 10, 4, 0) }, dtBas, dtBit,
                new Label { Text = "Belge No", AutoSize = true, Margin = new Padding(12, 10, 4, 0) }, txtBelgeNo,
                FormAraclari.Buton("Listele", tiklama: (s, e) => Listele())
            });
            var bolme = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            bolme.Panel1.Controls.Add(gridFis);
            bolme.Panel2.Controls.Add(gridSatir);
            var tamam = FormAraclari.Buton("İade Al", tiklama: (s, e) => Tamam());
            Controls.Add(bolme);
            Controls.Add(ust);
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Tümünü Seç", tiklama: (s, e) => TumunuSec()), tamam,
                FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            txtBelgeNo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Listele(); };
            // The splitter is set on Load, once the height is known, giving the receipts 2/5. For
            // example, 500 px gives 200.
            Load += (s, e) => { bolme.SplitterDistance = bolme.Height * 2 / 5; Listele(); };
        }

        /// <summary>Sales receipts and invoices of the date range (newest first), optionally by part of the document number.</summary>
        void Listele() {
            var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
            // The end date is exclusive at the next midnight. For example, an end of the 10th
            // includes everything before the 11th at 00:00, so the whole 10th is covered.
            DateTime bas = dtBas.Value.Date, bit = dtBit.Value.Date.AddDays(1);
            var belge = txtBelgeNo.Text.Trim();
            // Every type except IADE is listed. The document-number filter is a case-insensitive
            // substring match, and an empty filter matches all.
            var evraklar = uow.Evraklar.Find(e => e.EvrakTip != (byte)EvrakTipleri.IADE && e.Tarih >= bas && e.Tarih < bit
                && (belge == "" || (e.BelgeNo ?? "").IndexOf(belge, StringComparison.OrdinalIgnoreCase) >= 0)).OrderByDescending(e => e.Tarih).ToList();
            var musteriIdleri = evraklar.Select(e => e.MusteriId).Distinct().ToList();
            // The customers of all listed documents are read in one query.
            var cariler = uow.Cariler.Find(c => musteriIdleri.Contains(c.Id)).ToDictionary(c => c.Id);
            gridFis.DataSource = evraklar.Select(e => {
                cariler.TryGetValue(e.MusteriId, out var cari);
                return new FisSatiri {
                    Id = e.Id, BelgeNo = e.BelgeNo, Tarih = e.Tarih, GenelToplam = e.GenelToplam,
                    Musteri = cari == null ? "" : (cari.Adi + " " + cari.Soyadi).Trim(),
                    CariKodu = cari?.Kodu ?? SettingsManager.AppSettings.PesinCariKodu
                };
            }).ToList();
            // After relisting, the lines follow whichever receipt is now current.
            SatirlariGoster();
        }

        void SatirlariGoster() {
            var fis = gridFis.CurrentRow?.DataBoundItem as FisSatiri;
            satirlar = new List<SatirSecimi>();
            if (fis != null) {
                var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
                var hareketler = uow.Hareketler.Find(h => h.EvrakId == fis.Id).OrderBy(h => h.SatirNo).ToList();
                var idler = hareketler.Select(h => h.Id).ToList();
                // Earlier returns are the movements in IADE documents whose ReferansId points at
                // one of this receipt's lines, summed per line. For example, 5 sold and returns of
                // 2 and 1 gives Iadeli 3 and a default IadeMiktar of 2.
                var iadeEvraklar = new HashSet<int>(uow.Evraklar.Find(e => e.EvrakTip == (byte)EvrakTipleri.IADE).Select(e => e.Id));
                var iadeler = uow.Hareketler.Find(h => idler.Contains(h.ReferansId) && iadeEvraklar.Contains(h.EvrakId))
                    .GroupBy(h => h.ReferansId).ToDictionary(g => g.Key, g => g.Sum(h => h.Miktar));
                // Package product lines are left out of the returnable list.
                satirlar = hareketler.Where(h => !h.PaketUrun).Select(h => {
                    iadeler.TryGetValue(h.Id, out var iadeli);
                    // The unit price is the line amount less three discounts, divided by the
                    // quantity and rounded to two places. For example, 100 − 10 over 4 gives
                    // 22.50. A quantity of 0 falls back to the list price.
                    var net = h.Tutar - h.IndirimTutari1 - h.IndirimTutari2 - h.IndirimTutari3;
                    return new SatirSecimi {
                        Id = h.Id, StokAdi = h.StokAdi, Barkod = h.Barkod, Birim = h.Birim, Miktar = h.Miktar, Iadeli = iadeli,
                        IadeMiktar = Math.Max(0, h.Miktar - iadeli), Fiyat = h.Miktar == 0 ? h.Fiyat : Math.Round(net / h.Miktar, 2)
                    };
                }).ToList();
            }
            gridSatir.DataSource = satirlar;
        }

        void TumunuSec() {
            // This toggles: if any returnable line is unchecked, all returnable lines are checked;
            // otherwise all are cleared. Lines with nothing left are never checked.
            var hepsi = satirlar.Any(s => !s.Sec && s.Kalan > 0);
            foreach (var s in satirlar) s.Sec = hepsi && s.Kalan > 0;
            // The list items do not raise change notifications, so the grid is repainted by hand.
            gridSatir.Refresh();
        }

        void Tamam() {
            // Commits a quantity still being typed before the lines are read.
            gridSatir.EndEdit();
            var fis = gridFis.CurrentRow?.DataBoundItem as FisSatiri;
            // Checked lines with a return quantity of 0 are ignored.
            var secilenler = satirlar.Where(s => s.Sec && s.IadeMiktar > 0).ToList();
            if (fis == null || secilenler.Count == 0) {
                frmMesajDialog.ShowError("Uyarı", "İade edilecek satırları seçiniz !");
                return;
            }
            // The first line asking for more than remains is named in the message, and nothing is
            // returned.
            var fazla = secilenler.FirstOrDefault(s => s.IadeMiktar > s.Kalan);
            if (fazla != null) {
                frmMesajDialog.ShowError("Uyarı", fazla.StokAdi + " için en fazla " + fazla.Kalan.ToString("n2") + " iade alınabilir !");
                return;
            }
            // The list is cleared so that confirming again does not duplicate lines.
            IadeListesi.Clear();
            IadeListesi.AddRange(secilenler.Select(s => new IadeSatiri { Miktar = s.IadeMiktar, Barkod = s.Barkod, Fiyat = s.Fiyat, Id = s.Id, CariKodu = fis.CariKodu }));
            DialogResult = DialogResult.OK;
        }
    }
}
