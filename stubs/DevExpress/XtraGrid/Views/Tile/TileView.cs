// Stand-in for DevExpress.XtraGrid.Views.Tile (the grid suite can't be had here): a TileView shows the rows as
// a plain list of cards. With an HTML tile template, a card is the template's text with each ${Field} replaced
// by the row's value (tags and styles are dropped); otherwise "Caption: value" per shown column.
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Html;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Tile {
    public enum TileViewLayoutMode { Default, List, Kanban }
    public enum DrawItemSeparatorsMode { Default, None, Single }

    public class TileViewOptionsList { public DrawItemSeparatorsMode DrawItemSeparators { get; set; } }
    public class TileViewOptionsTiles {
        public bool AllowPressAnimation { get; set; } = true;
        public Padding GroupTextPadding { get; set; }
        public int IndentBetweenGroups { get; set; }
        public int IndentBetweenItems { get; set; }
        public TileItemBorderVisibility ItemBorderVisibility { get; set; }
        public Padding ItemPadding { get; set; }
        public Size ItemSize { get; set; }
        public TileViewLayoutMode LayoutMode { get; set; }
        public Orientation Orientation { get; set; }
        public Padding Padding { get; set; }
        public int RowCount { get; set; }
        public bool StretchItems { get; set; }
    }

    public class TileView : ColumnView {
        public TileViewOptionsList OptionsList { get; } = new TileViewOptionsList();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public HtmlTemplate TileHtmlTemplate { get; } = new HtmlTemplate();
        /// <summary>The images the template refers to; kept only.</summary>
        public object HtmlImages { get; set; }

        protected override string KartMetni(int h) {
            var sablon = TileHtmlTemplate.Template;
            var r = GetRow(h);
            if (string.IsNullOrWhiteSpace(sablon) || r == null) return base.KartMetni(h);
            var metin = Regex.Replace(sablon, @"\$\{(\w+)\}", m => Columns[m.Groups[1].Value] is GridColumn c ? Goruntu(r, c) : GetRowCellValue(h, m.Groups[1].Value)?.ToString() ?? "");
            metin = Regex.Replace(metin, @"</?(br|div|p)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            metin = Regex.Replace(Regex.Replace(metin, "<[^>]*>", " "), @"[ \t\r]+", " ");
            return string.Join("\n", metin.Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0));
        }
    }
}
