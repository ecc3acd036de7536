// Stand-in for the DevExpress tile controls (TileControl and the navigation TileBar): a
// FlowLayoutPanel showing one button per tile, written on plain WinForms because the real library
// can't be had here. A left click raises ItemClick; with ItemCheckMode set, a right click toggles
// Checked and raises CheckedChanged. A click takes the keyboard focus.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
    public enum TileItemCheckMode { None, Single, Multiple }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemBorderVisibility { Auto, Always, Never }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, ZoomInside, ZoomOutside, Squeeze }
    public enum TileControlScrollMode { Default, ScrollBar, ScrollButtons, Hidden }

    public class TileItemAppearances {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class TileItemElementImageOptions {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A text or image part of a tile.</summary>
    public class TileItemElement {
        public string Text { get; set; } = "";
        public TileItemContentAlignment TextAlignment { get; set; }
        public bool StretchHorizontal { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
    }

    public class TileItemEventArgs : EventArgs {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemElementCollection : Collection<TileItemElement> {
        readonly TileItem owner;
        internal TileItemElementCollection(TileItem owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileItemElement item) { base.InsertItem(index, item); owner.Refresh(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Refresh(); }
    }

    /// <summary>One tile: shown by its group's control as a button.</summary>
    public class TileItem : Component {
        class TileButton : Button {
            public TileButton() { SetStyle(ControlStyles.Selectable, false); FlatStyle = FlatStyle.Flat; Margin = new Padding(0); }
        }
        bool isChecked;
        Button view;
        public TileItem() {
            Elements = new TileItemElementCollection(this);
            AppearanceItem.Normal.Changed += (s, e) => Refresh();
        }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        /// <summary>The normal appearance (older name).</summary>
        public AppearanceObject Appearance => AppearanceItem.Normal;
        public TileItemElementCollection Elements { get; }
        public TileItemBorderVisibility BorderVisibility { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public TileItemSize ItemSize { get; set; } = TileItemSize.Medium;
        internal TileGroup Group { get; set; }
        internal TileControl Control => Group?.Control;
        public string Text {
            get => Elements.Count > 0 ? Elements[0].Text : "";
            set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].Text = value; Refresh(); }
        }
        public TileItemContentAlignment TextAlignment {
            get => Elements.Count > 0 ? Elements[0].TextAlignment : TileItemContentAlignment.Default;
            set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].TextAlignment = value; Refresh(); }
        }
        public bool Checked {
            get => isChecked;
            set {
                if (isChecked == value) return;
                isChecked = value;
                if (value && Control?.ItemCheckMode == TileItemCheckMode.Single)
                    foreach (var other in Control.AllItems().Where(i => i != this && i.isChecked)) { other.isChecked = false; other.Refresh(); }
                Refresh();
                var args = new TileItemEventArgs(this);
                CheckedChanged?.Invoke(this, args);
                Control?.RaiseItemCheckedChanged(args);
            }
        }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler CheckedChanged;
        public void PerformItemClick() {
            var args = new TileItemEventArgs(this);
            ItemClick?.Invoke(this, args);
            Control?.RaiseItemClick(args);
        }

        internal Button View {
            get {
                if (view == null) {
                    view = new TileButton();
                    view.MouseUp += (s, e) => {
                        if (e.Button == MouseButtons.Right && Control != null && Control.ItemCheckMode != TileItemCheckMode.None) Checked = !Checked;
                        else if (e.Button == MouseButtons.Left && Enabled) { Control?.Select(this); PerformItemClick(); }
                        Control?.RaiseClick(e);
                    };
                    Refresh();
                }
                return view;
            }
        }

        /// <summary>Redraws the tile's button from the elements and appearance.</summary>
        public void Refresh() {
            if (view == null) return;
            var c = Control;
            var normal = AppearanceItem.Normal;
            var baseLook = c?.AppearanceItem.Normal;
            var textElement = Elements.FirstOrDefault(e => !string.IsNullOrEmpty(e.Text));
            view.Text = string.Join("\n", Elements.Where(e => !string.IsNullOrEmpty(e.Text)).Select(e => e.Text));
            var image = Elements.Select(e => e.Image).FirstOrDefault(i => i != null);
            int size = c?.ItemSize ?? 120;
            int width = ItemSize == TileItemSize.Wide ? (c is DevExpress.XtraBars.Navigation.TileBar bar ? bar.WideTileWidth : size * 2) : size;
            if (c is DevExpress.XtraBars.Navigation.TileBar && ItemSize != TileItemSize.Wide) width = size;
            view.Size = new Size(width, size);
            var old = view.Image;
            view.Image = image == null ? null : new Bitmap(image, Fit(image.Size, new Size(width - 8, Math.Max(8, size - (view.Text.Length > 0 ? size / 3 : 8)))));
            old?.Dispose();
            view.ImageAlign = ContentAlignment.TopCenter;
            view.TextImageRelation = image != null && view.Text.Length > 0 ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            view.TextAlign = Align(textElement?.TextAlignment ?? TileItemContentAlignment.MiddleCenter);
            Color back = Pick(normal.BackColor, textElement?.Appearance.Normal.BackColor, baseLook?.BackColor, Color.FromArgb(23, 107, 209));
            view.BackColor = Color.FromArgb(255, back);
            view.ForeColor = Pick(textElement?.Appearance.Normal.ForeColor ?? Color.Empty, normal.ForeColor, baseLook?.ForeColor, Color.White);
            var font = textElement?.Appearance.Normal.Font ?? normal.Font ?? baseLook?.Font;
            if (font != null) view.Font = font;
            bool selected = c is DevExpress.XtraBars.Navigation.TileBar tb && tb.AllowSelectedItem && tb.SelectedItem == this;
            view.FlatAppearance.BorderSize = isChecked || selected ? 4 : BorderVisibility == TileItemBorderVisibility.Never ? 0 : 1;
            view.FlatAppearance.BorderColor = isChecked ? Color.Orange : selected ? Color.White : Pick(normal.BorderColor, Color.Empty, null, Color.Gray);
            view.Visible = Visible;
            view.Enabled = Enabled;
        }
        static Color Pick(Color first, Color? second, Color? third, Color fallback) =>
            !first.IsEmpty ? first : second.HasValue && !second.Value.IsEmpty ? second.Value : third.HasValue && !third.Value.IsEmpty ? third.Value : fallback;
        static Size Fit(Size image, Size box) {
            double k = Math.Min((double)box.Width / image.Width, (double)box.Height / image.Height);
            return new Size(Math.Max(1, (int)(image.Width * k)), Math.Max(1, (int)(image.Height * k)));
        }
        static ContentAlignment Align(TileItemContentAlignment a) =>
            a == TileItemContentAlignment.Default || a == TileItemContentAlignment.Manual ? ContentAlignment.MiddleCenter : (ContentAlignment)(1 << ((int)a - 1) / 3 * 4 + ((int)a - 1) % 3);
        protected override void Dispose(bool disposing) { if (disposing) view?.Dispose(); base.Dispose(disposing); }
    }

    public class TileItemCollection : Collection<TileItem> {
        readonly TileGroup owner;
        internal TileItemCollection(TileGroup owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileItem item) { item.Group = owner; base.InsertItem(index, item); owner.Control?.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Group = null; base.RemoveItem(index); owner.Control?.Rebuild(); }
        protected override void ClearItems() { foreach (var i in this) i.Group = null; base.ClearItems(); owner.Control?.Rebuild(); }
        protected override void SetItem(int index, TileItem item) { item.Group = owner; base.SetItem(index, item); owner.Control?.Rebuild(); }
    }

    public class TileGroup : Component {
        public TileGroup() { Items = new TileItemCollection(this); }
        public TileItemCollection Items { get; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        internal TileControl Control { get; set; }
    }

    public class TileGroupCollection : Collection<TileGroup> {
        readonly TileControl owner;
        internal TileGroupCollection(TileControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileGroup item) { item.Control = owner; base.InsertItem(index, item); owner.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Control = null; base.RemoveItem(index); owner.Rebuild(); }
        protected override void ClearItems() { foreach (var g in this) g.Control = null; base.ClearItems(); owner.Rebuild(); }
    }

    /// <summary>Tiles of all groups laid out as buttons in a flow.</summary>
    public class TileControl : FlowLayoutPanel, ISupportInitialize {
        int itemSize = 120;
        public TileControl() {
            Groups = new TileGroupCollection(this);
            AutoScroll = true;
            SetStyle(ControlStyles.Selectable, true);
            AppearanceItem.Normal.Changed += (s, e) => Rebuild();
        }
        public TileGroupCollection Groups { get; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        /// <summary>
        /// AllowDrag and AllowDragTilesBetweenGroups are only stored in this stub, and no tile can
        /// be dragged. In DevExpress, these let the user move tiles with the mouse.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool AllowDragTilesBetweenGroups { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int IndentBetweenGroups { get; set; }
        public int IndentBetweenItems { get; set; } = 8;
        public TileItemCheckMode ItemCheckMode { get; set; }
        public Padding ItemPadding { get; set; }
        public int ItemSize { get => itemSize; set { itemSize = value > 0 ? value : 120; Rebuild(); } }
        public int MaxId { get; set; }
        /// <summary>
        /// This stub ignores any value set to Orientation, and the getter only reports the panel's
        /// FlowDirection. In DevExpress, setting it switches the control between horizontal and
        /// vertical tile layout.
        /// </summary>
        public Orientation Orientation { get => FlowDirection == FlowDirection.TopDown ? Orientation.Vertical : Orientation.Horizontal; set { } }
        /// <summary>
        /// RowCount is only stored here, and the flow panel wraps buttons by its own width. In
        /// DevExpress, it sets the number of tile rows.
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// This stub never draws group captions, whatever ShowGroupText holds. In DevExpress,
        /// turning it on shows each group's Text above its tiles.
        /// </summary>
        public bool ShowGroupText { get; set; }
        public TileControlScrollMode ScrollMode { get => AutoScroll ? TileControlScrollMode.ScrollBar : TileControlScrollMode.Hidden; set => AutoScroll = value != TileControlScrollMode.Hidden; }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemCheckedChanged;
        internal System.Collections.Generic.IEnumerable<TileItem> AllItems() => Groups.SelectMany(g => g.Items);
        internal void RaiseItemClick(TileItemEventArgs e) => ItemClick?.Invoke(this, e);
        internal void RaiseItemCheckedChanged(TileItemEventArgs e) => ItemCheckedChanged?.Invoke(this, e);
        internal void RaiseClick(MouseEventArgs e) { OnMouseClick(e); OnClick(e); }
        /// <summary>A click in the area, a tile included, leaves the keyboard here, so KeyUp gets the keys pressed next.</summary>
        protected override void OnClick(EventArgs e) { base.OnClick(e); Focus(); }
        internal virtual void Select(TileItem item) { }
        /// <summary>Puts the buttons of the current tiles in place.</summary>
        internal void Rebuild() {
            SuspendLayout();
            var views = AllItems().Select(i => i.View).ToList();
            foreach (var c in Controls.Cast<Control>().Where(c => !views.Contains(c)).ToList()) Controls.Remove(c);
            int n = 0;
            // Rebuild does not read Group.Visible here, so tiles of a hidden group still get
            // buttons. In DevExpress, hiding a group hides its tiles.
            foreach (var item in AllItems()) {
                var v = item.View;
                v.Margin = new Padding(0, 0, IndentBetweenItems, IndentBetweenItems);
                if (v.Parent != this) Controls.Add(v);
                Controls.SetChildIndex(v, n++);
                item.Refresh();
            }
            ResumeLayout();
        }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each collection change during form
        /// setup rebuilds the buttons at once. DevExpress holds layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Navigation {
    using DevExpress.XtraEditors;

    public enum TileBarItemSize { Default, Medium, Wide }

    public class TileBarDropDownOptions {
        public Color BeakColor { get; set; }
    }

    public class TileBarItem : TileItem {
        public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
        public new TileBarItemSize ItemSize {
            get => base.ItemSize == TileItemSize.Wide ? TileBarItemSize.Wide : TileBarItemSize.Default;
            set => base.ItemSize = value == TileBarItemSize.Wide ? TileItemSize.Wide : TileItemSize.Medium;
        }
    }

    public class TileBarGroup : TileGroup { }

    /// <summary>A one-row tile strip; with AllowSelectedItem the clicked tile stays marked.</summary>
    public class TileBar : TileControl {
        int wideTileWidth = 180;
        TileItem selected;
        public TileBar() { ItemSize = 50; WrapContents = false; }
        public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
        public int WideTileWidth { get => wideTileWidth; set { wideTileWidth = value > 0 ? value : 180; Rebuild(); } }
        public bool AllowSelectedItem { get; set; }
        /// <summary>
        /// AutoSelectFocusedItem is only stored here, and the focused tile is never selected by it.
        /// In DevExpress, it makes the focused tile the selected one.
        /// </summary>
        public bool AutoSelectFocusedItem { get; set; }
        public TileItem SelectedItem { get => selected; set { var old = selected; selected = value; old?.Refresh(); value?.Refresh(); } }
        internal override void Select(TileItem item) { if (AllowSelectedItem) SelectedItem = item; }
    }
}
