// Stand-in for the DevExpress.Data enums only the grid uses (summaries, unbound columns, find panel), which
// can't be had here; see stubs/README.
namespace DevExpress.Data {
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Filtering {
    // Numbered in the documented order (Contains, StartsWith, Like, Default, Equals).
    public enum FilterCondition { Contains, StartsWith, Like, Default, Equals }
    public enum FindPanelParserKind { Default, And, Or, Exact, Custom }
}
