/*
 * The common look of the sign-in form's steps: a white column of a title, labels, fields and large
 * touch buttons, as wide as the form's 500-pixel step panel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HizliSatis.UI.UserControls {
    static class Adim {
        public const int Genislik = 420;
        public static readonly Font YaziFont = new Font(FontFamily.GenericSansSerif, 13f);
        public static readonly Color Mavi = Color.FromArgb(0, 114, 198), Gri = Color.FromArgb(120, 130, 140);

        /// <summary>The step's column, filled from the top.</summary>
        public static FlowLayoutPanel Sutun(UserControl uc, string baslik) {
            uc.BackColor = Color.White;
            var p = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(30, 50, 20, 20) };
            p.Controls.Add(Etiket(baslik, new Font(FontFamily.GenericSansSerif, 22f, FontStyle.Bold), Mavi, 56));
            uc.Controls.Add(p);
            return p;
        }

        public static Label Etiket(string metin, Font font = null, Color? renk = null, int yukseklik = 30) =>
            new Label { Text = metin, Font = font ?? YaziFont, ForeColor = renk ?? Color.FromArgb(40, 40, 40), Size = new Size(Genislik, yukseklik), Margin = new Padding(0, 6, 0, 0) };

        /// <summary>A red line for the step's messages.</summary>
        public static Label Mesaj() => Etiket("", null, Color.Firebrick, 52);

        public static TextBox Kutu(bool sifre = false) =>
            new TextBox { Font = new Font(FontFamily.GenericSansSerif, 16f), Width = Genislik, UseSystemPasswordChar = sifre, Margin = new Padding(0, 2, 0, 8) };

        public static ComboBox Liste() =>
            new ComboBox { Font = new Font(FontFamily.GenericSansSerif, 14f), Width = Genislik, DropDownStyle = ComboBoxStyle.DropDownList, Margin = new Padding(0, 2, 0, 6) };

        public static SimpleButton Buton(string metin, Color renk, int genislik = Genislik) =>
            new SimpleButton { Text = metin, Size = new Size(genislik, 56), BackColor = renk, ForeColor = Color.White, FlatStyle = FlatStyle.Flat,
                Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold), Margin = new Padding(0, 10, 10, 0) };

        /// <summary>Buttons side by side, each half the column wide.</summary>
        public static FlowLayoutPanel Satir(params Control[] butonlar) {
            var satir = new FlowLayoutPanel { Size = new Size(Genislik + 10, 70), Margin = Padding.Empty };
            foreach (var b in butonlar) { b.Width = (Genislik + 10) / butonlar.Length - 10; satir.Controls.Add(b); }
            return satir;
        }
    }
}
