/*
 * Edits a quick-access department: its caption, font, text colour and shortcut modifiers. The
 * department is written only on OK; Sil removes it through DepartmentSil and closes with Abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI.Helper {
    /// <summary>
    /// When Department is still null at Load, Doldur creates an empty one, so Tamam always has an
    /// object to write into.
    /// </summary>
    public class frmDepartman : XtraForm {
        readonly TextBox txtAd = new TextBox { Width = 300 };
        readonly Button btnFont = new Button { Width = 300, Height = 34 }, btnRenk = new Button { Text = "Yazı Rengi", Width = 300, Height = 34 }, btnSil = FormAraclari.Buton("Sil");
        readonly CheckBox chkCtrl = new CheckBox { Text = "Ctrl", AutoSize = true }, chkAlt = new CheckBox { Text = "Alt", AutoSize = true }, chkShift = new CheckBox { Text = "Shift", AutoSize = true };
        /// <summary>
        /// This stays null until Doldur runs at Load, and both Yenile and Tamam read it.
        /// </summary>
        Font font;
        /// <summary>
        /// This is also the fallback when the stored FontColor is empty or cannot be parsed.
        /// </summary>
        Color renk = SystemColors.ControlText;

        public frmDepartman() {
            FormAraclari.Hazirla(this, "Departman", 360, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            btnFont.Click += (s, e) => {
                // The dialog opens on the current font; only OK updates the field and the button
                // preview.
                using (var d = new FontDialog { Font = font }) if (d.ShowDialog(this) == DialogResult.OK) { font = d.Font; Yenile(); }
            };
            btnRenk.Click += (s, e) => {
                using (var d = new ColorDialog { Color = renk, FullOpen = true }) if (d.ShowDialog(this) == DialogResult.OK) { renk = d.Color; Yenile(); }
            };
            btnSil.Click += (s, e) => {
                if (XtraMessageBox.Show("Departman ve hızlı tuşları silinsin mi?", "Onay", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                DepartmentSil?.Invoke();
                // Abort lets the caller tell a deletion apart from OK or Cancel; Department itself
                // is left unwritten.
                DialogResult = DialogResult.Abort;
            };
            var alan = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            var tuslar = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            tuslar.Controls.AddRange(new Control[] { chkCtrl, chkAlt, chkShift });
            alan.Controls.AddRange(new Control[] { new Label { Text = "Departman adı", AutoSize = true }, txtAd, btnFont, btnRenk, tuslar });
            var tamam = FormAraclari.Buton("Tamam", tiklama: (s, e) => Tamam());
            Controls.Add(alan);
            // ButonSatiri reverses the buttons into a right-to-left flow, so they read Sil, Tamam,
            // Vazgeç from left to right.
            Controls.Add(FormAraclari.ButonSatiri(btnSil, tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            AcceptButton = tamam;
            // Filling at Load means a Department or DepartmentSil handler set after construction
            // but before showing is still picked up.
            Load += (s, e) => Doldur();
        }

        public PluDepartmentKeyDto Department { get; set; }

        /// <summary>Removes the department being edited; without a handler there is no Sil button.</summary>
        public event Action DepartmentSil;

        void Doldur() {
            var d = Department ?? (Department = new PluDepartmentKeyDto());
            txtAd.Text = d.DisplayName;
            // A size of zero or less falls back to 12 pt. With no font name, the form's own family
            // is used and the stored style is ignored, so an empty name with size 0 gives the form
            // family at 12 pt.
            font = string.IsNullOrWhiteSpace(d.FontName) ? new Font(Font.FontFamily, d.FontSize > 0 ? d.FontSize : 12f) : new Font(d.FontName, d.FontSize > 0 ? d.FontSize : 12f, d.FontSyle);
            renk = FormAraclari.RenkOku(d.FontColor, renk);
            chkCtrl.Checked = d.Ctrl; chkAlt.Checked = d.Alt; chkShift.Checked = d.Shift;
            // The handler is checked only here, so it must be subscribed before the form is shown.
            btnSil.Visible = DepartmentSil != null;
            Yenile();
        }

        void Yenile() {
            btnFont.Text = font.Name + ", " + font.SizeInPoints;
            // The preview is capped at 14 pt, so a 24 pt choice displays at 14 while the caption
            // still reads its name and 24.
            btnFont.Font = new Font(font.FontFamily, Math.Min(font.SizeInPoints, 14f), font.Style);
            btnRenk.ForeColor = renk;
        }

        void Tamam() {
            // A name made only of whitespace is rejected too, and the form stays open.
            if (txtAd.Text.Trim() == "") {
                XtraMessageBox.Show("Departman adını giriniz.", "Departman");
                return;
            }
            var d = Department;
            d.DisplayName = txtAd.Text.Trim();
            d.FontName = font.Name; d.FontSize = font.SizeInPoints; d.FontSyle = font.Style;
            // The colour is stored as a name or as #RRGGBB, and IsNamedColor records which of the
            // two it is.
            d.FontColor = FormAraclari.RenkYaz(renk); d.IsNamedColor = renk.IsNamedColor;
            d.Ctrl = chkCtrl.Checked; d.Alt = chkAlt.Checked; d.Shift = chkShift.Checked;
            // The dialog closes only after every field has been written into the same Department
            // object it was given or created.
            DialogResult = DialogResult.OK;
        }
    }
}
