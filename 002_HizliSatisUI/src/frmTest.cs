using HizliSatis.Core;

using HizliSatis.Service.Interface;

using HizliSatis.UI.Core;

using HizliSatis.UI.Core.Model;

using DevExpress.XtraReports.UI;

using DevExpress.XtraEditors;

using HizliSatis.UI.Helper;



namespace HizliSatis.UI

{
    public partial class frmTest : DevExpress.XtraEditors.XtraForm

    {
    }

}
