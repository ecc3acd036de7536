// Stand-in for the simple DevExpress controls (buttons, labels, panels, separator, checked list,
// HTML content), written on plain WinForms because the real library can't be had here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Html;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum CheckMode { Multiple, Single }

    public class SimpleButtonImageOptions {
        readonly Button owner;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get => owner.Image; set { owner.Image = value; owner.TextImageRelation = value != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; } }
        /// <summary>
        /// SvgImage, SvgImageSize, AllowGlyphSkinning and ImageToTextAlignment are only stored: the
        /// button never draws the SVG image or places its image by them, as a DevExpress button
        /// does.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        ImageLocation location;
        public ImageLocation Location {
            get => location;
            set { location = value; if (value != ImageLocation.Default) owner.ImageAlign = (ContentAlignment)(1 << ((int)value - 1) / 3 * 4 + ((int)value - 1) % 3); }
        }
    }

    public class SimpleButton : Button {
        public SimpleButton() {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// PaintStyle and ShowFocusRectangle are only stored and change nothing in how the button
        /// is drawn, unlike DevExpress, where they set the button's look and its focus frame.
        /// </summary>
        public PaintStyles PaintStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        bool allowFocus = true;
        public bool AllowFocus { get => allowFocus; set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); } }
    }

    /// <summary>A label; with AllowHtmlString its markup shows as plain text and &lt;href&gt; parts
    /// are links that raise HyperlinkClick.</summary>
    public class LabelControl : LinkLabel {
        string raw = "";
        bool allowHtml;
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() {
            AutoSize = true;
            LinkBehavior = LinkBehavior.HoverUnderline;
            Appearance.Changed += (s, e) => ApplyAppearance();
            Links.Clear();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlString { get => allowHtml; set { allowHtml = value; Text = raw; } }
        /// <summary>
        /// LineVisible is only stored: no line is drawn beside the text, as a DevExpress label
        /// draws when it is true.
        /// </summary>
        public bool LineVisible { get; set; }
        public event HyperlinkClickEventHandler HyperlinkClick;
        public new LabelAutoSizeMode AutoSizeMode {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public override string Text {
            get => base.Text;
            set {
                if (OnWindowThread(() => Text = value)) return;
                raw = value ?? "";
                var links = new List<(int start, int length, string link)>();
                base.Text = allowHtml ? HtmlText.Strip(raw, links) : raw;
                Links.Clear();
                foreach (var l in links) if (l.length > 0) Links.Add(l.start, l.length, l.link); // an empty link has nothing to click
            }
        }
        protected override void SetVisibleCore(bool value) { if (!OnWindowThread(() => SetVisibleCore(value))) base.SetVisibleCore(value); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
            if (!OnWindowThread(() => SetBoundsCore(x, y, width, height, specified))) base.SetBoundsCore(x, y, width, height, specified);
        }
        /// <summary>Callers may change the label (or lay out its panel) from a worker thread (CheckForIllegalCrossThreadCalls
        /// off). The change is run on the thread of the window the label is in: there the link pieces, which a new text or
        /// size rebuilds, are whole before a paint, and a label shown for the first time gets its handle on that thread.</summary>
        bool OnWindowThread(MethodInvoker change) {
            Control c = this;
            while (c != null && !c.IsHandleCreated) c = c.Parent;
            if (c == null || !c.InvokeRequired) return false;
            c.Invoke(change);
            return true;
        }
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e) {
            base.OnLinkClicked(e);
            var link = e.Link;
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs {
                Link = link.LinkData as string, Text = base.Text.Substring(link.Start, link.Length),
                MouseArgs = new MouseEventArgs(e.Button, 1, 0, 0, 0) });
        }
        protected override void OnMouseMove(MouseEventArgs e) { if (Links.Count > 0) base.OnMouseMove(e); }
        void ApplyAppearance() {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    public class HyperlinkLabelControl : LabelControl {
        public HyperlinkLabelControl() { ForeColor = Color.Blue; Cursor = Cursors.Hand; Font = new Font(Font, FontStyle.Underline); }
    }

    public class PanelControl : Panel, ISupportInitialize {
        BorderStyles borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize {
        public GroupControl() { AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(this); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A horizontal line across the middle of the control.</summary>
    public class SeparatorControl : Control, ISupportInitialize {
        public SeparatorControl() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ResizeRedraw, true); }
        public Color LineColor { get; set; } = Color.Silver;
        protected override void OnPaint(PaintEventArgs e) {
            using (var p = new Pen(LineColor)) e.Graphics.DrawLine(p, Padding.Left, Height / 2, Width - Padding.Right, Height / 2);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection {
        readonly CheckedListBox owner;
        internal CheckedListBoxItemCollection(CheckedListBox owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public object this[int index] => owner.Items[index];
        public void Add(CheckedListBoxItem item) => owner.Items.Add(item, item.CheckState);
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public void Clear() => owner.Items.Clear();
    }

    /// <summary>A checked list of CheckedListBoxItems; with CheckMode.Single checking one unchecks the rest.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize {
        BorderStyles borderStyle;
        public CheckedListBoxControl() {
            Items = new CheckedListBoxItemCollection(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public new CheckedListBoxItemCollection Items { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public CheckMode CheckMode { get; set; }
        public new BorderStyles BorderStyle {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public object GetItem(int index) => index >= 0 && index < base.Items.Count ? base.Items[index] : null;
        protected override void OnItemCheck(ItemCheckEventArgs e) {
            if (CheckMode == CheckMode.Single && e.NewValue == CheckState.Checked)
                foreach (int i in CheckedIndices.Cast<int>().ToList()) if (i != e.Index) SetItemChecked(i, false);
            if (base.Items[e.Index] is CheckedListBoxItem item) item.CheckState = e.NewValue;
            base.OnItemCheck(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shows an HTML template plainly: its &lt;input name=X&gt; places host the child control X,
    /// elements with an id become buttons raising ElementMouseClick, other text shows as labels.</summary>
    public class HtmlContentControl : FlowLayoutPanel, ISupportInitialize {
        static readonly Regex Element = new Regex(@"<(input|img)\b([^>]*)/?>|<(\w+)\b([^>]*\bid\s*=\s*""[^""]*""[^>]*)>(.*?)</\3>|>([^<>]+)(?=<)|<(br)\s*/?>", RegexOptions.Singleline);
        readonly List<Control> made = new List<Control>();
        public HtmlContentControl() { WrapContents = false; HtmlTemplate = new HtmlTemplate(); }
        public HtmlTemplate HtmlTemplate { get; }
        public object HtmlImages { get; set; }
        public event DxHtmlElementMouseEventHandler ElementMouseClick;
        static string Attr(string attrs, string name) {
            var m = Regex.Match(attrs ?? "", name + @"\s*=\s*""([^""]*)""");
            return m.Success ? m.Groups[1].Value : null;
        }
        protected override void OnCreateControl() { Build(); base.OnCreateControl(); }
        /// <summary>Lays the template out again (after the template or the child controls change).</summary>
        public void Build() {
            foreach (var c in made) { Controls.Remove(c); c.Dispose(); }
            made.Clear();
            var hosted = Controls.Cast<Control>().ToList();
            int order = 0;
            foreach (Match m in Element.Matches(HtmlTemplate.Template ?? "")) {
                Control c = null;
                if (m.Groups[7].Success) {
                    // <br/>: the next element starts a new row
                    if (order > 0) { SetFlowBreak(Controls[order - 1], true); WrapContents = true; }
                    continue;
                }
                if (m.Groups[1].Success) {
                    var attrs = m.Groups[2].Value;
                    var name = Attr(attrs, "name");
                    var id = Attr(attrs, "id");
                    c = hosted.FirstOrDefault(h => h.Name == name);
                    if (c == null && m.Groups[1].Value == "img" && id != null) c = MakeButton(id, Attr(attrs, "class"), "", Attr(attrs, "src"));
                    if (c == null) continue;
                } else if (m.Groups[3].Success) {
                    var attrs = m.Groups[4].Value;
                    var img = Regex.Match(m.Groups[5].Value, @"<img\b[^>]*src\s*=\s*""([^""]*)""");
                    c = MakeButton(Attr(attrs, "id"), Attr(attrs, "class"), Regex.Replace(m.Groups[5].Value, "<[^>]+>", "").Trim(), img.Success ? img.Groups[1].Value : null);
                } else {
                    var text = System.Net.WebUtility.HtmlDecode(m.Groups[6].Value).Trim();
                    // Text holding a ${...} placeholder is skipped here, not filled with bound
                    // data as in a DevExpress HTML template.
                    if (text.Length == 0 || text.Contains("${")) continue;
                    c = new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
                    made.Add(c);
                }
                if (c.Parent != this) Controls.Add(c);
                Controls.SetChildIndex(c, order++);
            }
        }
        Control MakeButton(string id, string cls, string text, string image) {
            var b = new Button { Text = text, AutoSize = true, Margin = new Padding(2) };
            // Images come only from an ImageCollection; any other HtmlImages object, such as an
            // SVG image collection, gives no image, and the button falls back to its text or its
            // id.
            if (image != null && HtmlImages is ImageCollection ic && ic.Images.ContainsKey(image)) b.Image = ic.Images[image];
            if (string.IsNullOrEmpty(text) && b.Image == null) b.Text = id;
            var element = new DxHtmlElement(id, cls);
            b.MouseClick += (s, e) => { ElementMouseClick?.Invoke(this, new DxHtmlElementMouseEventArgs(element, e)); OnMouseClick(e); OnClick(e); };
            made.Add(b);
            return b;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
