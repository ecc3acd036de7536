// Stand-in for DevExpress.XtraBars (bar items, ribbon, status bar, alert windows, tab pane),
// written on plain WinForms because the real library can't be had here: bar items are ToolStrip
// buttons, the ribbon is a ToolStrip showing its pages' groups, the status bar a StatusStrip, the
// tab pane a TabControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars {
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>A bar/ribbon command: a ToolStrip button that raises ItemClick.</summary>
    public class BarItem : ToolStripButton {
        string caption = "";
        bool allowHtmlText;
        public BarItem() { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText; TextImageRelation = TextImageRelation.ImageAboveText; }
        public string Caption { get => caption; set { caption = value ?? ""; Text = allowHtmlText ? HtmlText.Strip(caption) : caption; } }
        public bool AllowHtmlText { get => allowHtmlText; set { allowHtmlText = value; Caption = caption; } }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        /// <summary>
        /// OnlyInCustomizing and OnlyInRuntime both leave the item shown, and both read back as
        /// Always; in DevExpress an OnlyInCustomizing item stays hidden outside customization mode.
        /// </summary>
        public BarItemVisibility Visibility { get => Available ? BarItemVisibility.Always : BarItemVisibility.Never; set => Available = value != BarItemVisibility.Never; }
        public event ItemClickEventHandler ItemClick;
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
        /// <summary>
        /// ImageOptions images reach the button only when a ribbon shows the item, so they never
        /// show on a status bar, and SvgImage is never used; DevExpress shows these images wherever
        /// the item is placed.
        /// </summary>
        internal void ShowImage() { if (Image == null) Image = ImageOptions.LargeImage ?? ImageOptions.Image; }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>Text shown on a bar; clicking it does nothing but raise ItemClick.</summary>
    public class BarStaticItem : BarItem {
        public BarStaticItem() { TextImageRelation = TextImageRelation.ImageBeforeText; }
        /// <summary>
        /// Only the text is painted, so an image set on the item and the hover or pressed
        /// background are not drawn; a DevExpress static item can show its image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(Point.Empty, Size), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>Button offering the skins. The only look here is the WinForms one, so it lists the
    /// current skin name and keeps what is picked in UserLookAndFeel.Default.</summary>
    public class SkinDropDownButtonItem : BarItem {
        public SkinDropDownButtonItem() { Caption = "Tema"; }
        protected override void OnClick(EventArgs e) {
            var menu = new ContextMenuStrip();
            var name = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            menu.Items.Add(name, null, (s, a) => DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(name));
            if (Owner != null) menu.Show(Owner, new Point(Bounds.Left, Bounds.Bottom));
            base.OnClick(e);
        }
    }

    public class SkinPaletteDropDownButtonItem : BarItem {
        public SkinPaletteDropDownButtonItem() { Caption = "Palet"; }
    }

    public class BarItemLinkCollection : Collection<BarItem> {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraBars.Ribbon {
    using DevExpress.XtraBars;

    public class RibbonPageGroup : Component {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup> {
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
    }

    public class RibbonPage : Component {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage> {
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
    }

    /// <summary>A ToolStrip showing the items of its pages' groups, group after group.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize {
        bool shown;
        public RibbonControl() { Dock = DockStyle.Top; GripStyle = ToolStripGripStyle.Hidden; ImageScalingSize = new Size(32, 32); }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        /// <summary>All the items of the ribbon (the commands its groups show).</summary>
        public new BarItemLinkCollection Items { get; } = new BarItemLinkCollection();
        public void BeginInit() { }
        public void EndInit() => ShowItems();
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ShowItems(); }
        /// <summary>
        /// Runs only once, at EndInit or handle creation, whichever comes first, so groups or item
        /// links added later never appear, whereas a DevExpress ribbon shows them; it also puts
        /// every page's groups in one strip instead of showing only the selected page's groups.
        /// </summary>
        void ShowItems() {
            if (shown) return;
            shown = true;
            foreach (var group in Pages.SelectMany(p => p.Groups)) {
                if (base.Items.Count > 0) base.Items.Add(new ToolStripSeparator());
                foreach (var item in group.ItemLinks) { item.ShowImage(); base.Items.Add(item); }
            }
        }
    }

    public class RibbonStatusBar : StatusStrip {
        public RibbonStatusBar() { ItemLinks.Attach(this); }
        public RibbonControl Ribbon { get; set; }
        public StatusBarItemLinks ItemLinks { get; } = new StatusBarItemLinks();
    }

    /// <summary>The status bar's items, shown on it as they are added.</summary>
    public class StatusBarItemLinks : Collection<BarItem> {
        StatusStrip owner;
        internal void Attach(StatusStrip strip) { owner = strip; }
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); owner.Items.Insert(index, item); }
        protected override void RemoveItem(int index) { owner.Items.Remove(this[index]); base.RemoveItem(index); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraBars.Alerter {
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    /// <summary>The small window an AlertControl shows; it closes itself after a delay.</summary>
    public class AlertForm : Form {
        public AlertForm() {
            FormBorderStyle = FormBorderStyle.FixedToolWindow; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.Manual; Size = new Size(340, 130);
        }
        public double OpacityLevel { get => Opacity; set => Opacity = value; }
    }

    public class AlertFormEventArgs : EventArgs {
        public AlertFormEventArgs(AlertForm form) { AlertForm = form; }
        public AlertForm AlertForm { get; }
    }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    /// <summary>Shows short non-modal messages in a corner of the screen.</summary>
    public class AlertControl : Component {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public bool AllowHtmlText { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        /// <summary>
        /// FormShowingEffect and ShowPinButton are stored but never read by Show, so the window
        /// appears at once and has no pin button, unlike a DevExpress alert window.
        /// </summary>
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public int AutoFormDelay { get; set; } = 7000;
        public event AlertFormEventHandler BeforeFormShow;
        public event AlertFormEventHandler FormClosing;

        public void Show(Form owner, string caption, string text) => Show(owner, caption, text, "", null, null);
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, caption, text, "", image, null);
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image) => Show(owner, caption, text, hotTrackedText, image, null);
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag) {
            string Plain(string s) => AllowHtmlText ? HtmlText.Strip(s) : s ?? "";
            var form = new AlertForm { Text = Plain(caption), Tag = tag };
            var picture = new PictureBox { Image = image, Dock = DockStyle.Left, Width = image != null ? Math.Min(64, image.Width + 8) : 0, SizeMode = PictureBoxSizeMode.CenterImage };
            var label = new Label { Text = Plain(text) + (string.IsNullOrEmpty(hotTrackedText) ? "" : "\n" + Plain(hotTrackedText)), Dock = DockStyle.Fill, Padding = new System.Windows.Forms.Padding(6) };
            form.Controls.Add(label);
            form.Controls.Add(picture);
            var area = (owner != null ? Screen.FromControl(owner) : Screen.PrimaryScreen).WorkingArea;
            bool left = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft;
            bool top = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight;
            form.Location = new Point(left ? area.Left + 8 : area.Right - form.Width - 8, top ? area.Top + 8 : area.Bottom - form.Height - 8);
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(form));
            var timer = new Timer { Interval = Math.Max(500, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); FormClosing?.Invoke(this, new AlertFormEventArgs(form)); form.Dispose(); };
            form.Show();
            timer.Start();
        }
    }
}

namespace DevExpress.XtraBars.Navigation {
    public class NavigationPageBase : TabPage {
        public string Caption { get => Text; set => Text = value; }
        public string PageText { get => Text; set => Text = value; }
    }

    public class TabNavigationPage : NavigationPageBase { }

    public class TabPanePageCollection {
        readonly TabControl owner;
        internal TabPanePageCollection(TabControl owner) { this.owner = owner; }
        public int Count => owner.TabPages.Count;
        public NavigationPageBase this[int index] => (NavigationPageBase)owner.TabPages[index];
        public void Add(NavigationPageBase page) { if (!owner.TabPages.Contains(page)) owner.TabPages.Add(page); }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
    }

    public class TabPane : TabControl, ISupportInitialize {
        public TabPane() { Pages = new TabPanePageCollection(this); }
        public TabPanePageCollection Pages { get; }
        public NavigationPageBase SelectedPage { get => SelectedTab as NavigationPageBase; set => SelectedTab = value; }
        public int SelectedPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
