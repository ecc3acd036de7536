/*
 * Two dashboard localizers: the WinForms one passes every string through from its base class
 * unchanged, while the common one replaces a handful of button and date-filter captions with fixed
 * Turkish text and keeps the base text for every other id.
 */
using DevExpress.DashboardCommon.Localization;
using DevExpress.DashboardWin.Localization;

namespace HizliSatis.UI {
    public class TurkishDashboardWinLocalizer : DashboardWinLocalizer {
        public override string GetLocalizedString(DashboardWinStringId id) {
            // No id is overridden here, so every WinForms dashboard caption comes from the base
            // localizer.
            return base.GetLocalizedString(id);
        }
    }
    public class TurkishDashboardLocalizer : DashboardsResLocalizer {
        public override string GetLocalizedString(DashboardStringId id) {
            string str = base.GetLocalizedString(id);
            // Only the ids listed below are replaced.
            switch (id) {
                case DashboardStringId.SpecialDateFilterLastYears: return "Son Yıllar";
                case DashboardStringId.BtnRestoreLayout: return "Gösterge paneli düzenini geri yükle";
                case DashboardStringId.BtnExportToPdf: return "Pdf olarak dışa aktar";
                case DashboardStringId.BtnExportToXlsx: return "Excel olarak dışa aktar";
                case DashboardStringId.BtnExportTo: return "Gösterge panelini dışa aktar";
                case DashboardStringId.BtnPrint: return "Gösterge panelini yazdır";
                case DashboardStringId.BtnPrintSetup: return "Gösterge panelini yazdır";
            }
            return str;
        }
    }
}
