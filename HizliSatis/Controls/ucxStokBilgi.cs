/*
 * The input line of the sales screen: the document-type switch (Fiş / Fatura / İade) and the box
 * where barcodes, "quantity*barcode" and payment amounts are typed or scanned. Every key pressed in
 * the box is reported by OnStokBilgiEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Controls.Events;
using HizliSatis.Core.Helper;

namespace HizliSatis.Controls {
    public class ucxStokBilgi : XtraUserControl {
        readonly SimpleButton btnBelge;
        readonly TextBox txtGiris;

        public ucxStokBilgi() {
            var menu = new ContextMenuStrip { Font = new Font(FontFamily.GenericSansSerif, 14f) };
            foreach (EvrakTipleri tur in Enum.GetValues(typeof(EvrakTipleri))) {
                var secilen = tur;
                menu.Items.Add(tur.GetEnumItemDisplayText(), null,
                    (s, e) => OnBelgeTurChangeEvent?.Invoke(this, new BelgeTurChangeEventArgs { BelgeTuru = secilen }));
            }
            btnBelge = new SimpleButton {
                Dock = DockStyle.Left, Width = 120, Text = "Fiş", AllowFocus = false, BackColor = Color.FromArgb(23, 107, 209),
                ForeColor = Color.White, Font = new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold)
            };
            btnBelge.Click += (s, e) => menu.Show(btnBelge, 0, btnBelge.Height);
            txtGiris = new TextBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 22f), BorderStyle = BorderStyle.FixedSingle };
            txtGiris.KeyDown += (s, e) => {
                OnStokBilgiEvent?.Invoke(this, new StokBilgiEventArgs { Key = e, Value = txtGiris.Text });
                if (e.Handled || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    e.SuppressKeyPress = true;
            };
            Controls.Add(txtGiris);
            Controls.Add(btnBelge);
        }

        /// <summary>A key pressed in the input box, with the box's text.</summary>
        public event EventHandler<StokBilgiEventArgs> OnStokBilgiEvent;
        /// <summary>A document type chosen on the switch; the handler decides and calls SetBelgeText.</summary>
        public event EventHandler<BelgeTurChangeEventArgs> OnBelgeTurChangeEvent;

        public void SetBelgeText(string text) => btnBelge.Text = text;

        public string GetText() => txtGiris.Text;

        public void ClearInput() => txtGiris.Clear();

        /// <summary>Empties the box and puts the cursor back in it.</summary>
        public void Clear() {
            ClearInput();
            InvokeFocusText();
        }

        public void InvokeFocusText() {
            txtGiris.Focus();
            txtGiris.SelectionStart = txtGiris.TextLength;
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            InvokeFocusText();
        }
    }
}
