// Part of the DevExpress.XtraGrid stand-in: writes a view's shown table (header + rows as display text) as
// real files: CSV, an Excel 2003 XML sheet (.xls), a minimal text PDF (Courier, Turkish letters through a
// WinAnsi encoding with differences), and the printed text under Print/ (there is no printer here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;

namespace DevExpress.XtraGrid {
    internal static class GridDisaAktar {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Csv(List<string[]> t, string yol) =>
            File.WriteAllLines(yol, t.Select(r => string.Join(",", r.Select(h => h.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + h.Replace("\"", "\"\"") + "\"" : h))), new UTF8Encoding(true));

        public static void Xls(List<string[]> t, string yol) {
            var s = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n")
                .Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n")
                .Append("<Worksheet ss:Name=\"Sheet1\"><Table>\n");
            for (int i = 0; i < t.Count; i++) {
                s.Append("<Row>");
                foreach (var h in t[i]) {
                    decimal d = 0;
                    bool sayi = i > 0 && decimal.TryParse(h, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
                    s.Append("<Cell><Data ss:Type=\"").Append(sayi ? "Number\">" + d.ToString(Inv) : "String\">" + SecurityElement.Escape(h))
                     .Append("</Data></Cell>");
                }
                s.Append("</Row>\n");
            }
            File.WriteAllText(yol, s.Append("</Table></Worksheet></Workbook>\n").ToString(), new UTF8Encoding(false));
        }

        /// <summary>The table as aligned text lines (columns up to 40 characters wide).</summary>
        public static List<string> Metin(List<string[]> t) {
            int n = t.Count == 0 ? 0 : t[0].Length;
            var gen = Enumerable.Range(0, n).Select(j => Math.Min(40, t.Max(r => j < r.Length ? r[j].Length : 0))).ToArray();
            string Satir(string[] r) => string.Join("  ", Enumerable.Range(0, n).Select(j => (j < r.Length ? r[j] : "").Replace('\n', ' ').PadRight(gen[j]).Substring(0, gen[j]))).TrimEnd();
            var l = t.Select(Satir).ToList();
            if (l.Count > 0) l.Insert(1, string.Join("  ", gen.Select(g => new string('-', g))));
            return l;
        }

        public static string Yazdir(List<string[]> t, string ad) {
            Directory.CreateDirectory("Print");
            var yol = Path.Combine("Print", (string.IsNullOrEmpty(ad) ? "grid" : ad) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", Inv) + ".txt");
            File.WriteAllLines(yol, Metin(t), new UTF8Encoding(true));
            return yol;
        }

        /// <summary>An A4 PDF: Courier sized so the widest line fits, as many pages as the lines need.</summary>
        public static void Pdf(List<string[]> t, string yol) {
            var satirlar = Metin(t);
            int enUzun = Math.Max(1, satirlar.Count == 0 ? 1 : satirlar.Max(s => s.Length));
            double boy = Math.Max(4, Math.Min(10, 555 / (0.6 * enUzun)));
            int sayfaBasina = (int)((842 - 80) / (boy * 1.2));
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < satirlar.Count || sayfalar.Count == 0; i += sayfaBasina) sayfalar.Add(satirlar.Skip(i).Take(sayfaBasina).ToList());

            var nesneler = new List<string> {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", sayfalar.Select((_, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + sayfalar.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding " +
                "/Differences [208 /Gbreve 221 /Idotaccent 222 /Scedilla 240 /gbreve 253 /dotlessi 254 /scedilla] >> >>"
            };
            foreach (var sayfa in sayfalar) {
                var icerik = new StringBuilder("BT /F1 ").Append(boy.ToString("0.##", Inv)).Append(" Tf ").Append((boy * 1.2).ToString("0.##", Inv)).Append(" TL 20 802 Td\n");
                foreach (var s in sayfa) icerik.Append('(').Append(PdfMetni(s)).Append(") Tj T*\n");
                icerik.Append("ET");
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * sayfalar.IndexOf(sayfa)) + " 0 R >>");
                nesneler.Add("<< /Length " + icerik.Length + " >>\nstream\n" + icerik + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var yerler = new List<int>();
            for (int i = 0; i < nesneler.Count; i++) { yerler.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(nesneler[i]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(nesneler.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var y in yerler) pdf.Append(y.ToString("D10", Inv)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(nesneler.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(yol, pdf.ToString().Select(c => (byte)c).ToArray());
        }

        /// <summary>One byte per character: Latin-1 as is, the six Turkish letters at their Differences codes, others '?'.</summary>
        static string PdfMetni(string s) {
            var b = new StringBuilder();
            foreach (var c in s) {
                switch (c) {
                    case 'Ğ': b.Append((char)208); break;
                    case 'İ': b.Append((char)221); break;
                    case 'Ş': b.Append((char)222); break;
                    case 'ğ': b.Append((char)240); break;
                    case 'ı': b.Append((char)253); break;
                    case 'ş': b.Append((char)254); break;
                    case '(': case ')': case '\\': b.Append('\\').Append(c); break;
                    default: b.Append(c < 32 || (c >= 127 && c < 160) || c > 255 || "\u00d0\u00dd\u00de\u00f0\u00fd\u00fe".IndexOf(c) >= 0 ? '?' : c); break;
                }
            }
            return b.ToString();
        }
    }
}
