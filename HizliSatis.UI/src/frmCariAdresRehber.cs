/*
 * Picks one of a customer's addresses. Adres is never null after ShowDialog: it is the first
 * address unless another is picked with OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Data.Entities;

namespace HizliSatis.UI {
    public class frmCariAdresRehber : XtraForm {
        readonly DataGridView grid = FormAraclari.Izgara("No|No", "Adres1|Adres", "Adres2|Adres 2", "Ilce|İlçe", "IL|İl", "Telefon1|Telefon");

        public frmCariAdresRehber(List<Adres> adresler) {
            FormAraclari.Hazirla(this, "Adres Seçimi", 760, 360);
            // A null list is treated as empty, and then Adres becomes a new, empty Adres.
            adresler = adresler ?? new List<Adres>();
            Adres = adresler.FirstOrDefault() ?? new Adres();
            grid.Columns["No"].FillWeight = 30;
            grid.Columns["Adres1"].FillWeight = 250;
            grid.DataSource = adresler;
            // A RowIndex of −1 is the header row, so a double-click there picks nothing.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Sec(); };
            var tamam = FormAraclari.Buton("Seç", tiklama: (s, e) => Sec());
            Controls.Add(grid);
            Controls.Add(FormAraclari.ButonSatiri(tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            AcceptButton = tamam;
        }

        public Adres Adres { get; private set; }

        void Sec() {
            // With no current row, Adres keeps the first address, yet the dialog still closes with
            // OK.
            if (grid.CurrentRow?.DataBoundItem is Adres a) Adres = a;
            DialogResult = DialogResult.OK;
        }
    }
}
