namespace HizliSatis.UI;

partial class frmHealthCheck
{
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.SimpleButton btnStart;
    private DevExpress.XtraGrid.GridControl gridHealthCheckResult;
    private DevExpress.XtraGrid.Views.Grid.GridView viewHealthCheckResult;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    private DevExpress.XtraEditors.LabelControl lblInfo;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraEditors.SimpleButton btnExecute;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.MemoEdit meSqlQuery;
    private DevExpress.XtraGrid.GridControl gridSqlResult;
    private DevExpress.XtraGrid.Views.Grid.GridView viewSqlResult;
    private DevExpress.XtraEditors.SimpleButton btnExportToExcel;
    private DevExpress.XtraEditors.SimpleButton btnExportToCsv;
    private DevExpress.XtraEditors.SimpleButton btnExportToPdf;
    private DevExpress.XtraEditors.SimpleButton btnPdf;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        btnStart = new DevExpress.XtraEditors.SimpleButton();
        gridHealthCheckResult = new DevExpress.XtraGrid.GridControl();
        viewHealthCheckResult = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
        lblInfo = new DevExpress.XtraEditors.LabelControl();
        xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        btnExportToCsv = new DevExpress.XtraEditors.SimpleButton();
        btnExportToPdf = new DevExpress.XtraEditors.SimpleButton();
        btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
        btnExecute = new DevExpress.XtraEditors.SimpleButton();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        meSqlQuery = new DevExpress.XtraEditors.MemoEdit();
        gridSqlResult = new DevExpress.XtraGrid.GridControl();
        viewSqlResult = new DevExpress.XtraGrid.Views.Grid.GridView();
        btnPdf = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)gridHealthCheckResult).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewHealthCheckResult).BeginInit();
        ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        xtraTabPage1.SuspendLayout();
        xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)meSqlQuery.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridSqlResult).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewSqlResult).BeginInit();
        SuspendLayout();
        // 
        // gridColumn1
        // 
        gridColumn1.FieldName = "StatusId";
        gridColumn1.Name = "gridColumn1";
        gridColumn1.Width = 87;
        // 
        // gridColumn3
        // 
        gridColumn3.Caption = " ";
        gridColumn3.FieldName = "StatusIcon";
        gridColumn3.Name = "gridColumn3";
        gridColumn3.OptionsColumn.FixedWidth = true;
        gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        gridColumn3.Visible = true;
        gridColumn3.VisibleIndex = 0;
        gridColumn3.Width = 27;
        // 
        // btnStart
        // 
        btnStart.Location = new System.Drawing.Point(3, 7);
        btnStart.Name = "btnStart";
        btnStart.Size = new System.Drawing.Size(75, 23);
        btnStart.TabIndex = 0;
        btnStart.Text = "Başlat";
        btnStart.Click += new System.EventHandler(btnStart_Click);
        // 
        // gridHealthCheckResult
        // 
        gridHealthCheckResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridHealthCheckResult.Location = new System.Drawing.Point(3, 36);
        gridHealthCheckResult.MainView = viewHealthCheckResult;
        gridHealthCheckResult.Name = "gridHealthCheckResult";
        gridHealthCheckResult.Size = new System.Drawing.Size(1288, 694);
        gridHealthCheckResult.TabIndex = 1;
        gridHealthCheckResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewHealthCheckResult });
        // 
        // viewHealthCheckResult
        // 
        viewHealthCheckResult.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
        viewHealthCheckResult.GridControl = gridHealthCheckResult;
        viewHealthCheckResult.GroupCount = 1;
        viewHealthCheckResult.Name = "viewHealthCheckResult";
        viewHealthCheckResult.OptionsBehavior.AutoExpandAllGroups = true;
        viewHealthCheckResult.OptionsBehavior.Editable = false;
        viewHealthCheckResult.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
        viewHealthCheckResult.OptionsDetail.AllowExpandEmptyDetails = true;
        viewHealthCheckResult.OptionsMenu.ShowConditionalFormattingItem = true;
        viewHealthCheckResult.OptionsSelection.MultiSelect = true;
        viewHealthCheckResult.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        viewHealthCheckResult.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn4, DevExpress.Data.ColumnSortOrder.Ascending)});
        // 
        // gridColumn2
        // 
        gridColumn2.Caption = "Açıklama";
        gridColumn2.FieldName = "Message";
        gridColumn2.Name = "gridColumn2";
        gridColumn2.Visible = true;
        gridColumn2.VisibleIndex = 1;
        gridColumn2.Width = 614;
        // 
        // gridColumn4
        // 
        gridColumn4.Caption = "Kategori";
        gridColumn4.FieldName = "Category";
        gridColumn4.Name = "gridColumn4";
        gridColumn4.Visible = true;
        gridColumn4.VisibleIndex = 2;
        // 
        // progressBarControl1
        // 
        progressBarControl1.Location = new System.Drawing.Point(91, 7);
        progressBarControl1.Name = "progressBarControl1";
        progressBarControl1.Properties.ShowTitle = true;
        progressBarControl1.Size = new System.Drawing.Size(244, 23);
        progressBarControl1.TabIndex = 2;
        // 
        // lblInfo
        // 
        lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblInfo.Location = new System.Drawing.Point(341, 7);
        lblInfo.Name = "lblInfo";
        lblInfo.Size = new System.Drawing.Size(399, 23);
        lblInfo.TabIndex = 3;
        lblInfo.Text = "---";
        // 
        // xtraTabControl1
        // 
        xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        xtraTabControl1.Location = new System.Drawing.Point(0, 0);
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = xtraTabPage1;
        xtraTabControl1.Size = new System.Drawing.Size(1296, 758);
        xtraTabControl1.TabIndex = 4;
        xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
        // 
        // xtraTabPage1
        // 
        xtraTabPage1.Controls.Add(btnPdf);
        xtraTabPage1.Controls.Add(gridHealthCheckResult);
        xtraTabPage1.Controls.Add(lblInfo);
        xtraTabPage1.Controls.Add(btnStart);
        xtraTabPage1.Controls.Add(progressBarControl1);
        xtraTabPage1.Name = "xtraTabPage1";
        xtraTabPage1.Size = new System.Drawing.Size(1294, 733);
        xtraTabPage1.Text = "Özet Durum";
        // 
        // xtraTabPage2
        // 
        xtraTabPage2.Controls.Add(btnExportToCsv);
        xtraTabPage2.Controls.Add(btnExportToPdf);
        xtraTabPage2.Controls.Add(btnExportToExcel);
        xtraTabPage2.Controls.Add(btnExecute);
        xtraTabPage2.Controls.Add(labelControl1);
        xtraTabPage2.Controls.Add(meSqlQuery);
        xtraTabPage2.Controls.Add(gridSqlResult);
        xtraTabPage2.Name = "xtraTabPage2";
        xtraTabPage2.Size = new System.Drawing.Size(1294, 733);
        xtraTabPage2.Text = "SQL Sorgulama";
        // 
        // btnExportToCsv
        // 
        btnExportToCsv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnExportToCsv.ImageOptions.Image = Properties.Resources.exporttocsv_32x32;
        btnExportToCsv.Location = new System.Drawing.Point(1160, 4);
        btnExportToCsv.Name = "btnExportToCsv";
        btnExportToCsv.Size = new System.Drawing.Size(37, 43);
        btnExportToCsv.TabIndex = 2;
        btnExportToCsv.Click += new System.EventHandler(btnExportToCsv_Click);
        // 
        // btnExportToPdf
        // 
        btnExportToPdf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnExportToPdf.ImageOptions.Image = Properties.Resources.exporttopdf_32x32;
        btnExportToPdf.Location = new System.Drawing.Point(1203, 4);
        btnExportToPdf.Name = "btnExportToPdf";
        btnExportToPdf.Size = new System.Drawing.Size(37, 43);
        btnExportToPdf.TabIndex = 2;
        btnExportToPdf.Click += new System.EventHandler(btnExportToPdf_Click);
        // 
        // btnExportToExcel
        // 
        btnExportToExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnExportToExcel.ImageOptions.Image = Properties.Resources.exporttoxls_32x32;
        btnExportToExcel.Location = new System.Drawing.Point(1246, 4);
        btnExportToExcel.Name = "btnExportToExcel";
        btnExportToExcel.Size = new System.Drawing.Size(37, 43);
        btnExportToExcel.TabIndex = 2;
        btnExportToExcel.Click += new System.EventHandler(btnExportToExcel_Click);
        // 
        // btnExecute
        // 
        btnExecute.ImageOptions.Image = Properties.Resources.wizard_16x16;
        btnExecute.Location = new System.Drawing.Point(4, 3);
        btnExecute.Name = "btnExecute";
        btnExecute.Size = new System.Drawing.Size(145, 25);
        btnExecute.TabIndex = 2;
        btnExecute.Text = "Sorgu Sihirbazını Aç";
        btnExecute.Click += new System.EventHandler(btnExecute_Click);
        // 
        // labelControl1
        // 
        labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
        labelControl1.Appearance.Options.UseFont = true;
        labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl1.Location = new System.Drawing.Point(4, 34);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(145, 22);
        labelControl1.TabIndex = 3;
        labelControl1.Text = "Sorgu Sonuçları :";
        // 
        // meSqlQuery
        // 
        meSqlQuery.Location = new System.Drawing.Point(303, 3);
        meSqlQuery.Name = "meSqlQuery";
        meSqlQuery.Size = new System.Drawing.Size(55, 16);
        meSqlQuery.TabIndex = 1;
        meSqlQuery.Visible = false;
        // 
        // gridSqlResult
        // 
        gridSqlResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridSqlResult.Location = new System.Drawing.Point(4, 62);
        gridSqlResult.MainView = viewSqlResult;
        gridSqlResult.Name = "gridSqlResult";
        gridSqlResult.Size = new System.Drawing.Size(1279, 660);
        gridSqlResult.TabIndex = 0;
        gridSqlResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewSqlResult });
        // 
        // viewSqlResult
        // 
        viewSqlResult.GridControl = gridSqlResult;
        viewSqlResult.Name = "viewSqlResult";
        viewSqlResult.OptionsBehavior.Editable = false;
        viewSqlResult.OptionsSelection.MultiSelect = true;
        viewSqlResult.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        viewSqlResult.OptionsView.ShowFooter = true;
        // 
        // btnPdf
        // 
        btnPdf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnPdf.ImageOptions.Image = Properties.Resources.exporttopdf_32x32;
        btnPdf.Location = new System.Drawing.Point(1254, 2);
        btnPdf.Name = "btnPdf";
        btnPdf.Size = new System.Drawing.Size(37, 33);
        btnPdf.TabIndex = 4;
        btnPdf.Click += new System.EventHandler(btnPdf_Click);
        // 
        // frmHealthCheck
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1296, 758);
        Controls.Add(xtraTabControl1);
        IconOptions.Image = Properties.Resources.healthcheckico;
        Name = "frmHealthCheck";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Uygulama Kontrolü";
        ((System.ComponentModel.ISupportInitialize)gridHealthCheckResult).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewHealthCheckResult).EndInit();
        ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        xtraTabPage1.ResumeLayout(false);
        xtraTabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)meSqlQuery.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridSqlResult).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewSqlResult).EndInit();
        ResumeLayout(false);
    }
}
