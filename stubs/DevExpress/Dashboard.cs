// Stand-in for the DevExpress dashboard localizers: the base classes give each string id its default (English) text,
// which a derived localizer may replace.
using System.Text.RegularExpressions;

namespace DevExpress.DashboardCommon.Localization {
    public enum DashboardStringId { SpecialDateFilterLastYears, BtnRestoreLayout, BtnExportToPdf, BtnExportToXlsx, BtnExportTo, BtnPrint, BtnPrintSetup }

    public class DashboardsResLocalizer {
        /// <summary>The id's words, e.g. BtnExportToPdf: "Export To Pdf".</summary>
        public virtual string GetLocalizedString(DashboardStringId id) => Regex.Replace(id.ToString().Replace("Btn", ""), "(?<=[a-z])(?=[A-Z])", " ");
    }
}

namespace DevExpress.DashboardWin.Localization {
    public enum DashboardWinStringId { }

    public class DashboardWinLocalizer {
        public virtual string GetLocalizedString(DashboardWinStringId id) => id.ToString();
    }
}
