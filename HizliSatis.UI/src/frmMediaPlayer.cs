/*
 * The waiting screen shown while the till is idle: the pictures in Media/ (working folder) one
 * after another, or a plain welcome text when there are none.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI {
    /// <summary>
    /// Each picture stays until the timer's next tick; the list is read once, when the form is
    /// first shown, and the Media folder is not watched after that.
    /// </summary>
    public class frmMediaPlayer : XtraForm {
        static readonly string[] Uzantilar = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };
        /// <summary>
        /// The value is the timer interval in milliseconds, so each picture stays for 8 seconds.
        /// </summary>
        const int ResimSuresi = 8000;

        readonly PictureBox resim = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };
        readonly Label yazi = new Label {
            Dock = DockStyle.Fill, Text = "HOŞ GELDİNİZ", ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter,
            Font = new Font(SystemFonts.DefaultFont.FontFamily, 72f, FontStyle.Bold)
        };
        readonly Timer zamanlayici = new Timer { Interval = ResimSuresi };
        string[] dosyalar = new string[0];
        /// <summary>
        /// Starting at -1 makes the first Sonraki call land on index 0.
        /// </summary>
        int sira = -1;

        public frmMediaPlayer() {
            Text = "Bekleme Ekranı";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            Controls.Add(resim);
            Controls.Add(yazi);
            zamanlayici.Tick += (s, e) => Sonraki();
            Shown += (s, e) => {
                var klasor = IOHelper.Combine(IOHelper.GetAppPath(), "Media");
                if (Directory.Exists(klasor))
                    dosyalar = Directory.GetFiles(klasor).Where(f => Uzantilar.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f).ToArray();
                Sonraki();
                // With a single picture there is nothing to rotate to, so it is shown once and the
                // timer never starts.
                if (dosyalar.Length > 1) zamanlayici.Start();
            };
            // Only the last picture shown is still held here; earlier ones are disposed as they
            // are replaced.
            FormClosed += (s, e) => { zamanlayici.Dispose(); resim.Image?.Dispose(); };
        }

        /// <summary>Shows the next picture that can be read; the text stays when none can.</summary>
        void Sonraki() {
            // The loop runs at most once per listed file, so one call tries each file at most
            // once. With no files it never runs, which also keeps the modulo below from dividing
            // by zero, and the welcome text stays. When no file can be read, whatever is on screen
            // stays unchanged.
            for (int i = 0; i < dosyalar.Length; i++) {
                // This wraps around the list: with 3 files and sira at 2, the next index is 0.
                sira = (sira + 1) % dosyalar.Length;
                try {
                    Image yeni;
                    using (var s = File.OpenRead(dosyalar[sira]))
                    using (var okunan = Image.FromStream(s))
                        yeni = new Bitmap(okunan);
                    var eski = resim.Image;
                    resim.Image = yeni;
                    // The old image is disposed only after the PictureBox holds the new one, so
                    // the control never draws a disposed image.
                    eski?.Dispose();
                    resim.Visible = true;
                    yazi.Visible = false;
                    return;
                }
                catch (Exception) {
                    // not a readable picture: try the next one
                }
            }
        }
    }
}
