/*
 * The till's modal message box: error, information and yes/no question. Every method takes the
 * title first, then the message lines.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace HizliSatis.Controls {
    /// <summary>
    /// The constructor is private, so the dialog is only reached through the static methods, which
    /// build it, show it modally and dispose it.
    /// </summary>
    public class frmMesajDialog : XtraForm {
        frmMesajDialog(string[] lines, Color renk, bool onay) {
            // The first line is the title and the rest is the body. ShowError("Uyarı", "a", "b")
            // gives the title "Uyarı" and two body lines. Null or no lines give an empty title and
            // an empty body.
            lines = lines == null || lines.Length == 0 ? new[] { "" } : lines;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = renk;
            Padding = new Padding(2);
            Text = lines[0];
            var font = new Font(FontFamily.GenericSansSerif, 13f);
            var mesaj = string.Join(Environment.NewLine, lines.Skip(1));
            var boyut = TextRenderer.MeasureText(mesaj, font, new Size(500, 0), TextFormatFlags.WordBreak);
            // The body is measured with word wrapping at 500 wide. The extra 150 leaves room for
            // the title strip and the buttons, and the total is capped at 600: a body 40 high
            // gives a height of 190.
            ClientSize = new Size(540, Math.Min(600, boyut.Height + 150));
            var baslik = new Label {
                Dock = DockStyle.Top, Height = 46, Text = lines[0], ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(10, 0, 0, 0), Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold)
            };
            var govde = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            var metin = new Label { Dock = DockStyle.Fill, Text = mesaj, Font = font, Padding = new Padding(16, 12, 16, 4) };
            var alt = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 58, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8) };
            // The button row flows right to left, so the first button added sits rightmost:
            // "Hayır" on the right and "Evet" to its left.
            SimpleButton Buton(string yazi, DialogResult sonuc) {
                var b = new SimpleButton { Text = yazi, DialogResult = sonuc, Size = new Size(120, 40), Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
                alt.Controls.Add(b);
                return b;
            }
            if (onay) {
                CancelButton = Buton("Hayır", DialogResult.No);
                AcceptButton = Buton("Evet", DialogResult.Yes);
                // Enter answers Yes and Escape answers No, and Yes starts with focus.
                Shown += (s, e) => ((Control)AcceptButton).Focus();
            }
            else AcceptButton = CancelButton = Buton("Tamam", DialogResult.OK);
            govde.Controls.Add(metin);
            // The button row is added after the text, so it docks to the bottom first and the text
            // fills the remaining space.
            govde.Controls.Add(alt);
            Controls.Add(govde);
            Controls.Add(baslik);
        }

        static DialogResult Goster(string[] lines, Color renk, bool onay) {
            // The using block disposes the form once ShowDialog returns.
            using (var f = new frmMesajDialog(lines, renk, onay))
                return f.ShowDialog();
        }

        /// <summary>
        /// ShowError and ShowInfo differ only in the skin colour they use. Their DialogResult is
        /// discarded.
        /// </summary>
        public static void ShowError(params string[] lines) => Goster(lines, DXSkinColors.FillColors.Danger, false);

        public static void ShowInfo(params string[] lines) => Goster(lines, DXSkinColors.FillColors.Primary, false);

        /// <summary>Yes or No.</summary>
        public static DialogResult ShowConfirmDialog(params string[] lines) => Goster(lines, DXSkinColors.FillColors.Question, true);
    }
}
