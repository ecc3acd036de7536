/*
 * An on-screen keyboard: each key pressed is raised by KeyboardKeyDown as a SendKeys string (the
 * host focuses its box and calls SendKeys.Send). UseDefaultLayout: Turkish Q layout, else the
 * letters in alphabetical order. ⇧ switches between capitals and small letters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HizliSatis.Controls {
    /// <summary>
    /// Rebuilt by Olustur from the layout strings into buttons with width weights; Yerlestir places
    /// them by those weights, Harfler sets their case, and Bas turns each press into the string
    /// raised by KeyboardKeyDown.
    /// </summary>
    public class ucxKeyboard : XtraUserControl {
        public delegate void KeyDownEventHandler(string key);

        /// <summary>
        /// Keys are separated by spaces, and "key:weight" gives a key that many key widths (default
        /// 1). For example "⌫:1.5" is one and a half keys wide.
        /// </summary>
        static readonly string[] Rakamlar = { "1 2 3 4 5 6 7 8 9 0 * - ⌫:1.5" };
        static readonly string[] Q = { "Q W E R T Y U I O P Ğ Ü", "A S D F G H J K L Ş İ ,", "⇧:1.5 Z X C V B N M Ö Ç . ↵:1.5" };
        static readonly string[] Abc = { "A B C Ç D E F G Ğ H I İ", "J K L M N O Ö P R S Ş T", "⇧:1.5 U Ü V Y Z Q W X . ↵:1.5" };
        static readonly string[] Alt = { "@ ␣:6 / ← →" };
        /// <summary>
        /// Non-letter keys mapped to the SendKeys string they send; space is sent as a plain " ".
        /// </summary>
        static readonly Dictionary<string, string> Ozel = new Dictionary<string, string> {
            { "⌫", "{BACKSPACE}" }, { "↵", "{ENTER}" }, { "␣", " " }, { "←", "{LEFT}" }, { "→", "{RIGHT}" }
        };
        static readonly CultureInfo Tr = new CultureInfo("tr-TR");
        // Mono's SendKeys has no key codes for letters outside ASCII (Ş, Ğ, ı, ...): it throws and then sends
        // nothing more, so under mono those keys are disabled.
        static readonly bool Mono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// One list per on-screen row, top to bottom. Olustur refills it, Yerlestir lays it out and
        /// Harfler recases it.
        /// </summary>
        readonly List<List<(SimpleButton tus, float agirlik)>> satirlar = new List<List<(SimpleButton, float)>>();
        bool useDefaultLayout = true, kucukHarf;

        public ucxKeyboard() {
            // Not selectable, and the buttons have AllowFocus off, so a press leaves focus in the
            // host's box where SendKeys lands.
            SetStyle(ControlStyles.Selectable, false);
            Olustur();
        }

        public event KeyDownEventHandler KeyboardKeyDown;

        /// <summary>True: Turkish Q layout; false: alphabetical.</summary>
        public bool UseDefaultLayout {
            get => useDefaultLayout;
            set { useDefaultLayout = value; Olustur(); }
        }

        void Olustur() {
            SuspendLayout();
            // The old buttons are disposed, because Controls.Clear alone only detaches them.
            foreach (var c in Controls.Cast<Control>().ToList()) c.Dispose();
            Controls.Clear();
            satirlar.Clear();
            // The digit row, three letter rows of the chosen layout and the bottom row make five
            // rows.
            foreach (var satir in Rakamlar.Concat(useDefaultLayout ? Q : Abc).Concat(Alt)) {
                var liste = new List<(SimpleButton, float)>();
                foreach (var parca in satir.Split(' ')) {
                    var p = parca.Split(':');
                    var b = new SimpleButton { Text = p[0] == "␣" ? "Boşluk" : p[0], Tag = p[0], AllowFocus = false, Font = new Font(FontFamily.GenericSansSerif, 13f) };
                    b.Click += (s, e) => Bas((string)((Control)s).Tag);
                    Controls.Add(b);
                    // Parsed with the invariant culture, so "1.5" reads as 1.5 even where the
                    // comma is the decimal separator.
                    liste.Add((b, p.Length > 1 ? float.Parse(p[1], CultureInfo.InvariantCulture) : 1f));
                }
                satirlar.Add(liste);
            }
            Harfler();
            ResumeLayout();
            Yerlestir();
        }

        void Bas(string tus) {
            if (tus == "⇧") { kucukHarf = !kucukHarf; Harfler(); return; }
            string key;
            if (!Ozel.TryGetValue(tus, out key))
                key = "+^%~(){}[]".Contains(tus) ? "{" + tus + "}" : kucukHarf ? tus.ToLower(Tr) : tus;
            KeyboardKeyDown?.Invoke(key);
        }

        void Harfler() {
            foreach (var (b, _) in satirlar.SelectMany(s => s)) {
                var tus = (string)b.Tag;
                if (tus.Length != 1 || !char.IsLetter(tus[0])) continue;
                b.Text = kucukHarf ? tus.ToLower(Tr) : tus;
                b.Enabled = !Mono || b.Text[0] < 128;
            }
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            Yerlestir();
        }

        void Yerlestir() {
            if (satirlar.Count == 0) return;
            var en = satirlar.Max(s => s.Sum(t => t.agirlik));
            // The unit is the width over the widest row's weight. With 810 px and the Q layout,
            // the digit row weighs 13.5, so a unit is 60 px. The 12-key first row is then 720 px
            // wide and starts 45 px in.
            float birim = ClientSize.Width / en, yukseklik = (float)ClientSize.Height / satirlar.Count;
            for (int i = 0; i < satirlar.Count; i++) {
                var x = (ClientSize.Width - satirlar[i].Sum(t => t.agirlik) * birim) / 2;
                foreach (var (b, agirlik) in satirlar[i]) {
                    // A 1 px gap is left on every side of each key.
                    b.Bounds = new Rectangle((int)x + 1, (int)(i * yukseklik) + 1, (int)(agirlik * birim) - 2, (int)yukseklik - 2);
                    x += agirlik * birim;
                }
            }
        }
    }
}
