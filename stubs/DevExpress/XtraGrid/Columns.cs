// Stand-in for DevExpress.XtraGrid.Columns (the grid suite can't be had here): a column names a field of the
// rows, its caption, place (VisibleIndex, -1 = hidden), width and display format; changes redraw the view.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns {
    public class GridColumn {
        string caption = "", fieldName = "";
        int visibleIndex = -1, width, minWidth = 20;

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; Degisti(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Degisti(); } }
        public bool Visible {
            get => visibleIndex >= 0;
            set {
                if (value == Visible) return;
                if (value) { VisibleIndex = View == null ? 0 : View.Columns.GorunurSayisi(); return; }
                visibleIndex = -1;
                if (View != null && !View.Yukleniyor) { var l = View.Columns.Gorunenler(); for (int i = 0; i < l.Count; i++) l[i].visibleIndex = i; }
                Degisti();
            }
        }
        /// <summary>The place among the shown columns (-1 hides); once the view is set up, the others move up or down.</summary>
        public int VisibleIndex {
            get => visibleIndex;
            set {
                if (View == null || View.Yukleniyor || value < 0) visibleIndex = value < 0 ? -1 : value;
                else {
                    var l = View.Columns.Gorunenler();
                    l.Remove(this);
                    l.Insert(Math.Min(value, l.Count), this);
                    for (int i = 0; i < l.Count; i++) l[i].visibleIndex = i;
                }
                Degisti();
            }
        }
        public int Width { get => width; set { width = Math.Max(value, 0); Degisti(); } }
        public int MinWidth { get => minWidth; set { minWidth = Math.Max(value, 0); Degisti(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        RepositoryItem columnEdit;
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Degisti(); } }
        public UnboundColumnType UnboundType { get; set; }
        public object Tag { get; set; }

        /// <summary>The type of the bound field, or the unbound type.</summary>
        public Type ColumnType {
            get {
                var p = View?.Ozellik(FieldName);
                if (p != null) return p.PropertyType;
                switch (UnboundType) {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    default: return typeof(object);
                }
            }
        }

        /// <summary>The shown header: the caption, or the field name split before capitals ("StokKodu" - "Stok Kodu").</summary>
        public string GetCaption() {
            if (caption.Length > 0) return caption;
            var s = new System.Text.StringBuilder();
            for (int i = 0; i < fieldName.Length; i++) {
                if (i > 0 && char.IsUpper(fieldName[i]) && char.IsLower(fieldName[i - 1])) s.Append(' ');
                s.Append(fieldName[i]);
            }
            return s.ToString();
        }

        internal void GenislikAta(int w) => width = w;
        internal void SiraAta(int i) => visibleIndex = i;
        void Degisti() => View?.KolonDegisti();
        public override string ToString() => GetCaption();
    }

    public class TileViewColumn : GridColumn { }

    public class GridColumnSummaryItem {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class OptionsColumn {
        public bool AllowEdit { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class OptionsColumnEditForm {
        public int ColumnSpan { get; set; }
        public bool UseEditorColRowSpan { get; set; } = true;
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    }

    public class GridColumnImageOptions { public StringAlignment Alignment { get; set; } }

    public class GridColumnSortInfo {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The view's columns; adding one ties it to the view; the string indexer finds by field name.</summary>
    public class GridColumnCollection : Collection<GridColumn> {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] {
            get { foreach (var c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        }
        public GridColumn ColumnByName(string name) { foreach (var c in this) if (c.Name == name) return c; return null; }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Items.Add(Bagla(c)); view.KolonDegisti(); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }

        /// <summary>Visible columns in their shown order.</summary>
        public List<GridColumn> Gorunenler() {
            var l = new List<GridColumn>();
            foreach (var c in this) if (c.Visible) l.Add(c);
            var sira = new List<GridColumn>(this);
            l.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : sira.IndexOf(a).CompareTo(sira.IndexOf(b)));
            return l;
        }
        internal int GorunurSayisi() { int n = 0; foreach (var c in this) if (c.Visible) n++; return n; }

        GridColumn Bagla(GridColumn c) { c.View = view; return c; }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, Bagla(item)); view.KolonDegisti(); }
        protected override void SetItem(int index, GridColumn item) { base.SetItem(index, Bagla(item)); view.KolonDegisti(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.KolonDegisti(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.KolonDegisti(); }
    }
}
