// Stand-in for the DevExpress.Utils types the program uses (appearance, enums, images, stack panel,
// HTML templates, transitions): plain WinForms-based code, since the real library can't be had here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }

    /// <summary>Display format: FormatType plus a .NET format string.</summary>
    public class FormatInfo {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        /// <summary>
        /// GetDisplayText does not read FormatType here, so a non-empty FormatString is applied
        /// even with FormatType.None. In DevExpress, None leaves the value unformatted.
        /// </summary>
        public string GetDisplayText(object value) {
            if (value == null) return "";
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            return value is IFormattable f ? f.ToString(FormatString.Trim('{', '}').Replace("0:", ""), null) : Convert.ToString(value);
        }
    }

    public class TextOptions {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public ContentAlignment ToContentAlignment() {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    public class AppearanceOptions {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours, font and text options of one element. Setting a value raises Changed so
    /// the owning control can apply it.</summary>
    public class AppearanceObject {
        Font font; Color foreColor, backColor, borderColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public void Reset() {
            font = null; foreColor = backColor = borderColor = Color.Empty;
            Options.UseFont = Options.UseForeColor = Options.UseBackColor = Options.UseBorderColor = false;
            OnChanged();
        }
        /// <summary>Sets a property by name (Font, ForeColor, BackColor, BorderColor).</summary>
        public void SetValue(string name, object value) {
            GetType().GetProperty(name)?.SetValue(this, value);
        }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Applies the used values to a control.</summary>
        public void ApplyTo(Control c) {
            if (c == null) return;
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = Color.FromArgb(255, backColor);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public struct PointFloat {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Serialized image list from a form's resources; holds the images it carries.</summary>
    [Serializable]
    public class ImageCollectionStreamer {
        public ImageCollectionStreamer() { }
        /// <summary>Reads a strip of square images side by side, as a form's resources hold it.</summary>
        public ImageCollectionStreamer(System.IO.Stream stream) {
            using (var strip = new Bitmap(stream))
                for (int x = 0; x + strip.Height <= strip.Width; x += strip.Height)
                    Images.Add(strip.Clone(new Rectangle(x, 0, strip.Height, strip.Height), strip.PixelFormat));
        }
        public List<Image> Images { get; set; } = new List<Image>();
    }

    /// <summary>Named images, kept in a WinForms ImageList.</summary>
    public class ImageCollection : Component, ISupportInitialize {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
        public DefaultBoolean IsDpiAware { get; set; }
        public ImageList.ImageCollection Images => list.Images;
        public ImageCollectionStreamer ImageStream {
            get => new ImageCollectionStreamer { Images = list.Images.Cast<Image>().ToList() };
            set { if (value != null) foreach (var i in value.Images) list.Images.Add(i); }
        }
        public void InsertImage(Image image, string name, Type resourceType, int index) => InsertImage(image, name, resourceType, index, name);
        public void InsertImage(Image image, string name, Type resourceType, int index, string resourceName) {
            if (image == null) return;
            if (index >= list.Images.Count) list.Images.Add(name, image);
            else { list.Images[index] = image; list.Images.SetKeyName(index, name); }
        }
    }

    public class HyperlinkClickEventArgs : EventArgs {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class LayoutUpgradeEventArgs : EventArgs {
        public LayoutUpgradeEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
        public string PreviousVersion { get; }
    }
    public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);

    /// <summary>Turns the simple markup of captions (&lt;b&gt;, &lt;color=..&gt;, &lt;href=url&gt;text&lt;/href&gt;, ...)
    /// into plain text, collecting the link ranges.</summary>
    public static class HtmlText {
        static readonly System.Text.RegularExpressions.Regex Tag = new System.Text.RegularExpressions.Regex(@"<(/?)(\w+)(?:\s*=\s*([^>]*))?\s*/?>");
        public static string Strip(string text) => Strip(text, null);
        public static string Strip(string text, List<(int start, int length, string link)> links) {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            var sb = new System.Text.StringBuilder();
            int pos = 0, linkStart = -1; string link = null;
            foreach (System.Text.RegularExpressions.Match m in Tag.Matches(text)) {
                sb.Append(text, pos, m.Index - pos);
                pos = m.Index + m.Length;
                var name = m.Groups[2].Value.ToLowerInvariant();
                if (name == "br") sb.Append('\n');
                else if (name == "href" && m.Groups[1].Value == "") { linkStart = sb.Length; link = m.Groups[3].Value.Trim('"', '\''); }
                else if (name == "href" && linkStart >= 0) { links?.Add((linkStart, sb.Length - linkStart, link)); linkStart = -1; }
            }
            sb.Append(text, pos, text.Length - pos);
            return sb.ToString();
        }
    }
}

namespace DevExpress.Utils.Layout {
    public enum StackPanelLayoutDirection { LeftToRight, TopDown, RightToLeft, BottomUp }

    /// <summary>Lays its controls one after another; a stretched control takes the space left.</summary>
    public class StackPanel : Panel, ISupportInitialize {
        readonly HashSet<Control> stretched = new HashSet<Control>();
        StackPanelLayoutDirection direction;
        public StackPanelLayoutDirection LayoutDirection { get => direction; set { direction = value; PerformLayout(); } }
        public void SetStretched(Control control, bool value) {
            if (value) stretched.Add(control); else stretched.Remove(control);
            PerformLayout();
        }
        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            var items = Controls.Cast<Control>().Where(c => c.Visible || !IsHandleCreated).ToList();
            bool vertical = direction == StackPanelLayoutDirection.TopDown || direction == StackPanelLayoutDirection.BottomUp;
            if (direction == StackPanelLayoutDirection.RightToLeft || direction == StackPanelLayoutDirection.BottomUp) items.Reverse();
            var area = DisplayRectangle;
            int total = vertical ? area.Height : area.Width;
            int fixedSize = items.Where(c => !stretched.Contains(c)).Sum(c => vertical ? c.Height + c.Margin.Vertical : c.Width + c.Margin.Horizontal);
            int stretchCount = items.Count(c => stretched.Contains(c));
            int pos = vertical ? area.Top : area.Left;
            foreach (var c in items) {
                if (vertical) {
                    int h = stretched.Contains(c) ? Math.Max(10, (total - fixedSize) / stretchCount - c.Margin.Vertical) : c.Height;
                    c.SetBounds(area.Left + c.Margin.Left, pos + c.Margin.Top, c.Width, h);
                    pos += h + c.Margin.Vertical;
                } else {
                    int w = stretched.Contains(c) ? Math.Max(10, (total - fixedSize) / stretchCount - c.Margin.Horizontal) : c.Width;
                    c.SetBounds(pos + c.Margin.Left, area.Top + c.Margin.Top, w, c.Height);
                    pos += w + c.Margin.Horizontal;
                }
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Html {
    /// <summary>HTML template (markup plus CSS) that an HtmlContentControl shows.</summary>
    public class HtmlTemplate {
        public string Name { get; set; }
        public string Styles { get; set; }
        public string Template { get; set; }
    }

    /// <summary>An element of a shown template (its id and class).</summary>
    public class DxHtmlElement {
        public DxHtmlElement(string id, string className) { Id = id; ClassName = className ?? ""; }
        public string Id { get; }
        public string ClassName { get; }
    }

    public class DxHtmlElementMouseEventArgs : EventArgs {
        public DxHtmlElementMouseEventArgs(DxHtmlElement element, MouseEventArgs mouseArgs) { Element = element; MouseArgs = mouseArgs; }
        public DxHtmlElement Element { get; }
        public string ElementId => Element.Id;
        public MouseEventArgs MouseArgs { get; }
    }
    public delegate void DxHtmlElementMouseEventHandler(object sender, DxHtmlElementMouseEventArgs e);
}

namespace DevExpress.Utils.Animation {
    public interface IWaitingIndicatorProperties {
        string Caption { get; set; }
        string Description { get; set; }
    }
    public interface IDotWaitingIndicatorProperties : IWaitingIndicatorProperties {
        int AnimationElementCount { get; set; }
    }
    public class WaitingIndicatorProperties : IDotWaitingIndicatorProperties {
        public string Caption { get; set; }
        public string Description { get; set; }
        public int AnimationElementCount { get; set; }
    }

    /// <summary>One animated control of a TransitionManager.</summary>
    public class Transition {
        public Control Control { get; set; }
        public WaitingIndicatorProperties WaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties BarWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties LineWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties RingWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
    }

    /// <summary>Swaps a control's look between StartTransition and EndTransition: the control's old
    /// picture is laid over it while it changes, then removed.</summary>
    public class TransitionManager : Component {
        PictureBox cover;
        public TransitionManager() { }
        public TransitionManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// ShowWaitingIndicator is only stored in this stub, and no waiting indicator is ever
        /// drawn. In DevExpress, setting it shows an indicator over the control during a
        /// transition.
        /// </summary>
        public bool ShowWaitingIndicator { get; set; }
        public List<Transition> Transitions { get; } = new List<Transition>();
        /// <summary>
        /// No animation plays in this stub: the snapshot only hides the control's changes until
        /// EndTransition. DevExpress animates from the old picture to the new one.
        /// </summary>
        public void StartTransition(Control control) {
            EndTransition();
            if (control == null || !control.IsHandleCreated || control.Width <= 0 || control.Height <= 0) return;
            var bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
            cover = new PictureBox { Image = bmp, Dock = DockStyle.Fill };
            control.Controls.Add(cover);
            cover.BringToFront();
            control.SuspendLayout();
        }
        public void EndTransition() {
            if (cover == null) return;
            var parent = cover.Parent;
            parent?.ResumeLayout();
            parent?.Controls.Remove(cover);
            cover.Image.Dispose();
            cover.Dispose();
            cover = null;
        }
    }
}

namespace DevExpress.Utils.Drawing {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class DrawingPlaceholder { }
}

namespace DevExpress.Utils.Drawing.Helpers {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class HelpersPlaceholder { }
}

namespace DevExpress.Utils.MVVM.UI {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class MvvmPlaceholder { }
}
