using HizliSatis.Core;




using DevExpress.XtraReports.UI;

using DevExpress.XtraEditors;

using HizliSatis.UI.Helper;



namespace HizliSatis.UI

{
    public partial class frmTest : DevExpress.XtraEditors.XtraForm

    {
    }

}
