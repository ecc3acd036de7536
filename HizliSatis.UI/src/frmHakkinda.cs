/*
 * The about box: the program's name, file version and edition, and its copyright when the
 * assembly carries one.
 */
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI {
    public class frmHakkinda : XtraForm {
        public frmHakkinda() {
            FormAraclari.Hazirla(this, "Hakkında", 420, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var assembly = Assembly.GetExecutingAssembly();
            var surum = FileVersionInfo.GetVersionInfo(assembly.Location);
            var satirlar = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(16) };
            // An empty or null product name in the version resource falls back to the assembly's
            // simple name. The title uses the form's own font family at 16 pt bold.
            satirlar.Controls.Add(new Label { Text = string.IsNullOrEmpty(surum.ProductName) ? assembly.GetName().Name : surum.ProductName,
                AutoSize = true, Font = new Font(Font.FontFamily, 16f, FontStyle.Bold) });
            // Only a null FileVersion falls back to the assembly version, for example 1.2.0.0.
            satirlar.Controls.Add(new Label { Text = "Sürüm: " + (surum.FileVersion ?? assembly.GetName().Version.ToString()), AutoSize = true });
            satirlar.Controls.Add(new Label { Text = "Program: " + SettingsManager.AppSettings.ProgramVersiyonu.GetEnumItemDisplayText(), AutoSize = true });
            if (!string.IsNullOrEmpty(surum.LegalCopyright))
                satirlar.Controls.Add(new Label { Text = surum.LegalCopyright, AutoSize = true });
            var tamam = FormAraclari.Buton("Tamam", DialogResult.OK);
            Controls.Add(satirlar);
            Controls.Add(FormAraclari.ButonSatiri(tamam));
            // Tamam is both the accept and the cancel button, so Enter and Esc each press it.
            AcceptButton = CancelButton = tamam;
        }
    }
}
