// Stand-in for the DevExpress report layout files: SaveLayout/LoadLayout write and read the report as XML, an
// element per band and control with its properties as attributes and its expression bindings as child elements.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
    static class ReportLayout {
        /// <summary>
        /// Only these properties, plus Font, Padding, Margins, bindings, bands and controls, are
        /// written and read back here. DevExpress layout files also keep other settings, such as
        /// the StylePriority flags, so any of those set on a report do not survive a save and load
        /// through this stub.
        /// </summary>
        static readonly string[] Simple = {
            "Name", "Text", "Visible", "Multiline", "LeftF", "TopF", "WidthF", "HeightF", "ForeColor", "BackColor",
            "TextAlignment", "Borders", "BorderDashStyle", "PageInfo", "DataMember", "PrinterName", "RollPaper", "Version" };
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Save(XtraReport report, Stream stream) => ToXml(report).Save(stream);

        static XElement ToXml(XRControl c) {
            var e = new XElement(c is XtraReport ? "XtraReport" : c is Band ? "Band" : "Control", new XAttribute("Type", c.GetType().Name));
            var props = TypeDescriptor.GetProperties(c);
            foreach (var name in Simple) {
                var p = props[name];
                var value = p?.GetValue(c);
                var text = value == null ? null : p.Converter.ConvertToInvariantString(value);
                if (!string.IsNullOrEmpty(text)) e.SetAttributeValue(name, text);
            }
            if (c.Font != null) e.SetAttributeValue("Font", string.Join(";", c.Font.Name, c.Font.Size.ToString(Inv), c.Font.Style));
            if (!c.Padding.Equals(default(PaddingInfo)))
                e.SetAttributeValue("Padding", string.Join(",", c.Padding.Left, c.Padding.Right, c.Padding.Top, c.Padding.Bottom, c.Padding.Dpi.ToString(Inv)));
            if (c is XtraReport r && r.Margins != null)
                e.SetAttributeValue("Margins", string.Join(",", new[] { r.Margins.Left, r.Margins.Right, r.Margins.Top, r.Margins.Bottom }.Select(f => f.ToString(Inv))));
            foreach (var b in c.ExpressionBindings)
                e.Add(new XElement("Binding", new XAttribute("Event", b.EventName ?? ""), new XAttribute("Property", b.PropertyName ?? ""), new XAttribute("Expression", b.Expression ?? "")));
            if (c is XtraReportBase rb) e.Add(rb.Bands.Select(ToXml));
            e.Add(c.Controls.Select(ToXml));
            return e;
        }

        public static void Load(XtraReport report, Stream stream) {
            report.Bands.Clear();
            report.Controls.Clear();
            report.ExpressionBindings.Clear();
            Fill(report, XElement.Load(stream));
        }

        static void Fill(XRControl c, XElement e) {
            var props = TypeDescriptor.GetProperties(c);
            foreach (var name in Simple) {
                var a = e.Attribute(name);
                var p = props[name];
                if (a != null && p != null && !p.IsReadOnly) p.SetValue(c, p.Converter.ConvertFromInvariantString(a.Value));
            }
            var font = ((string)e.Attribute("Font"))?.Split(';');
            if (font != null)
                c.Font = new DXFont(font[0], float.Parse(font[1], Inv), (DXFontStyle)Enum.Parse(typeof(DXFontStyle), font[2]));
            var pad = ((string)e.Attribute("Padding"))?.Split(',');
            if (pad != null)
                c.Padding = new PaddingInfo(int.Parse(pad[0]), int.Parse(pad[1]), int.Parse(pad[2]), int.Parse(pad[3]), float.Parse(pad[4], Inv));
            var margins = ((string)e.Attribute("Margins"))?.Split(',').Select(s => float.Parse(s, Inv)).ToArray();
            if (margins != null && c is XtraReport r) r.Margins = new DXMargins(margins[0], margins[1], margins[2], margins[3]);
            foreach (var b in e.Elements("Binding"))
                c.ExpressionBindings.Add(new ExpressionBinding((string)b.Attribute("Event"), (string)b.Attribute("Property"), (string)b.Attribute("Expression")));
            foreach (var child in e.Elements().Where(x => x.Name == "Band" || x.Name == "Control")) {
                var type = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)child.Attribute("Type"));
                if (type == null || !typeof(XRControl).IsAssignableFrom(type))
                    throw new InvalidDataException("Bilinmeyen rapor öğesi: " + (string)child.Attribute("Type"));
                var item = (XRControl)Activator.CreateInstance(type);
                Fill(item, child);
                if (item is Band band && c is XtraReportBase rb) rb.Bands.Add(band);
                else c.Controls.Add(item);
            }
        }
    }
}
