// Stand-in for DevExpress.XtraGrid.GridControl (the grid suite can't be had here): a panel that holds its
// MainView's control (a DataGridView for a GridView, a list for tile/layout views) and hands the data source on.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid {
    public class GridControl : Panel, ISupportInitialize {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        int init;

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public object DataSource { get => dataSource; set { dataSource = value; VeriDegisti(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; VeriDegisti(); } }

        public BaseView MainView {
            get => mainView;
            set {
                if (mainView == value) return;
                mainView = value;
                Controls.Clear();
                if (value == null) return;
                value.GridControl = this;
                var c = value.Govde;
                c.Dock = DockStyle.Fill;
                Controls.Add(c);
                VeriDegisti();
            }
        }

        internal void VeriDegisti() {
            if (IsHandleCreated && InvokeRequired) Invoke((MethodInvoker)VeriDegisti);
            else if (init == 0) mainView?.VeriBagla();
        }

        public void RefreshDataSource() => mainView?.RefreshData();
        public void ExportToXls(string filePath) => mainView?.ExportToXls(filePath);
        public void ExportToCsv(string filePath) => mainView?.ExportToCsv(filePath);
        public void ExportToPdf(string filePath) => mainView?.ExportToPdf(filePath);

        public void BeginInit() => init++;
        public void EndInit() { if (init > 0 && --init == 0) VeriDegisti(); }
    }
}
