// Stand-in for DevExpress.XtraReports.UserDesigner: the report designer is a plain form. Its design panel shows the
// report's bands and controls in a tree, the selected one in a PropertyGrid and the rendered report as text; labels,
// panels and detail report bands can be added and removed. Save, Save As and Closing run through the command handlers
// registered with AddCommandHandler (last added first), then through the panel's own default.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
    public enum ReportCommand { SaveFile, SaveFileAs, Closing }
    public enum CommandVisibility { None, All }
    public enum ReportState { None, Opened, Changed, Saved }

    public interface ICommandHandler {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class DesignerLoadedEventArgs : EventArgs { }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    public class XRDesignPanel : UserControl {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Right, Width = 320 };
        readonly TextBox preview = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9) };

        public XRDesignPanel() {
            Dock = DockStyle.Fill;
            Controls.Add(preview);
            Controls.Add(grid);
            Controls.Add(tree);
            tree.AfterSelect += (s, e) => grid.SelectedObject = e.Node.Tag;
            grid.PropertyValueChanged += (s, e) => Changed();
            preview.Enter += (s, e) => BeginInvoke((Action)(() => preview.Select(0, 0)));
        }

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }

        public void AddCommandHandler(ICommandHandler handler) => handlers.Insert(0, handler);

        public void OpenReport(XtraReport report) {
            Report = report;
            if (report.Bands.Count == 0)
                report.Bands.AddRange(new Band[] { new DetailBand { Name = "Detail" }, new TopMarginBand { Name = "TopMargin" }, new BottomMarginBand { Name = "BottomMargin" } });
            ReportState = ReportState.Opened;
            Refill(report);
        }

        public void CloseReport() {
            Report = null;
            ReportState = ReportState.None;
            tree.Nodes.Clear();
            grid.SelectedObject = null;
        }

        /// <summary>Runs a command: each handler that claims it handles it; one that clears useNextHandler ends the run.</summary>
        public void ExecCommand(ReportCommand command, params object[] args) {
            foreach (var h in handlers.ToList()) {
                bool useNext = true;
                if (h.CanHandleCommand(command, ref useNext)) h.HandleCommand(command, args);
                if (!useNext) return;
            }
            if (command == ReportCommand.Closing || Report == null) return;
            using (var d = new SaveFileDialog { Filter = "Rapor tasarımı (*.repx)|*.repx|Tüm dosyalar|*.*" })
                if (d.ShowDialog(this) == DialogResult.OK) { Report.SaveLayout(d.FileName); ReportState = ReportState.Saved; }
        }

        /// <summary>Adds a control to the selected band or panel (else to its container, else to the first detail band).</summary>
        internal void AddControl(XRControl control) {
            var target = tree.SelectedNode?.Tag as XRControl;
            while (target != null && !(target is XRPanel) && !(target is Band && !(target is XtraReportBase))) target = target.Parent;
            target = target ?? Report.Bands.OfType<DetailBand>().FirstOrDefault() ?? (XRControl)Report.Bands.FirstOrDefault();
            if (target == null) return;
            var names = Names(Report).ToList();
            int n = 1;
            while (names.Contains("xr" + control.GetType().Name.Substring(2) + n)) n++;
            control.Name = "xr" + control.GetType().Name.Substring(2) + n;
            control.TopF = target.Controls.Select(c => c.TopF + c.HeightF).DefaultIfEmpty(0).Max();
            target.Controls.Add(control);
            Changed(control);
        }

        internal void AddDetailReport() {
            var target = (tree.SelectedNode?.Tag as XtraReportBase) ?? Report;
            var d = new DetailReportBand { Name = "DetailReport" + (Report.Bands.Count + 1) };
            d.Bands.Add(new DetailBand { Name = "Detail" + (Report.Bands.Count + 1) });
            target.Bands.Add(d);
            Changed(d);
        }

        internal void RemoveSelected() {
            if (!(tree.SelectedNode?.Tag is XRControl c) || c is XtraReport) return;
            if (c is Band b && c.Parent is XtraReportBase rb) rb.Bands.Remove(b);
            else c.Parent?.Controls.Remove(c);
            Changed();
        }

        static IEnumerable<string> Names(XRControl c) =>
            new[] { c.Name }.Concat(c.Controls.SelectMany(Names)).Concat(c is XtraReportBase rb ? rb.Bands.SelectMany(Names) : new string[0]);

        void Changed(object select = null) {
            ReportState = ReportState.Changed;
            Refill(select ?? grid.SelectedObject);
        }

        void Refill(object select) {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            tree.Nodes.Add(Node(Report, select));
            tree.ExpandAll();
            tree.EndUpdate();
            try { preview.Text = Report.RenderText().Replace("\r", "").Replace("\n", "\r\n"); }
            catch (Exception ex) { preview.Text = ex.Message; }
        }

        TreeNode Node(XRControl c, object select) {
            var node = new TreeNode(c.ToString()) { Tag = c };
            if (c is XtraReportBase rb) foreach (var b in rb.Bands) node.Nodes.Add(Node(b, select));
            foreach (var x in c.Controls) node.Nodes.Add(Node(x, select));
            if (c == select) tree.SelectedNode = node;
            return node;
        }
    }

    public class XRDesignMdiController : Component {
        readonly Dictionary<ReportCommand, CommandVisibility> visibility = new Dictionary<ReportCommand, CommandVisibility>();
        internal XRDesignForm Form;

        public XRDesignPanel ActiveDesignPanel { get; private set; }
        public event DesignerLoadedEventHandler DesignPanelLoaded;

        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility) {
            this.visibility[command] = visibility;
            Form?.ApplyVisibility();
        }
        public CommandVisibility GetCommandVisibility(ReportCommand command) =>
            visibility.TryGetValue(command, out var v) ? v : CommandVisibility.All;

        public void OpenReport(XtraReport report) {
            var panel = new XRDesignPanel();
            Form?.Controls.Add(panel);
            panel.BringToFront();
            panel.OpenReport(report);
            ActiveDesignPanel = panel;
            DesignPanelLoaded?.Invoke(panel, new DesignerLoadedEventArgs());
        }
    }

    public class XRDesignForm : Form {
        readonly ToolStripItem save, saveAs;

        public XRDesignForm() {
            Text = "Rapor Tasarımı";
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            DesignMdiController = new XRDesignMdiController { Form = this };
            var bar = new ToolStrip();
            save = bar.Items.Add("Kaydet", null, (s, e) => Panel?.ExecCommand(ReportCommand.SaveFile));
            saveAs = bar.Items.Add("Farklı Kaydet", null, (s, e) => Panel?.ExecCommand(ReportCommand.SaveFileAs));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add("Etiket Ekle", null, (s, e) => Panel?.AddControl(new XRLabel { Text = "Etiket", SizeF = new SizeF(200, 20) }));
            bar.Items.Add("Panel Ekle", null, (s, e) => Panel?.AddControl(new XRPanel { SizeF = new SizeF(300, 60) }));
            bar.Items.Add("Sayfa Bilgisi Ekle", null, (s, e) => Panel?.AddControl(new XRPageInfo()));
            bar.Items.Add("Detay Rapor Bandı Ekle", null, (s, e) => Panel?.AddDetailReport());
            bar.Items.Add("Sil", null, (s, e) => Panel?.RemoveSelected());
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add("Kapat", null, (s, e) => Close());
            Controls.Add(bar);
        }

        public XRDesignMdiController DesignMdiController { get; }
        XRDesignPanel Panel => DesignMdiController.ActiveDesignPanel?.Report != null ? DesignMdiController.ActiveDesignPanel : null;

        internal void ApplyVisibility() {
            save.Visible = DesignMdiController.GetCommandVisibility(ReportCommand.SaveFile) != CommandVisibility.None;
            saveAs.Visible = DesignMdiController.GetCommandVisibility(ReportCommand.SaveFileAs) != CommandVisibility.None;
        }

        /// <summary>Closing an unsaved design runs the Closing command (a registered handler saves it).</summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (Panel != null && Panel.ReportState == ReportState.Changed) Panel.ExecCommand(ReportCommand.Closing);
            base.OnFormClosing(e);
        }
    }
}
