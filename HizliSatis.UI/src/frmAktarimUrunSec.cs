/*
 * Picks, for one row of the product-transfer wizard, which of its products are transferred:
 * the row's products with a tick each (the row's current picks ticked), a text filter, and
 * select-all / clear. SecilenStoklar holds the ticked ones after OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI {
    public class frmAktarimUrunSec : XtraForm {
        class Secim {
            public bool Sec { get; set; }
            public string StokKodu => Stok.StokKodu;
            public string StokAdi => Stok.StokAdi;
            public UrunAktarimStokDto Stok;
        }

        readonly TextBox txtAra = new TextBox { Dock = DockStyle.Top };
        readonly DataGridView grid = FormAraclari.Izgara();
        List<Secim> secimler = new List<Secim>();

        public frmAktarimUrunSec() {
            FormAraclari.Hazirla(this, "Ürün Seçimi", 640, 520);
            FormAraclari.KolonEkle(grid, "Sec|Seç", true);
            FormAraclari.KolonEkle(grid, "StokKodu|Stok Kodu");
            FormAraclari.KolonEkle(grid, "StokAdi|Stok Adı").FillWeight = 250;
            grid.ReadOnly = false;
            foreach (DataGridViewColumn c in grid.Columns) c.ReadOnly = c.Name != "Sec";
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            txtAra.TextChanged += (s, e) => Goster();
            Controls.Add(grid);
            Controls.Add(txtAra);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 26, Text = "Ara (kod / ad):" });
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Tümünü Seç", tiklama: (s, e) => Isaretle(true)),
                FormAraclari.Buton("Temizle", tiklama: (s, e) => Isaretle(false)),
                FormAraclari.Buton("Tamam", tiklama: (s, e) => Tamam()), FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            Load += (s, e) => Goster();
        }

        /// <summary>The row's products to choose from.</summary>
        public List<UrunAktarimStokDto> StokList {
            get => secimler.Select(s => s.Stok).ToList();
            set => secimler = (value ?? new List<UrunAktarimStokDto>()).Select(s => new Secim { Stok = s }).ToList();
        }

        /// <summary>In: the row's current picks (may be null); out after OK: the ticked products, never null.</summary>
        public List<UrunAktarimStokDto> SecilenStoklar {
            get => secimler.Where(s => s.Sec).Select(s => s.Stok).ToList();
            set {
                var kodlar = new HashSet<string>((value ?? new List<UrunAktarimStokDto>()).Select(s => s.StokKodu));
                foreach (var s in secimler) s.Sec = kodlar.Contains(s.StokKodu);
            }
        }

        /// <summary>The products whose code or name holds the filter text.</summary>
        List<Secim> Gorunenler() {
            var f = txtAra.Text.Trim();
            return f == "" ? secimler : secimler.Where(s => (s.StokKodu + " " + s.StokAdi).IndexOf(f, System.StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        void Goster() => grid.DataSource = Gorunenler();

        void Isaretle(bool sec) {
            foreach (var s in Gorunenler()) s.Sec = sec;
            grid.Refresh();
        }

        void Tamam() {
            grid.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
