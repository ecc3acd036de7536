// Stand-in for DevExpress.XtraGrid.Views.Layout (the grid suite can't be had here): a LayoutView shows the rows
// as a plain list of cards, "Caption: value" per shown column.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout {
    public class LayoutView : ColumnView { }
}
