/*
 * Picks the serial numbers being sold of a serial-tracked product: the unsold ones are listed to
 * tick, or scanned/typed one by one; Result holds the picked ones after OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HizliSatis.UI {
    /// <summary>
    /// The caller fills SeriNolar before showing the form. Numbers are ticked by clicking or by
    /// scanning them into the box, and Result reads the ticked ones back.
    /// </summary>
    public class frmSeriNoGiris : XtraForm {
        readonly TextBox txtSeriNo = new TextBox { Dock = DockStyle.Top };
        readonly CheckedListBox liste = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        readonly Label lblDurum = new Label { Dock = DockStyle.Top, Height = 26 };

        public frmSeriNoGiris() {
            FormAraclari.Hazirla(this, "Seri No Girişi", 420, 480);
            var tamam = FormAraclari.Buton("Tamam", tiklama: (s, e) => {
                // The dialog closes with OK only when at least one number is ticked.
                if (Result.Count > 0) DialogResult = DialogResult.OK;
                else Durum("En az bir seri no seçiniz.", true);
            });
            txtSeriNo.KeyDown += (s, e) => {
                if (e.KeyCode != Keys.Enter) return;
                // This stops Enter from reaching the text box, so a scanner's trailing Enter only
                // triggers the lookup.
                e.SuppressKeyPress = true;
                Isaretle(txtSeriNo.Text.Trim());
                // The box is cleared whether or not the number matched, so it is ready for the
                // next scan.
                txtSeriNo.Clear();
            };
            // ItemCheck is raised before the tick state changes, so the count is taken later
            // through BeginInvoke, once the new state has been applied.
            liste.ItemCheck += (s, e) => BeginInvoke((MethodInvoker)(() => Durum(Result.Count + " seri no seçildi.", false)));
            Controls.Add(liste);
            Controls.Add(lblDurum);
            Controls.Add(txtSeriNo);
            // Docked controls added later are placed further out. From top to bottom this gives
            // the prompt label, the entry box and the status line, and the list fills the rest.
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 26, Text = "Seri no okutun veya listeden seçin:" });
            Controls.Add(FormAraclari.ButonSatiri(tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            Shown += (s, e) => txtSeriNo.Focus();
        }

        /// <summary>The product's unsold serial numbers.</summary>
        public List<string> SeriNolar {
            get => liste.Items.Cast<string>().ToList();
            set {
                liste.Items.Clear();
                // Setting the list replaces all items and clears every tick. Null gives an empty
                // list.
                liste.Items.AddRange((value ?? new List<string>()).Cast<object>().ToArray());
            }
        }

        /// <summary>The ticked serial numbers, in list order.</summary>
        public List<string> Result => liste.CheckedItems.Cast<string>().ToList();

        void Isaretle(string seriNo) {
            if (seriNo == "") return;
            // The lookup needs an exact match with a listed string. If a number is listed twice,
            // the first one is used.
            var i = liste.Items.IndexOf(seriNo);
            if (i < 0) {
                Durum(seriNo + " satılabilir seri nolar arasında yok.", true);
                return;
            }
            // Scanning a number that is already ticked leaves it ticked; scanning never unticks.
            liste.SetItemChecked(i, true);
            liste.SelectedIndex = i;
        }

        void Durum(string metin, bool hata) {
            lblDurum.Text = metin;
            // hata picks the colour: red for errors, the normal text colour for plain status.
            lblDurum.ForeColor = hata ? Color.Firebrick : SystemColors.ControlText;
        }
    }
}
