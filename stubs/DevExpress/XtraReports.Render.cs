// Stand-in for the DevExpress report engine: renders an XtraReport to text lines. Bands repeat over the rows of
// DataSource (objects, lists, BindingSource, DataTable/DataSet, IListSource), DetailReportBands over a list of the
// current row named by DataMember; expression bindings ("[Field]", "[Musteri.Adi]", operators, Iif, FormatString, ...)
// are evaluated per row. Controls on one row of the layout share a text line, placed by their X position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
    class RenderResult {
        public readonly List<string> Lines = new List<string>();          // "\f" = page break
        public readonly List<List<string>> CellRows = new List<List<string>>();
        /// <summary>
        /// Pages are counted only from "\f" lines, so a new page starts only at an XRPageBreak.
        /// DevExpress also starts a new page whenever the bands overflow the page height, so page
        /// numbers and totals here can be lower.
        /// </summary>
        public int Page => Lines.Count(l => l == "\f") + 1;
        public string ToText() => string.Join(Environment.NewLine, Lines);
        public List<List<string>> Cells() => CellRows;
    }

    /// <summary>One level of data: the rows of a report or detail report and the current one.</summary>
    class RowContext {
        public RowContext(RowContext parent, IList rows, int index) { Parent = parent; Rows = rows; Index = index; }
        public readonly RowContext Parent;
        public readonly IList Rows;
        public readonly int Index;
        public object Row => Rows != null && Index >= 0 && Index < Rows.Count ? Rows[Index] : null;

        public object Field(string path) {
            if (path.StartsWith("DataSource.", StringComparison.OrdinalIgnoreCase)) {
                var name = path.Substring(11);
                if (name.Equals("CurrentRowIndex", StringComparison.OrdinalIgnoreCase)) return Math.Max(Index, 0);
                if (name.Equals("RowCount", StringComparison.OrdinalIgnoreCase)) return Rows?.Count ?? 0;
            }
            if (path.StartsWith("^.")) return Parent?.Field(path.Substring(2));
            if (ReportData.TryPath(Row, path, out var value)) return value;
            return Parent?.Field(path);
        }
    }

    static class ReportData {
        /// <summary>The rows of a data source: null when there is none (bands then print once with no data).</summary>
        public static IList Rows(object ds, string member) {
            if (ds == null) return null;
            if (ds is IListSource ls) { var l = ls.GetList(); ds = l is DataViewManager m ? m.DataSet : (object)l; }
            if (ds is DataSet set) {
                var t = string.IsNullOrEmpty(member) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[member];
                return t != null ? (IList)t.DefaultView : new object[0];
            }
            var list = ds as IList ?? (ds is IEnumerable e && !(ds is string) ? e.Cast<object>().ToList() : (IList)new[] { ds });
            if (string.IsNullOrEmpty(member)) return list;
            var result = new List<object>();
            foreach (var item in list)
                if (TryPath(item, member, out var v) && v != null)
                    foreach (var x in Rows(v, null)) result.Add(x);
            return result;
        }

        public static bool TryPath(object obj, string path, out object value) {
            value = null;
            if (obj == null) return false;
            foreach (var part in path.Split('.')) {
                if (obj == null) return true;
                if (obj is DataRowView rv) {
                    if (!rv.Row.Table.Columns.Contains(part)) return false;
                    obj = rv[part];
                } else if (obj is DataRow row) {
                    if (!row.Table.Columns.Contains(part)) return false;
                    obj = row[part];
                } else if (obj is IDictionary d) {
                    if (!d.Contains(part)) return false;
                    obj = d[part];
                } else {
                    var p = TypeDescriptor.GetProperties(obj).Find(part, true);
                    if (p == null) return false;
                    obj = p.GetValue(obj);
                }
                if (obj is DBNull) obj = null;
            }
            value = obj;
            return true;
        }
    }

    static class ReportRenderer {
        /// <summary>
        /// Positions become text columns and lines at a fixed 7.5 units per character and 17 units
        /// per line. DevExpress places controls graphically at their exact coordinates, so spacing
        /// here is approximate.
        /// </summary>
        const float CharWidth = 7.5f, LineHeight = 17f;
        class Item { public float X, Y, W; public string Text; public TextAlignment Align; public bool Break; }

        static int Rank(Band b) =>
            b is TopMarginBand ? 0 : b is ReportHeaderBand ? 1 : b is PageHeaderBand ? 2 : b is DetailBand ? 3 :
            b is DetailReportBand ? 4 : b is ReportFooterBand ? 5 : b is PageFooterBand ? 6 : b is BottomMarginBand ? 7 : 3;

        public static RenderResult Render(XtraReport report) {
            var res = new RenderResult();
            RenderBase(report, ReportData.Rows(report.DataSource, report.DataMember), null, res);
            var total = res.Page.ToString();
            for (int i = 0; i < res.Lines.Count; i++) res.Lines[i] = res.Lines[i].Replace("\u0001", total);
            foreach (var row in res.CellRows) for (int i = 0; i < row.Count; i++) row[i] = row[i].Replace("\u0001", total);
            return res;
        }

        static void RenderBase(XtraReportBase rb, IList rows, RowContext parent, RenderResult res) {
            var bands = rb.Bands.Select((b, i) => (b, i)).OrderBy(x => Rank(x.b)).ThenBy(x => x.i).Select(x => x.b).ToList();
            int n = rows == null ? 1 : rows.Count;
            var first = new RowContext(parent, rows, 0);
            // Margin, report header and page header bands print once before the first row, and
            // page footer and bottom margin bands print once after the last row. In DevExpress,
            // page headers, page footers and margin bands repeat on every page, and the page
            // footer sits at the bottom of each page.
            foreach (var b in bands.Where(b => Rank(b) < 3)) RenderBand(b, first, res);
            for (int i = 0; i < n; i++) {
                var ctx = new RowContext(parent, rows, i);
                foreach (var b in bands.Where(b => Rank(b) == 3 || Rank(b) == 4)) {
                    if (b is DetailReportBand d) {
                        if (d.Visible) RenderBase(d, d.DataSource != null ? ReportData.Rows(d.DataSource, d.DataMember) : ReportData.Rows(ctx.Field(d.DataMember), null) ?? new object[0], ctx, res);
                    } else RenderBand(b, ctx, res);
                }
            }
            var last = new RowContext(parent, rows, n - 1);
            foreach (var b in bands.Where(b => Rank(b) > 4)) RenderBand(b, last, res);
        }

        static void RenderBand(Band band, RowContext ctx, RenderResult res) {
            if (!band.Visible || !band.RaiseBeforePrint()) return;
            var items = new List<Item>();
            Collect(band.Controls, 0, 0, ctx, items, res);
            var rows = new List<List<Item>>();
            foreach (var it in items.OrderBy(i => i.Y).ThenBy(i => i.X)) {
                if (rows.Count > 0 && it.Y < rows[rows.Count - 1][0].Y + LineHeight / 2) rows[rows.Count - 1].Add(it);
                else rows.Add(new List<Item> { it });
            }
            float prevY = float.NaN;
            foreach (var row in rows) {
                if (!float.IsNaN(prevY))
                    for (int k = Math.Min(2, (int)((row[0].Y - prevY) / LineHeight) - 1); k > 0; k--) res.Lines.Add("");
                prevY = row[0].Y;
                if (row.Any(i => i.Break)) res.Lines.Add("\f");
                var texts = row.Where(i => !i.Break).OrderBy(i => i.X).ToList();
                if (texts.Count == 0) continue;
                res.CellRows.Add(texts.Select(i => i.Text.Replace("\r", "").Replace("\n", " ")).ToList());
                // Text splits into lines only at "\n" here and is never wrapped or clipped to the
                // control's width. A DevExpress label with word wrap on wraps long text inside its
                // WidthF.
                var parts = texts.Select(i => i.Text.Replace("\r", "").Split('\n')).ToList();
                for (int l = 0; l < parts.Max(p => p.Length); l++) {
                    var sb = new StringBuilder();
                    for (int j = 0; j < texts.Count; j++) {
                        if (l >= parts[j].Length) continue;
                        var text = parts[j][l];
                        int col = (int)Math.Round(texts[j].X / CharWidth), width = Math.Max(1, (int)Math.Round(texts[j].W / CharWidth));
                        var align = texts[j].Align.ToString();
                        if (text.Length < width && align.EndsWith("Right")) col += width - text.Length;
                        else if (text.Length < width && align.EndsWith("Center")) col += (width - text.Length) / 2;
                        if (sb.Length > 0 && col <= sb.Length) col = sb.Length + 1;
                        sb.Append(' ', col - sb.Length).Append(text);
                    }
                    res.Lines.Add(sb.ToString().TrimEnd());
                }
            }
        }

        static void Collect(IEnumerable<XRControl> controls, float ox, float oy, RowContext ctx, List<Item> items, RenderResult res) {
            foreach (var c in controls) {
                if (!c.RaiseBeforePrint()) continue;
                string text = c.Text;
                bool visible = c.Visible;
                // EventName is ignored, so every binding is applied at this one point before the
                // control prints. DevExpress applies bindings tied to PrintOnPage later, once the
                // page is known.
                foreach (var b in c.ExpressionBindings) {
                    var v = ReportExpression.Eval(b.Expression, ctx);
                    if (b.PropertyName == "Text") text = ReportExpression.Str(v);
                    else if (b.PropertyName == "Visible") visible = ReportExpression.Bool(v);
                    else {
                        var p = TypeDescriptor.GetProperties(c)[b.PropertyName];
                        if (p != null && !p.IsReadOnly)
                            p.SetValue(c, v == null || p.PropertyType.IsInstanceOfType(v) ? v : p.Converter.ConvertFrom(null, CultureInfo.InvariantCulture, ReportExpression.Str(v)));
                    }
                }
                if (!visible) continue;
                float x = ox + c.LeftF, y = oy + c.TopF;
                if (c is XRPageBreak) { items.Add(new Item { X = x, Y = y, Break = true }); continue; }
                if (c is XRPageInfo pi) {
                    switch (pi.PageInfo) {
                        case PageInfo.Number: text = res.Page.ToString(); break;
                        case PageInfo.NumberOfTotal: text = res.Page + " / \u0001"; break;
                        case PageInfo.DateTime: text = DateTime.Now.ToString(CultureInfo.CurrentCulture); break;
                        case PageInfo.UserName: text = Environment.UserName; break;
                    }
                }
                if (!string.IsNullOrEmpty(text)) items.Add(new Item { X = x, Y = y, W = c.WidthF, Text = text, Align = c.TextAlignment });
                Collect(c.Controls, x, y, ctx, items, res);
            }
        }
    }

    /// <summary>The expression language of the bindings: [Field] paths, 'text', numbers, True/False/Null, + - * / %,
    /// = == != &lt;&gt; &lt; &gt; &lt;= &gt;=, And/Or/Not, and the functions Iif, IsNull, IsNullOrEmpty, FormatString,
    /// Concat, ToStr, Upper, Lower, Trim, Len, Substring, Round, Abs, Now, Today.</summary>
    class ReportExpression {
        readonly string s;
        readonly RowContext ctx;
        int p;
        ReportExpression(string s, RowContext ctx) { this.s = s; this.ctx = ctx; }

        public static object Eval(string expression, RowContext ctx) {
            if (string.IsNullOrWhiteSpace(expression)) return null;
            var e = new ReportExpression(expression, ctx);
            var v = e.Or();
            e.Skip();
            if (e.p < e.s.Length) throw new FormatException("İfade çözülemedi: " + expression);
            return v;
        }

        public static string Str(object v) => v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        public static bool Bool(object v) =>
            v is bool b ? b : v == null ? false : IsNum(v) ? Convert.ToDecimal(v) != 0 : bool.TryParse(Str(v), out var r) ? r : Str(v).Length > 0;
        static bool IsNum(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal || v is Enum;
        static decimal Num(object v) => v == null ? 0 : Convert.ToDecimal(v is Enum ? Convert.ToInt64(v) : v is string t ? decimal.Parse(t, CultureInfo.InvariantCulture) : v);

        void Skip() { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }
        bool Eat(string tok) {
            Skip();
            if (string.Compare(s, p, tok, 0, tok.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (char.IsLetter(tok[0]) && p + tok.Length < s.Length && char.IsLetterOrDigit(s[p + tok.Length])) return false;
            p += tok.Length;
            return true;
        }

        object Or() { var a = And(); while (Eat("Or") || Eat("||")) { var b = And(); a = Bool(a) || Bool(b); } return a; }
        object And() { var a = Not(); while (Eat("And") || Eat("&&")) { var b = Not(); a = Bool(a) && Bool(b); } return a; }
        object Not() => Eat("Not") || (Peek('!') && !PeekAt(1, '=') && Eat("!")) ? !Bool(Not()) : Compare();
        bool Peek(char c) { Skip(); return p < s.Length && s[p] == c; }
        bool PeekAt(int k, char c) => p + k < s.Length && s[p + k] == c;

        object Compare() {
            var a = Add();
            foreach (var op in new[] { "==", "!=", "<>", "<=", ">=", "=", "<", ">" }) {
                if (!Eat(op)) continue;
                var b = Add();
                int c = Cmp(a, b);
                switch (op) {
                    case "==": case "=": return c == 0;
                    case "!=": case "<>": return c != 0;
                    case "<=": return c <= 0;
                    case ">=": return c >= 0;
                    case "<": return c < 0;
                    default: return c > 0;
                }
            }
            return a;
        }
        static int Cmp(object a, object b) {
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (IsNum(a) && IsNum(b)) return Num(a).CompareTo(Num(b));
            if (a is DateTime da && b is DateTime db) return da.CompareTo(db);
            if (a is bool || b is bool) return Bool(a).CompareTo(Bool(b));
            return string.CompareOrdinal(Str(a), Str(b));
        }

        object Add() {
            var a = Mul();
            while (true) {
                if (Eat("+")) { var b = Mul(); a = a is string || b is string ? Str(a) + Str(b) : (object)(Num(a) + Num(b)); }
                else if (Eat("-")) { var b = Mul(); a = Num(a) - Num(b); }
                else return a;
            }
        }
        object Mul() {
            var a = Unary();
            while (true) {
                if (Eat("*")) a = Num(a) * Num(Unary());
                else if (Eat("/")) a = Num(a) / Num(Unary());
                else if (Eat("%")) a = Num(a) % Num(Unary());
                else return a;
            }
        }
        object Unary() => Eat("-") ? -Num(Unary()) : Primary();

        object Primary() {
            Skip();
            if (p >= s.Length) throw new FormatException("İfade eksik: " + s);
            char c = s[p];
            if (c == '(') { p++; var v = Or(); Expect(')'); return v; }
            if (c == '[') { int end = s.IndexOf(']', p); var name = s.Substring(p + 1, end - p - 1); p = end + 1; return ctx?.Field(name); }
            if (c == '\'') {
                var sb = new StringBuilder();
                for (p++; ; p++) {
                    if (s[p] == '\'') { if (PeekAt(1, '\'')) { sb.Append('\''); p++; } else { p++; break; } }
                    else sb.Append(s[p]);
                }
                return sb.ToString();
            }
            if (char.IsDigit(c) || c == '.') {
                int start = p;
                while (p < s.Length && (char.IsDigit(s[p]) || s[p] == '.')) p++;
                var t = s.Substring(start, p - start);
                if (p < s.Length && "mMdDfF".IndexOf(s[p]) >= 0) p++;
                return t.Contains(".") ? (object)decimal.Parse(t, CultureInfo.InvariantCulture) : int.Parse(t, CultureInfo.InvariantCulture);
            }
            if (char.IsLetter(c)) {
                int start = p;
                while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '_')) p++;
                var name = s.Substring(start, p - start);
                if (name.Equals("True", StringComparison.OrdinalIgnoreCase)) return true;
                if (name.Equals("False", StringComparison.OrdinalIgnoreCase)) return false;
                if (name.Equals("Null", StringComparison.OrdinalIgnoreCase)) return null;
                Expect('(');
                var args = new List<object>();
                if (!Eat(")")) { do args.Add(Or()); while (Eat(",")); Expect(')'); }
                return Call(name, args);
            }
            throw new FormatException("İfade çözülemedi: " + s);
        }
        void Expect(char c) { if (!Eat(c.ToString())) throw new FormatException("'" + c + "' bekleniyor: " + s); }

        static object Call(string name, List<object> a) {
            switch (name.ToLowerInvariant()) {
                case "iif":
                    for (int i = 0; i + 1 < a.Count; i += 2) if (Bool(a[i])) return a[i + 1];
                    return a.Count % 2 == 1 ? a[a.Count - 1] : null;
                case "isnull": return a.Count == 1 ? (object)(a[0] == null) : a[0] ?? a[1];
                case "isnullorempty": return string.IsNullOrEmpty(Str(a[0]));
                case "formatstring": return string.Format(CultureInfo.CurrentCulture, Str(a[0]), a.Skip(1).ToArray());
                case "concat": return string.Concat(a.Select(Str));
                case "tostr": return Str(a[0]);
                case "upper": return Str(a[0]).ToUpper(CultureInfo.CurrentCulture);
                case "lower": return Str(a[0]).ToLower(CultureInfo.CurrentCulture);
                case "trim": return Str(a[0]).Trim();
                case "len": return Str(a[0]).Length;
                case "substring": return a.Count > 2 ? Str(a[0]).Substring((int)Num(a[1]), (int)Num(a[2])) : Str(a[0]).Substring((int)Num(a[1]));
                case "round": return Math.Round(Num(a[0]), a.Count > 1 ? (int)Num(a[1]) : 0, MidpointRounding.AwayFromZero);
                case "abs": return Math.Abs(Num(a[0]));
                case "now": return DateTime.Now;
                case "today": return DateTime.Today;
                // Any function name outside this list throws here. The DevExpress expression
                // language has many more functions, such as GetYear and AddDays.
                default: throw new FormatException("Bilinmeyen işlev: " + name);
            }
        }
    }
}
