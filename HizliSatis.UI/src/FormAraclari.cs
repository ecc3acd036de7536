/*
 * Small builders shared by the till's code-built dialogs: the form frame, read-only grids over
 * object lists, buttons and a button row, and colours stored as text in the quick-access layouts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HizliSatis.UI {
    static class FormAraclari {
        /// <summary>Titles the dialog, sizes it and centres it on its owner, with a touch-friendly font.</summary>
        public static void Hazirla(Form f, string baslik, int genislik, int yukseklik) {
            f.Text = baslik;
            f.Font = new Font(f.Font.FontFamily, 11f);
            f.ClientSize = new Size(genislik, yukseklik);
            f.StartPosition = FormStartPosition.CenterParent;
            f.MinimizeBox = f.MaximizeBox = false;
            f.ShowInTaskbar = false;
        }

        /// <summary>A read-only grid; each column is "Alan|Başlık" or "Alan|Başlık|biçim" (e.g. n2, g).</summary>
        public static DataGridView Izgara(params string[] kolonlar) {
            var g = new DataGridView {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, AutoGenerateColumns = false, RowHeadersVisible = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            foreach (var k in kolonlar) KolonEkle(g, k);
            return g;
        }

        public static DataGridViewColumn KolonEkle(DataGridView g, string tanim, bool onay = false) {
            var p = tanim.Split('|');
            DataGridViewColumn c = onay ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            c.DataPropertyName = c.Name = p[0];
            if (onay) { c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; c.Width = 50; }
            c.HeaderText = p.Length > 1 ? p[1] : p[0];
            if (p.Length > 2) {
                c.DefaultCellStyle.Format = p[2];
                if (p[2].StartsWith("n")) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g.Columns.Add(c);
            return c;
        }

        public static Button Buton(string metin, DialogResult sonuc = DialogResult.None, EventHandler tiklama = null) {
            var b = new Button { Text = metin, DialogResult = sonuc, AutoSize = true, MinimumSize = new Size(110, 44), Margin = new Padding(4) };
            if (tiklama != null) b.Click += tiklama;
            return b;
        }

        /// <summary>A row docked at the bottom; the buttons line up from the right in the given order.</summary>
        public static FlowLayoutPanel ButonSatiri(params Control[] butonlar) {
            var p = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            p.Controls.AddRange(Enumerable.Reverse(butonlar).ToArray());
            return p;
        }

        /// <summary>A colour as stored in the layouts: its name when it has one, else #RRGGBB.</summary>
        public static string RenkYaz(Color c) => ColorTranslator.ToHtml(c);

        public static Color RenkOku(string s, Color varsayilan) {
            try {
                return string.IsNullOrEmpty(s) ? varsayilan : ColorTranslator.FromHtml(s);
            }
            catch (Exception) {
                return varsayilan;
            }
        }
    }
}
