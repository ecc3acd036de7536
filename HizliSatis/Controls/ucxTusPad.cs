/*
 * The key pads of the sales screen (payment keys, function keys): buttons built from a key list
 * kept as JSON under Layout/, each key with a short key. Right click -> "Tuşları Düzenle" edits the
 * list after the YetkiKontrol check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace HizliSatis.Controls {
    /// <summary>A pad key: its caption and short key.</summary>
    public abstract class TusDto {
        /// <summary>
        /// The key's caption. ToString returns it, so the editor's list box shows each key by its
        /// caption, and the default ButonAdi builds the button name from it.
        /// </summary>
        public string Adi { get; set; }
        /// <summary>
        /// Stored in the JSON as the enum name. InvokeShortKey compares it with KeyData, so a
        /// shortcut with modifiers must hold them too, e.g. Control|F2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Keys KisaYol { get; set; }
        public override string ToString() => Adi;
    }

    /// <summary>A payment key (Layout/OdemeTuslari.json).</summary>
    public class PaymentKeyDto : TusDto {
        /// <summary>
        /// HesapKoduConverter reads this value from the grid's selected key to decide which account
        /// codes to offer.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentTypes OdemeTipi { get; set; }
        /// <summary>The cash account (NAKIT) or bank account (BANKA_KREDI_KARTI) code.</summary>
        [TypeConverter(typeof(HesapKoduConverter))]
        public string HesapKodu { get; set; }
        /// <summary>The register's payment type index used for this key.</summary>
        [TypeConverter(typeof(YazarkasaOdemeConverter))]
        public int YazarkasaOdemeIndex { get; set; }
    }

    /// <summary>A function key (Layout/FonksiyonTuslari.json).</summary>
    public class FunctionKeyDto : TusDto {
        /// <summary>
        /// ReadOnly keeps the property grid from changing which function a key runs. Its caption
        /// and short key can still be edited.
        /// </summary>
        [ReadOnly(true), JsonConverter(typeof(StringEnumConverter))]
        public Functions Fonksiyon { get; set; }
        /// <summary>
        /// The initializer runs before JSON values are applied, so a saved entry without this field
        /// reads back as true.
        /// </summary>
        public bool Gorunsun { get; set; } = true;
    }

    /// <summary>
    /// A subclass supplies the file, the default list and the click action. The virtual hooks below
    /// change filtering, naming, column count and editing.
    /// </summary>
    public abstract class ucxTusPad<T> : XtraUserControl where T : TusDto {
        public FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Null until the first LoadButtons or a saved edit. After that, LoadButtons reuses it and
        /// doesn't read the file again.
        /// </summary>
        protected List<T> tuslar;
        /// <summary>
        /// One menu is shared by the control, the panel and every button, so a right click anywhere
        /// on the pad offers editing.
        /// </summary>
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        protected ucxTusPad() {
            // With AllowFocus false on the buttons, clicking the pad doesn't take focus from the
            // control that holds it.
            SetStyle(ControlStyles.Selectable, false);
            flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(1) };
            menu.Items.Add("Tuşları Düzenle", null, (s, e) => Duzenle());
            ContextMenuStrip = flowLayoutPanel1.ContextMenuStrip = menu;
            flowLayoutPanel1.Resize += (s, e) => Boyutla();
            Controls.Add(flowLayoutPanel1);
        }

        /// <summary>Asked before the key list is edited; false refuses.</summary>
        public event Func<bool> YetkiKontrol;

        /// <summary>The key list's file under Layout/.</summary>
        protected abstract string Dosya { get; }
        /// <summary>
        /// Used when there is no saved list, and by Duzenle when tuslar is still null.
        /// </summary>
        protected abstract List<T> Varsayilan();
        protected abstract void Tikla(T tus);
        /// <summary>
        /// Runs on every LoadButtons, before the buttons are built, so it can adjust the list in
        /// place.
        /// </summary>
        protected virtual void Tamamla(List<T> liste) { }
        /// <summary>
        /// Keys filtered out get no button. InvokeShortKey searches the buttons, so their short
        /// keys don't fire either.
        /// </summary>
        protected virtual bool Gorunur(T tus) => true;
        protected virtual string ButonAdi(T tus) => "btn" + tus.Adi;
        /// <summary>
        /// Gets the number of shown buttons. Boyutla raises a result below 1 to 1.
        /// </summary>
        protected virtual int Sutun(int tusSayisi) => 4;
        /// <summary>
        /// When this is null, the editor has no Ekle or Sil buttons.
        /// </summary>
        protected virtual Func<object> YeniTus => null;
        /// <summary>
        /// Runs after the permission check, before the list is copied for editing.
        /// </summary>
        protected virtual void DuzenlemeOncesi() { }

        /// <summary>Builds the buttons from the key list (the set list, else Layout's file, else the defaults).</summary>
        public void LoadButtons() {
            if (tuslar == null)
                tuslar = LayoutHelper.Get<List<T>>(Dosya) ?? Varsayilan();
            Tamamla(tuslar);
            flowLayoutPanel1.SuspendLayout();
            // The old buttons are copied out before Clear and disposed afterwards, because Clear
            // only detaches them.
            var eskiler = flowLayoutPanel1.Controls.Cast<Control>().ToList();
            flowLayoutPanel1.Controls.Clear();
            eskiler.ForEach(c => c.Dispose());
            foreach (var tus in tuslar.Where(Gorunur)) {
                // Tag holds the key, which Click and InvokeShortKey read back. A key with a
                // shortcut gets it on a second line, e.g. "Nakit\n(F5)".
                var b = new SimpleButton {
                    Name = ButonAdi(tus), Tag = tus, AllowFocus = false, Margin = new Padding(2), ContextMenuStrip = menu,
                    Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), BackColor = Color.FromArgb(236, 240, 245),
                    Text = tus.Adi + (tus.KisaYol != Keys.None ? "\n(" + KisaYolMetni(tus.KisaYol) + ")" : "")
                };
                b.Click += (s, e) => Tikla((T)((Control)s).Tag);
                flowLayoutPanel1.Controls.Add(b);
            }
            Boyutla();
            flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>Presses the shown key whose short key this is; false when none has it.</summary>
        public bool InvokeShortKey(KeyEventArgs e) {
            // A press with no key code never matches, so keys whose KisaYol is None can't be
            // triggered this way.
            if (e == null || e.KeyCode == Keys.None) return false;
            // With duplicate shortcuts, the first shown button in list order wins.
            var b = flowLayoutPanel1.Controls.OfType<SimpleButton>().FirstOrDefault(x => ((T)x.Tag).KisaYol == e.KeyData);
            if (b == null) return false;
            Tikla((T)b.Tag);
            return true;
        }

        /// <summary>
        /// Invariant culture keeps the caption text the same on every system locale, e.g.
        /// Control|F2 gives "Ctrl+F2".
        /// </summary>
        public static string KisaYolMetni(Keys k) => new KeysConverter().ConvertToString(null, CultureInfo.InvariantCulture, k);

        /// <summary>
        /// Lays the buttons out as a grid of equal sizes that fills the panel.
        /// </summary>
        void Boyutla() {
            var butonlar = flowLayoutPanel1.Controls.OfType<SimpleButton>().ToList();
            if (butonlar.Count == 0) return;
            var sutun = Math.Max(1, Sutun(butonlar.Count));
            // Rounds up: 10 buttons in 4 columns need 3 rows.
            var satir = (butonlar.Count + sutun - 1) / sutun;
            var alan = flowLayoutPanel1.ClientSize;
            // The 2 subtracted covers the panel's 1-pixel padding on each side, and the 4 covers
            // each button's 2-pixel margins. With a 402×200 area, 4 columns and 3 rows, w is
            // 400/4−4 = 96.
            var w = Math.Max(60, (alan.Width - 2) / sutun - 4);
            // For the same area, h is 198/3−4 = 62, which lies inside the 44–90 clamp and is kept.
            var h = Math.Max(44, Math.Min(90, (alan.Height - 2) / satir - 4));
            foreach (var b in butonlar) b.Size = new Size(w, h);
        }

        void Duzenle() {
            // With no handler attached, editing is allowed.
            if (YetkiKontrol != null && !YetkiKontrol()) return;
            DuzenlemeOncesi();
            // The JSON round trip makes a deep copy, so edits made in a dialog that is then
            // cancelled never reach tuslar.
            var kopya = JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(tuslar ?? Varsayilan()));
            using (var f = new frmTusDuzenle(kopya, YeniTus)) {
                if (f.ShowDialog(FindForm()) != DialogResult.OK) return;
            }
            // Only after OK does the edited copy replace the list. It is then written to the file
            // and the buttons are rebuilt.
            tuslar = kopya;
            LayoutHelper.Save(tuslar, Dosya);
            LoadButtons();
        }
    }

    /// <summary>Edits a key list: order, and each key's fields; adds and removes keys when yeniTus is given.</summary>
    public class frmTusDuzenle : XtraForm {
        /// <summary>
        /// Edits liste in place. Duzenle passes a copy so that a cancelled dialog leaves no trace.
        /// </summary>
        public frmTusDuzenle(IList liste, Func<object> yeniTus) {
            Text = "Tuşları Düzenle";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(680, 420);
            var lst = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false, Font = new Font(Font.FontFamily, 11f) };
            var pg = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false, PropertySort = PropertySort.NoSort };
            var alt = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 42, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            // Refills the list and selects the index clamped into range, e.g. 5 with 3 items
            // selects 2. Selecting fires SelectedIndexChanged, which loads the grid. An empty list
            // clears the grid.
            void Doldur(int sec) {
                lst.Items.Clear();
                foreach (var o in liste) lst.Items.Add(o);
                if (lst.Items.Count > 0) lst.SelectedIndex = Math.Max(0, Math.Min(sec, lst.Items.Count - 1));
                else pg.SelectedObject = null;
            }
            // Moves the selected key one step. At either end it does nothing, and the moved key
            // stays selected.
            void Tasi(int yon) {
                int i = lst.SelectedIndex, j = i + yon;
                if (i < 0 || j < 0 || j >= liste.Count) return;
                var o = liste[i];
                liste.RemoveAt(i);
                liste.Insert(j, o);
                Doldur(j);
            }
            // The bar flows right to left, so the first button added sits rightmost. The OK and
            // Cancel buttons also become the Enter and Esc buttons.
            void Buton(string metin, Action islem, DialogResult sonuc = DialogResult.None) {
                var b = new SimpleButton { Text = metin, Size = new Size(90, 30), DialogResult = sonuc };
                if (islem != null) b.Click += (s, e) => islem();
                alt.Controls.Add(b);
                if (sonuc == DialogResult.OK) AcceptButton = b;
                if (sonuc == DialogResult.Cancel) CancelButton = b;
            }
            lst.SelectedIndexChanged += (s, e) => pg.SelectedObject = lst.SelectedItem;
            // Refilling after each edit makes the list show a changed caption, and the same index
            // stays selected.
            pg.PropertyValueChanged += (s, e) => { var i = lst.SelectedIndex; Doldur(i); };
            Buton("Kaydet", null, DialogResult.OK);
            Buton("İptal", null, DialogResult.Cancel);
            Buton("Aşağı", () => Tasi(1));
            Buton("Yukarı", () => Tasi(-1));
            if (yeniTus != null) {
                // After a removal, the key that moved into the same place is selected, or the new
                // last key.
                Buton("Sil", () => { if (lst.SelectedIndex >= 0) { var i = lst.SelectedIndex; liste.RemoveAt(i); Doldur(i); } });
                // The new object must be of the list's element type. A List<T> seen as IList
                // throws on any other type.
                Buton("Ekle", () => { liste.Add(yeniTus()); Doldur(liste.Count - 1); });
            }
            // The fill grid is added first and the bottom bar last, so the bar takes the full
            // width and the grid gets the space that is left.
            Controls.Add(pg);
            Controls.Add(lst);
            Controls.Add(alt);
            Doldur(0);
        }
    }

    /// <summary>Offers the account codes of the payment type (cash accounts for NAKIT, banks for cards).</summary>
    public class HesapKoduConverter : StringConverter {
        /// <summary>
        /// Set from outside. While it is null the grid shows no list and the code is typed freely.
        /// </summary>
        internal static Func<PaymentTypes, IEnumerable<string>> Kodlar;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => Kodlar != null;
        /// <summary>
        /// Not exclusive, so a code that isn't in the list is still accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;
        /// <summary>
        /// The codes are chosen by the selected key's payment type, with NAKIT when there is no
        /// PaymentKeyDto.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
            new StandardValuesCollection((Kodlar?.Invoke((context?.Instance as PaymentKeyDto)?.OdemeTipi ?? PaymentTypes.NAKIT) ?? Enumerable.Empty<string>()).ToList());
    }

    /// <summary>Offers the register's payment types, shown as "index - name".</summary>
    public class YazarkasaOdemeConverter : Int32Converter {
        /// <summary>
        /// While this is null or empty, the index is edited as a plain number.
        /// </summary>
        internal static List<YazarkasaOdemeTipiDto> Tipler;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => Tipler?.Count > 0;
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
            new StandardValuesCollection(Tipler.Select(t => t.Index).ToList());
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            // A known index is shown with its name, e.g. 3 becomes "3 - " plus the type's Adi. An
            // unknown index stays a plain number.
            var tip = value is int i && destinationType == typeof(string) ? Tipler?.FirstOrDefault(t => t.Index == i) : null;
            return tip != null ? tip.Index + " - " + tip.Adi : base.ConvertTo(context, culture, value, destinationType);
        }
        /// <summary>
        /// Reads back the text before the first '-', so "3 - ..." parses as 3.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string s ? base.ConvertFrom(context, culture, s.Split('-')[0].Trim()) : base.ConvertFrom(context, culture, value);
    }
}
