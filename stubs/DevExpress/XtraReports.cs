// Stand-in for DevExpress.XtraReports.UI: reports as plain objects. Bands and controls keep their values;
// expression bindings are evaluated against DataSource when the report is rendered to text (XtraReports.Render.cs),
// which the preview shows, Print writes under Print/ and the exports write to files. SaveLayout/LoadLayout
// round-trip the report as XML (XtraReports.Layout.cs).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
    public class ExpressionBinding {
        public ExpressionBinding() : this("BeforePrint", "Text", "") { }
        public ExpressionBinding(string eventName, string propertyName, string expression) {
            EventName = eventName; PropertyName = propertyName; Expression = expression;
        }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
        public override string ToString() => PropertyName + " = " + Expression;
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding> {
        public void AddRange(ExpressionBinding[] items) { foreach (var b in items) Add(b); }
    }

    public class XRControlCollection : Collection<XRControl> {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] items) { foreach (var c in items) Add(c); }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class BandCollection : Collection<Band> {
        readonly XRControl owner;
        public BandCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(Band[] items) { foreach (var b in items) Add(b); }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>Which Use* flags say that a control's own style wins over its parent's; only kept.</summary>
    public class StylePriority {
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public override string ToString() => "";
    }

    public class XRControl : Component {
        public XRControl() {
            Controls = new XRControlCollection(this);
        }
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Multiline { get; set; }
        [Browsable(false)] public PointFloat LocationFloat { get; set; }
        [Browsable(false)] public SizeF SizeF { get; set; } = new SizeF(100, 23);
        public float LeftF { get => LocationFloat.X; set => LocationFloat = new PointFloat(value, LocationFloat.Y); }
        public float TopF { get => LocationFloat.Y; set => LocationFloat = new PointFloat(LocationFloat.X, value); }
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public BorderSide Borders { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public PaddingInfo Padding { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        [Browsable(false)] public XRControlCollection Controls { get; }
        [Browsable(false)] public XRControl Parent { get; internal set; }
        [Browsable(false)] public object Tag { get; set; }

        /// <summary>Raised for each printed instance before its bindings are applied; Cancel hides it.</summary>
        public event PrintEventHandler BeforePrint;
        internal bool RaiseBeforePrint() {
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }
        public override string ToString() => (Name ?? "") + " (" + GetType().Name + ")";
    }

    public class XRLabel : XRControl { }
    public class XRPanel : XRControl { }
    public class XRPageBreak : XRControl { }
    public class XRPageInfo : XRControl {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
    }

    public abstract class Band : XRControl {
        protected Band() { SizeF = new SizeF(650, 100); }
    }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class DetailBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportFooterBand : Band { }

    /// <summary>A report or a nested detail report: its bands repeat over the rows of DataSource/DataMember.</summary>
    public class XtraReportBase : Band {
        public XtraReportBase() { Bands = new BandCollection(this); }
        [Browsable(false)] public BandCollection Bands { get; }
        [Browsable(false)] public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
    }

    /// <summary>A nested report over a list of the parent row named by DataMember (e.g. "Hareketler").</summary>
    public class DetailReportBand : XtraReportBase { }

    public class XtraReport : XtraReportBase, ISupportInitialize {
        public XtraReport() { Name = GetType().Name; }
        public DXMargins Margins { get; set; } = new DXMargins(100, 100, 100, 100);
        public string Version { get; set; }
        public string PrinterName { get; set; } = "";
        public bool RollPaper { get; set; }
        /// <summary>
        /// These two settings are only stored. Print here shows no margins warning and no print
        /// status dialog, whereas DevExpress shows them while they are true.
        /// </summary>
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        [Browsable(false)] public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The report as text, one line per row of controls; "\f" lines are page breaks.</summary>
        internal string RenderText() => ReportRenderer.Render(this).ToText();

        public void ShowPreview() => new ReportPreviewForm(this).Show();
        public void ShowPreviewDialog() { using (var f = new ReportPreviewForm(this)) f.ShowDialog(); }

        /// <summary>No printer here: the rendered text goes to Print/&lt;time&gt;_&lt;printer&gt;.txt in the working folder.</summary>
        public void Print(string printerName = "") {
            var dir = Path.Combine(Environment.CurrentDirectory, "Print");
            Directory.CreateDirectory(dir);
            var printer = string.IsNullOrEmpty(printerName) ? (string.IsNullOrEmpty(PrinterName) ? "Varsayilan" : PrinterName) : printerName;
            foreach (var c in Path.GetInvalidFileNameChars()) printer = printer.Replace(c, '_');
            var file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + printer + ".txt");
            File.WriteAllText(file, RenderText());
        }
        /// <summary>
        /// No dialog is shown here; this goes straight to Print with PrinterName. In DevExpress,
        /// PrintDialog first lets the user choose a printer and settings.
        /// </summary>
        public void PrintDialog() => Print(PrinterName);

        public void ExportToPdf(string path) { using (var s = File.Create(path)) ExportToPdf(s); }
        public void ExportToPdf(Stream stream) => ReportExport.WritePdf(stream, ReportRenderer.Render(this));
        public void ExportToXls(string path) { using (var s = File.Create(path)) ExportToXls(s); }
        public void ExportToXls(Stream stream) => ReportExport.WriteXls(stream, ReportRenderer.Render(this).Cells());
        public void ExportToCsv(string path) { using (var s = File.Create(path)) ExportToCsv(s); }
        public void ExportToCsv(Stream stream) => ReportExport.WriteCsv(stream, ReportRenderer.Render(this).Cells());

        public void SaveLayout(string path) { using (var s = File.Create(path)) SaveLayout(s); }
        public void SaveLayout(Stream stream) => ReportLayout.Save(this, stream);
        public void LoadLayout(string path) { using (var s = File.OpenRead(path)) LoadLayout(s); }
        public void LoadLayout(Stream stream) => ReportLayout.Load(this, stream);
    }

    /// <summary>The preview: the rendered report in a read-only text box, with print and PDF buttons.</summary>
    class ReportPreviewForm : Form {
        public ReportPreviewForm(XtraReport report) {
            Text = "Baskı Önizleme - " + report.Name;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10), Text = report.RenderText().Replace("\r", "").Replace("\n", "\r\n") };
            Shown += (s, e) => { ActiveControl = null; box.Select(0, 0); };
            var bar = new ToolStrip();
            bar.Items.Add("Yazdır", null, (s, e) => report.Print(report.PrinterName));
            bar.Items.Add("PDF", null, (s, e) => {
                using (var d = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", DefaultExt = "pdf" })
                    if (d.ShowDialog(this) == DialogResult.OK) report.ExportToPdf(d.FileName);
            });
            bar.Items.Add("Kapat", null, (s, e) => Close());
            Controls.Add(box);
            Controls.Add(bar);
        }
    }
}
