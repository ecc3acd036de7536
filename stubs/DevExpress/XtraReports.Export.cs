// Stand-in for the DevExpress report exporters: a minimal text PDF (Courier, one text line per rendered line),
// an Excel 2003 XML workbook (.xls) and a CSV file, each holding the rendered report's data.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace DevExpress.XtraReports.UI {
    static class ReportExport {
        const int LinesPerPage = 70;

        /// <summary>
        /// Each page here is A4 (595 by 842 points) with at most 70 lines of 9-point Courier, and a
        /// form-feed line starts a new page; DevExpress instead lays out the report's own page
        /// size, fonts and positioned controls.
        /// </summary>
        public static void WritePdf(Stream stream, RenderResult r) {
            var pages = new List<List<string>> { new List<string>() };
            foreach (var line in r.Lines) {
                if (line == "\f" || pages[pages.Count - 1].Count == LinesPerPage) pages.Add(new List<string>());
                if (line != "\f") pages[pages.Count - 1].Add(line);
            }
            var objects = new List<string> {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                // WinAnsi plus the Turkish letters it lacks, on codes 1-6.
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding " +
                "/Differences [1 /Gbreve /gbreve /Idotaccent /dotlessi /Scedilla /scedilla] >> >>"
            };
            foreach (var page in pages) {
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                foreach (var line in page) content.Append('(').Append(PdfText(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++) {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            var bytes = Encoding.ASCII.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        static string PdfText(string line) {
            var sb = new StringBuilder();
            foreach (var c in line) {
                int code = "ĞğİıŞş".IndexOf(c) + 1;
                if (code == 0) code = c < 256 ? c : '?';
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (code < 32 || code > 126) sb.Append('\\').Append(System.Convert.ToString(code, 8).PadLeft(3, '0'));
                else sb.Append((char)code);
            }
            return sb.ToString();
        }

        /// <summary>
        /// DevExpress's XLS export writes the binary Excel 97-2003 format with the report's cell
        /// formatting, whereas this stub writes XML with plain String or Number cells.
        /// </summary>
        public static void WriteXls(Stream stream, List<List<string>> rows) {
            using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true })) {
                const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ns);
                w.WriteAttributeString("xmlns", "ss", null, ns);
                w.WriteStartElement("Worksheet", ns);
                w.WriteAttributeString("Name", ns, "Sayfa1");
                w.WriteStartElement("Table", ns);
                foreach (var row in rows) {
                    w.WriteStartElement("Row", ns);
                    foreach (var cell in row) {
                        bool number = double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                        w.WriteStartElement("Cell", ns);
                        w.WriteStartElement("Data", ns);
                        w.WriteAttributeString("Type", ns, number ? "Number" : "String");
                        w.WriteString(cell);
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndDocument();
            }
        }

        public static void WriteCsv(Stream stream, List<List<string>> rows) {
            var w = new StreamWriter(stream, new UTF8Encoding(true));
            foreach (var row in rows)
                w.WriteLine(string.Join(",", row.Select(c => c.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + c.Replace("\"", "\"\"") + "\"" : c)));
            w.Flush();
        }
    }
}
