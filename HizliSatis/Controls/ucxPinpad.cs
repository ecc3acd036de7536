/*
 * The on-screen number pad of the sales screen: each key is raised by OnPinpadClick as a SendKeys
 * string (digits, "*", ",", backspace, clear, enter). UseKeyboard shows the full keyboard instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HizliSatis.Controls {
    public class ucxPinpad : XtraUserControl {
        static readonly (string metin, string key)[] Tuslar = {
            ("7", "7"), ("8", "8"), ("9", "9"), ("⌫", "{BACKSPACE}"),
            ("4", "4"), ("5", "5"), ("6", "6"), ("C", "{HOME}+{END}{DEL}"),
            ("1", "1"), ("2", "2"), ("3", "3"), ("*", "*"),
            ("0", "0"), ("00", "00"), (",", ","), ("↵", "{ENTER}")
        };
        readonly TableLayoutPanel tablo = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 4 };
        readonly ucxKeyboard klavye = new ucxKeyboard { Dock = DockStyle.Fill, Visible = false };
        bool klavyeli;

        public ucxPinpad() {
            SetStyle(ControlStyles.Selectable, false);
            for (int i = 0; i < 4; i++) {
                tablo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                tablo.RowStyles.Add(new RowStyle(SizeType.Percent, 25));
            }
            foreach (var (metin, key) in Tuslar) {
                var b = new SimpleButton {
                    Text = metin, Dock = DockStyle.Fill, AllowFocus = false, Margin = new Padding(2),
                    Font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold), BackColor = key.StartsWith("{") ? Color.FromArgb(225, 230, 238) : Color.White
                };
                b.Click += (s, e) => OnPinpadClick?.Invoke(key);
                tablo.Controls.Add(b);
            }
            klavye.KeyboardKeyDown += key => OnPinpadClick?.Invoke(key);
            Controls.Add(tablo);
            Controls.Add(klavye);
        }

        /// <summary>A key pressed, as a SendKeys string.</summary>
        public event Action<string> OnPinpadClick;

        /// <summary>True: the full on-screen keyboard instead of the number pad.</summary>
        public bool UseKeyboard {
            get => klavyeli;
            set { klavyeli = value; klavye.Visible = value; tablo.Visible = !value; }
        }
    }
}
