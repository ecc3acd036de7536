/*
 * Asks for the series and sequence number of the document being returned; OK only when both are
 * given.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HizliSatis.UI {
    public class frmIadeSeriNo : XtraForm {
        readonly TextBox txtSeri = new TextBox { Width = 120, CharacterCasing = CharacterCasing.Upper };
        readonly TextBox txtSira = new TextBox { Width = 200 };

        public frmIadeSeriNo() {
            FormAraclari.Hazirla(this, "İade Belge No", 420, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var alan = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(12) };
            alan.Controls.Add(new Label { Text = "Seri No", AutoSize = true, Anchor = AnchorStyles.Left });
            alan.Controls.Add(txtSeri);
            alan.Controls.Add(new Label { Text = "Sıra No", AutoSize = true, Anchor = AnchorStyles.Left });
            alan.Controls.Add(txtSira);
            var tamam = FormAraclari.Buton("Tamam", DialogResult.OK);
            // Both boxes start empty, so the button starts disabled.
            tamam.Enabled = false;
            // Each box re-checks both trimmed values, so spaces alone do not count. For example,
            // "A" with "  " keeps Tamam disabled, and the button re-enables only once both have
            // real text.
            txtSeri.TextChanged += (s, e) => tamam.Enabled = SeriNo != "" && SiraNo != "";
            txtSira.TextChanged += (s, e) => tamam.Enabled = SeriNo != "" && SiraNo != "";
            Controls.Add(alan);
            Controls.Add(FormAraclari.ButonSatiri(tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            AcceptButton = tamam;
        }

        /// <summary>
        /// Callers read these trimmed values after OK, so leading and trailing spaces never reach
        /// them. The series is upper case because of CharacterCasing on txtSeri.
        /// </summary>
        public string SeriNo => txtSeri.Text.Trim();
        public string SiraNo => txtSira.Text.Trim();
    }
}
