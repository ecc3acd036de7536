// Stand-in for DevExpress.XtraLayout: a Panel that keeps its items' controls at their designer
// bounds (scaled with the panel), shows item captions as labels, turns tabbed groups into a
// TabControl and hides the hidden items; written on plain WinForms because the real library can't
// be had here. SaveLayoutToXml/RestoreLayoutFromXml keep the items' bounds and visibility.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils {
    public struct Padding {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout.Customization {
    /// <summary>Base of a form that lets the user change a LayoutControl's layout.</summary>
    public class UserCustomizationForm : XtraForm {
        public LayoutControl OwnerControl { get; internal set; }
    }
}

namespace DevExpress.XtraLayout {
    public class BaseLayoutItem : Component, ISupportInitialize {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();
        internal IEnumerable<BaseLayoutItem> All() => new[] { this }.Concat(Children.SelectMany(c => c.All()));
    }

    public class LayoutControlItem : BaseLayoutItem {
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        internal Label Caption;
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        internal override IEnumerable<BaseLayoutItem> Children => Items;
    }

    public class LayoutGroupCollection : List<LayoutControlGroup> {
        public void AddRange(BaseLayoutItem[] items) => AddRange(items.OfType<LayoutControlGroup>());
    }

    public class TabPageAppearances {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class TabbedControlGroup : BaseLayoutItem {
        public LayoutGroupCollection TabPages { get; } = new LayoutGroupCollection();
        /// <summary>
        /// Setting this after the tabs are built does not switch the TabControl's shown page,
        /// unlike DevExpress, which selects that tab; only the user's tab clicks flow back into it.
        /// </summary>
        public LayoutControlGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get => TabPages.IndexOf(SelectedTabPage); set => SelectedTabPage = TabPages[value]; }
        public TabPageAppearances AppearanceTabPage { get; } = new TabPageAppearances();
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
    }

    public class OptionsCustomizationForm {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public string DefaultSaveDirectory { get; set; }
        public string DefaultRestoreDirectory { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController {
        readonly Dictionary<Control, Rectangle> designBounds = new Dictionary<Control, Rectangle>();
        Size designSize;
        bool applied;
        Type customizationFormType;
        public LayoutControlGroup Root { get; set; }
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public bool AllowCustomization { get; set; } = true;
        public void RegisterUserCustomizationForm(Type formType) { customizationFormType = formType; }
        /// <summary>Opens the registered customization form (if any) for this control.</summary>
        public void ShowCustomizationForm() {
            // Nothing opens unless a form type was registered, unlike DevExpress, which falls back
            // to its built-in customization form.
            if (!AllowCustomization || customizationFormType == null) return;
            var f = (Form)Activator.CreateInstance(customizationFormType);
            if (f is Customization.UserCustomizationForm u) u.OwnerControl = this;
            f.Show(FindForm());
        }
        public IEnumerable<BaseLayoutItem> Items => (Root?.All() ?? Enumerable.Empty<BaseLayoutItem>()).Concat(HiddenItems.SelectMany(h => h.All()));

        public void BeginInit() { }
        public void EndInit() => Apply();
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Apply(); }

        void Apply() {
            // Runs only once, so items or controls added after the first EndInit or handle
            // creation get no caption, tab page or scaling, whereas DevExpress keeps laying out
            // changed items.
            if (applied || Root == null) return;
            applied = true;
            SuspendLayout();
            foreach (var item in HiddenItems.SelectMany(h => h.All()).OfType<LayoutControlItem>())
                if (item.Control != null) item.Control.Visible = false;
            foreach (var item in Root.All().OfType<LayoutControlItem>()) AddCaption(item);
            foreach (var tabs in Root.All().OfType<TabbedControlGroup>().ToList()) MakeTabs(tabs);
            designSize = Size;
            foreach (Control c in Controls) designBounds[c] = c.Bounds;
            ResumeLayout();
        }

        void AddCaption(LayoutControlItem item) {
            var c = item.Control;
            if (c == null || !item.TextVisible || string.IsNullOrEmpty(item.Text) || c.Parent != this) return;
            var font = item.AppearanceItemCaption.Font ?? Font;
            int w = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, font).Width;
            // The caption is a separate Label placed left of the control with a 5-pixel gap and
            // cut off at x 0; DevExpress draws the caption inside the item's own area instead.
            item.Caption = new Label { Text = item.Text, Font = font, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft,
                Bounds = new Rectangle(Math.Max(0, c.Left - w - 5), c.Top, w, Math.Max(c.Height, item.TextSize.Height)) };
            Controls.Add(item.Caption);
        }

        static IEnumerable<Control> ControlsOf(BaseLayoutItem group) => group.All().OfType<LayoutControlItem>()
            .SelectMany(i => new Control[] { i.Control, i.Caption }).Where(c => c != null);

        void MakeTabs(TabbedControlGroup tabs) {
            var all = tabs.TabPages.SelectMany(ControlsOf).Where(c => c.Parent == this).ToList();
            if (all.Count == 0) return;
            var u = all.Select(c => c.Bounds).Aggregate(Rectangle.Union);
            var tc = new TabControl { Bounds = new Rectangle(Math.Max(0, u.X - 8), Math.Max(0, u.Y - 30), u.Width + 24, u.Height + 44) };
            var header = tabs.AppearanceTabPage.Header.Font;
            if (header != null) tc.Font = header;
            foreach (var page in tabs.TabPages) {
                var tp = new TabPage(page.Text ?? page.Name);
                foreach (var c in ControlsOf(page).Where(c => c.Parent == this).ToList()) {
                    var b = c.Bounds;
                    Controls.Remove(c);
                    c.Location = new Point(b.X - u.X + 4, b.Y - u.Y + 4);
                    tp.Controls.Add(c);
                }
                tc.TabPages.Add(tp);
            }
            if (tabs.SelectedTabPageIndex >= 0) tc.SelectedIndex = tabs.SelectedTabPageIndex;
            tc.SelectedIndexChanged += (s, e) => tabs.SelectedTabPage = tabs.TabPages[tc.SelectedIndex];
            Controls.Add(tc);
        }

        /// <summary>Keeps each control at its designer bounds, scaled by how the panel has grown.</summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            Rescale();
        }
        /// <summary>The form's font autoscaling scales the children once more after OnResize: put them back.</summary>
        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            Rescale();
        }
        bool rescaling;
        void Rescale() {
            if (rescaling || designSize.Width <= 0 || designSize.Height <= 0) return;
            rescaling = true;
            // Each control is stretched by the panel's growth ratio: a 100-wide control in a
            // 400-wide design becomes 150 wide at 600. DevExpress instead shares extra space by
            // its size constraints.
            double kx = (double)Width / designSize.Width, ky = (double)Height / designSize.Height;
            SuspendLayout();
            foreach (var p in designBounds.Where(p => p.Key.Parent == this && p.Key.Dock == DockStyle.None)) {
                var b = p.Value;
                p.Key.Bounds = new Rectangle((int)(b.X * kx), (int)(b.Y * ky), (int)(b.Width * kx), (int)(b.Height * ky));
            }
            ResumeLayout();
            rescaling = false;
        }

        /// <summary>Writes each item's name, bounds (at designer scale) and visibility.</summary>
        public void SaveLayoutToXml(string path) {
            // Only named items that have a control are written, in this stub's own XML format.
            // Groups, empty space and the selected tab are not saved, and files from DevExpress's
            // own serializer cannot be read back.
            var doc = new XElement("Layout", Items.OfType<LayoutControlItem>().Where(i => i.Control != null && i.Name != null).Select(i => {
                var b = designBounds.TryGetValue(i.Control, out var r) ? r : i.Control.Bounds;
                return new XElement("Item", new XAttribute("Name", i.Name), new XAttribute("X", b.X), new XAttribute("Y", b.Y),
                    new XAttribute("Width", b.Width), new XAttribute("Height", b.Height), new XAttribute("Visible", !HiddenItems.Contains(i)));
            }));
            doc.Save(path);
        }

        /// <summary>Reads a file written by SaveLayoutToXml and puts the items back as stored.</summary>
        public void RestoreLayoutFromXml(string path) {
            Apply();
            var byName = Items.OfType<LayoutControlItem>().Where(i => i.Name != null && i.Control != null).GroupBy(i => i.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (var x in XElement.Load(path).Elements("Item")) {
                if (!byName.TryGetValue((string)x.Attribute("Name") ?? "", out var item)) continue;
                var b = new Rectangle((int)x.Attribute("X"), (int)x.Attribute("Y"), (int)x.Attribute("Width"), (int)x.Attribute("Height"));
                bool visible = (bool?)x.Attribute("Visible") ?? true;
                if (designBounds.ContainsKey(item.Control)) designBounds[item.Control] = b; else item.Control.Bounds = b;
                item.Control.Visible = visible;
                if (item.Caption != null) item.Caption.Visible = visible;
                if (visible) HiddenItems.Remove(item); else if (!HiddenItems.Contains(item)) HiddenItems.Add(item);
            }
            Rescale();
        }
    }
}
