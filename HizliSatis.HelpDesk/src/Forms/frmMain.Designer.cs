// Designer part of the HelpDesk main window (frmMain): the ribbon and status bar, the health-check page with its
// eight status rows, system information and file paths, the SQL console and the HTTP tester.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;

namespace HizliSatis.HelpDesk.Forms
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbonControl1 = new RibbonControl();
            this.btnRefresh = new BarButtonItem();
            this.btnReport = new BarButtonItem();
            this.btnShowLog = new BarButtonItem();
            this.skinDropDownButtonItem1 = new SkinDropDownButtonItem();
            this.skinPaletteDropDownButtonItem1 = new SkinPaletteDropDownButtonItem();
            this.barStaticItem1 = new BarStaticItem();
            this.bsiCompanyName = new BarStaticItem();
            this.barStaticItem2 = new BarStaticItem();
            this.bsiWorkingPeriod = new BarStaticItem();
            this.barStaticItem3 = new BarStaticItem();
            this.bsiDataServiceStatus = new BarStaticItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.tpMain = new TabPane();
            this.tnpHealthCheck = new TabNavigationPage();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.spCashDrawer = new StackPanel();
            this.pictureBox5 = new PictureBox();
            this.LblCashDrawer = new Label();
            this.peCashDrawerStatus = new PictureEdit();
            this.LblCashDrawerStatus = new LabelControl();
            this.HLCashDrawerStatus = new HyperlinkLabelControl();
            this.spScale = new StackPanel();
            this.pictureBox10 = new PictureBox();
            this.LblScale = new Label();
            this.peScaleStatus = new PictureEdit();
            this.LblScaleStatus = new LabelControl();
            this.HLScaleStatus = new HyperlinkLabelControl();
            this.stackPanel3 = new StackPanel();
            this.pictureBox11 = new PictureBox();
            this.label14 = new Label();
            this.peNetworkStatus = new PictureEdit();
            this.LblNetworkStatus = new Label();
            this.stackPanel2 = new StackPanel();
            this.pictureBox12 = new PictureBox();
            this.label16 = new Label();
            this.peServerStatus = new PictureEdit();
            this.LblServerStatus = new Label();
            this.stackPanel6 = new StackPanel();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.peDataServiceStatus = new PictureEdit();
            this.LblDataServiceStatus = new LabelControl();
            this.HLDataServiceStatus = new HyperlinkLabelControl();
            this.stackPanel7 = new StackPanel();
            this.pictureBox2 = new PictureBox();
            this.label4 = new Label();
            this.peErpStatus = new PictureEdit();
            this.LblErpStatus = new LabelControl();
            this.HLErpStatus = new HyperlinkLabelControl();
            this.stackPanel8 = new StackPanel();
            this.pictureBox3 = new PictureBox();
            this.label18 = new Label();
            this.peSyncStatus = new PictureEdit();
            this.LblSyncStatus = new Label();
            this.HLSyncStatus = new HyperlinkLabelControl();
            this.stackPanel9 = new StackPanel();
            this.pictureBox4 = new PictureBox();
            this.label20 = new Label();
            this.peDatabaseStatus = new PictureEdit();
            this.LblDatabaseStatus = new Label();
            this.HLDbRepair = new HyperlinkLabelControl();
            this.groupControl1 = new GroupControl();
            this.labelControl1 = new LabelControl();
            this.lblMachineName = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.lblMachineId = new ButtonEdit();
            this.groupControl2 = new GroupControl();
            this.labelControl3 = new LabelControl();
            this.lblWindows = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.lblRam = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.lblProcessorCount = new LabelControl();
            this.groupControl3 = new GroupControl();
            this.labelControl6 = new LabelControl();
            this.TxtDatabase = new MemoEdit();
            this.labelControl7 = new LabelControl();
            this.TxtSettings = new MemoEdit();
            this.labelControl8 = new LabelControl();
            this.TxtLogDb = new MemoEdit();
            this.tbpSql = new TabNavigationPage();
            this.labelControl13 = new LabelControl();
            this.gridTableNames = new GridControl();
            this.viewTableNames = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridTableColumns = new GridControl();
            this.viewTableColumns = new GridView();
            this.gridColumn2 = new GridColumn();
            this.labelControl9 = new LabelControl();
            this.reSqlQuery = new RichEditControl();
            this.radioGroup1 = new RadioGroup();
            this.btnExecuteQuery = new SimpleButton();
            this.btnExportToExcel = new SimpleButton();
            this.btnExportToPdf = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.btnExportToJson = new SimpleButton();
            this.separatorControl1 = new SeparatorControl();
            this.tpSqlResult = new TabPane();
            this.tnpResult = new TabNavigationPage();
            this.gridQueryResults = new GridControl();
            this.viewQueryResults = new GridView();
            this.tnpMessage = new TabNavigationPage();
            this.meMessages = new MemoEdit();
            this.tnpApi = new TabNavigationPage();
            this.labelControl10 = new LabelControl();
            this.cmbMethodType = new ComboBox();
            this.labelControl11 = new LabelControl();
            this.txtUrl = new TextEdit();
            this.btnSendRequest = new SimpleButton();
            this.labelControl12 = new LabelControl();
            this.meBody = new MemoEdit();
            this.meResult = new MemoEdit();
            this.TmrRamUsage = new Timer(this.components);
            this.backgroundWorker1 = new BackgroundWorker();
            this.alertControl1 = new AlertControl(this.components);
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.tpMain.SuspendLayout();
            this.tnpHealthCheck.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.tbpSql.SuspendLayout();
            ((ISupportInitialize)(this.gridTableNames)).BeginInit();
            ((ISupportInitialize)(this.gridTableColumns)).BeginInit();
            ((ISupportInitialize)(this.gridQueryResults)).BeginInit();
            this.tnpApi.SuspendLayout();
            this.SuspendLayout();
            // ribbonControl1
            this.ribbonControl1.Items.AddRange(new BarItem[] {
            this.btnRefresh,
            this.btnReport,
            this.btnShowLog,
            this.skinDropDownButtonItem1,
            this.skinPaletteDropDownButtonItem1,
            this.barStaticItem1,
            this.bsiCompanyName,
            this.barStaticItem2,
            this.bsiWorkingPeriod,
            this.barStaticItem3,
            this.bsiDataServiceStatus});
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new Size(1264, 64);
            // btnRefresh
            this.btnRefresh.Caption = "Yenile";
            this.btnRefresh.Id = 1;
            this.btnRefresh.ImageOptions.LargeImage = Properties.Resources.sync_64;
            this.btnRefresh.ItemClick += new ItemClickEventHandler(this.btnRefresh_ItemClick);
            // btnReport
            this.btnReport.Caption = "Rapor";
            this.btnReport.Id = 2;
            this.btnReport.ImageOptions.LargeImage = Properties.Resources.report_32;
            this.btnReport.ItemClick += new ItemClickEventHandler(this.btnReport_ItemClick);
            // btnShowLog
            this.btnShowLog.Caption = "Logları Göster";
            this.btnShowLog.Id = 3;
            this.btnShowLog.ImageOptions.LargeImage = Properties.Resources.logbook_32;
            this.btnShowLog.ItemClick += new ItemClickEventHandler(this.btnShowLog_ItemClick);
            // skinDropDownButtonItem1
            this.skinDropDownButtonItem1.Id = 4;
            // skinPaletteDropDownButtonItem1
            this.skinPaletteDropDownButtonItem1.Id = 5;
            // barStaticItem1
            this.barStaticItem1.Caption = "Firma :";
            this.barStaticItem1.Id = 6;
            // bsiCompanyName
            this.bsiCompanyName.Id = 7;
            // barStaticItem2
            this.barStaticItem2.Caption = "Çalışma Yılı :";
            this.barStaticItem2.Id = 8;
            // bsiWorkingPeriod
            this.bsiWorkingPeriod.Id = 9;
            // barStaticItem3
            this.barStaticItem3.Caption = "Data Servis :";
            this.barStaticItem3.Id = 10;
            // bsiDataServiceStatus
            this.bsiDataServiceStatus.AllowHtmlText = true;
            this.bsiDataServiceStatus.Id = 11;
            // ribbonPage1
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Text = "Sistem";
            // ribbonPageGroup1
            this.ribbonPageGroup1.ItemLinks.AddRange(new BarItem[] {
            this.btnRefresh,
            this.btnReport,
            this.btnShowLog,
            this.skinDropDownButtonItem1,
            this.skinPaletteDropDownButtonItem1});
            this.ribbonPageGroup1.Text = "İşlemler";
            // ribbonStatusBar1
            this.ribbonStatusBar1.ItemLinks.AddRange(new BarItem[] {
            this.barStaticItem1,
            this.bsiCompanyName,
            this.barStaticItem2,
            this.bsiWorkingPeriod,
            this.barStaticItem3,
            this.bsiDataServiceStatus});
            this.ribbonStatusBar1.Location = new Point(0, 776);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new Size(1264, 24);
            // tpMain
            this.tpMain.Controls.Add(this.tnpHealthCheck);
            this.tpMain.Controls.Add(this.tbpSql);
            this.tpMain.Controls.Add(this.tnpApi);
            this.tpMain.Dock = DockStyle.Fill;
            this.tpMain.Location = new Point(0, 64);
            this.tpMain.Pages.AddRange(new NavigationPageBase[] {
            this.tnpHealthCheck,
            this.tbpSql,
            this.tnpApi});
            this.tpMain.SelectedPage = this.tnpHealthCheck;
            this.tpMain.Size = new Size(1264, 712);
            // tnpHealthCheck
            this.tnpHealthCheck.Caption = "Sistem Durumu";
            this.tnpHealthCheck.Controls.Add(this.flowLayoutPanel1);
            this.tnpHealthCheck.Controls.Add(this.groupControl1);
            this.tnpHealthCheck.Controls.Add(this.groupControl2);
            this.tnpHealthCheck.Controls.Add(this.groupControl3);
            this.tnpHealthCheck.Size = new Size(1256, 686);
            // flowLayoutPanel1
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.spCashDrawer);
            this.flowLayoutPanel1.Controls.Add(this.spScale);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel3);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel2);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel6);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel7);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel8);
            this.flowLayoutPanel1.Controls.Add(this.stackPanel9);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(6, 6);
            this.flowLayoutPanel1.Size = new Size(816, 674);
            this.flowLayoutPanel1.WrapContents = false;
            // spCashDrawer
            this.spCashDrawer.BorderStyle = BorderStyle.FixedSingle;
            this.spCashDrawer.Controls.Add(this.pictureBox5);
            this.spCashDrawer.Controls.Add(this.LblCashDrawer);
            this.spCashDrawer.Controls.Add(this.peCashDrawerStatus);
            this.spCashDrawer.Controls.Add(this.LblCashDrawerStatus);
            this.spCashDrawer.Controls.Add(this.HLCashDrawerStatus);
            this.spCashDrawer.Size = new Size(790, 78);
            // pictureBox5
            this.pictureBox5.Image = Properties.Resources.cash_register_blue_64;
            this.pictureBox5.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox5.Size = new Size(56, 56);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            // LblCashDrawer
            this.LblCashDrawer.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.LblCashDrawer.Size = new Size(170, 76);
            this.LblCashDrawer.Text = "Yazarkasa";
            this.LblCashDrawer.TextAlign = ContentAlignment.MiddleLeft;
            // peCashDrawerStatus
            this.peCashDrawerStatus.Margin = new Padding(3, 22, 3, 22);
            this.peCashDrawerStatus.Size = new Size(32, 32);
            // LblCashDrawerStatus
            this.LblCashDrawerStatus.AllowHtmlString = true;
            this.LblCashDrawerStatus.Appearance.Font = new Font("Tahoma", 10F);
            this.LblCashDrawerStatus.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.LblCashDrawerStatus.Margin = new Padding(8, 20, 3, 0);
            this.LblCashDrawerStatus.Size = new Size(420, 56);
            this.LblCashDrawerStatus.HyperlinkClick += new HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // HLCashDrawerStatus
            this.HLCashDrawerStatus.Margin = new Padding(3, 30, 3, 0);
            this.HLCashDrawerStatus.Size = new Size(60, 18);
            this.HLCashDrawerStatus.Text = "Detay";
            this.HLCashDrawerStatus.Click += new EventHandler(this.HLCashDrawerStatus_Click);
            // spScale
            this.spScale.BorderStyle = BorderStyle.FixedSingle;
            this.spScale.Controls.Add(this.pictureBox10);
            this.spScale.Controls.Add(this.LblScale);
            this.spScale.Controls.Add(this.peScaleStatus);
            this.spScale.Controls.Add(this.LblScaleStatus);
            this.spScale.Controls.Add(this.HLScaleStatus);
            this.spScale.Size = new Size(790, 78);
            // pictureBox10
            this.pictureBox10.Image = Properties.Resources.scale_blue_64;
            this.pictureBox10.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox10.Size = new Size(56, 56);
            this.pictureBox10.SizeMode = PictureBoxSizeMode.Zoom;
            // LblScale
            this.LblScale.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.LblScale.Size = new Size(170, 76);
            this.LblScale.Text = "Terazi";
            this.LblScale.TextAlign = ContentAlignment.MiddleLeft;
            // peScaleStatus
            this.peScaleStatus.Margin = new Padding(3, 22, 3, 22);
            this.peScaleStatus.Size = new Size(32, 32);
            // LblScaleStatus
            this.LblScaleStatus.AllowHtmlString = true;
            this.LblScaleStatus.Appearance.Font = new Font("Tahoma", 10F);
            this.LblScaleStatus.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.LblScaleStatus.Margin = new Padding(8, 20, 3, 0);
            this.LblScaleStatus.Size = new Size(420, 56);
            this.LblScaleStatus.HyperlinkClick += new HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // HLScaleStatus
            this.HLScaleStatus.Margin = new Padding(3, 30, 3, 0);
            this.HLScaleStatus.Size = new Size(60, 18);
            this.HLScaleStatus.Text = "Detay";
            this.HLScaleStatus.Visible = false;
            this.HLScaleStatus.Click += new EventHandler(this.HLScaleStatus_Click);
            // stackPanel3
            this.stackPanel3.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel3.Controls.Add(this.pictureBox11);
            this.stackPanel3.Controls.Add(this.label14);
            this.stackPanel3.Controls.Add(this.peNetworkStatus);
            this.stackPanel3.Controls.Add(this.LblNetworkStatus);
            this.stackPanel3.Size = new Size(790, 78);
            // pictureBox11
            this.pictureBox11.Image = Properties.Resources.web_blue_64;
            this.pictureBox11.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox11.Size = new Size(56, 56);
            this.pictureBox11.SizeMode = PictureBoxSizeMode.Zoom;
            // label14
            this.label14.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label14.Size = new Size(170, 76);
            this.label14.Text = "İnternet";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // peNetworkStatus
            this.peNetworkStatus.Margin = new Padding(3, 22, 3, 22);
            this.peNetworkStatus.Size = new Size(32, 32);
            // LblNetworkStatus
            this.LblNetworkStatus.Font = new Font("Tahoma", 10F);
            this.LblNetworkStatus.Margin = new Padding(8, 0, 3, 0);
            this.LblNetworkStatus.Size = new Size(420, 76);
            this.LblNetworkStatus.TextAlign = ContentAlignment.MiddleLeft;
            // stackPanel2
            this.stackPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel2.Controls.Add(this.pictureBox12);
            this.stackPanel2.Controls.Add(this.label16);
            this.stackPanel2.Controls.Add(this.peServerStatus);
            this.stackPanel2.Controls.Add(this.LblServerStatus);
            this.stackPanel2.Size = new Size(790, 78);
            // pictureBox12
            this.pictureBox12.Image = Properties.Resources.server_64;
            this.pictureBox12.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox12.Size = new Size(56, 56);
            this.pictureBox12.SizeMode = PictureBoxSizeMode.Zoom;
            // label16
            this.label16.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label16.Size = new Size(170, 76);
            this.label16.Text = "Sunucu";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // peServerStatus
            this.peServerStatus.Margin = new Padding(3, 22, 3, 22);
            this.peServerStatus.Size = new Size(32, 32);
            // LblServerStatus
            this.LblServerStatus.Font = new Font("Tahoma", 10F);
            this.LblServerStatus.Margin = new Padding(8, 0, 3, 0);
            this.LblServerStatus.Size = new Size(420, 76);
            this.LblServerStatus.TextAlign = ContentAlignment.MiddleLeft;
            // stackPanel6
            this.stackPanel6.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel6.Controls.Add(this.pictureBox1);
            this.stackPanel6.Controls.Add(this.label2);
            this.stackPanel6.Controls.Add(this.peDataServiceStatus);
            this.stackPanel6.Controls.Add(this.LblDataServiceStatus);
            this.stackPanel6.Controls.Add(this.HLDataServiceStatus);
            this.stackPanel6.Size = new Size(790, 78);
            // pictureBox1
            this.pictureBox1.Image = Properties.Resources.data_service_64;
            this.pictureBox1.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox1.Size = new Size(56, 56);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // label2
            this.label2.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label2.Size = new Size(170, 76);
            this.label2.Text = "Data Servis";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // peDataServiceStatus
            this.peDataServiceStatus.Margin = new Padding(3, 22, 3, 22);
            this.peDataServiceStatus.Size = new Size(32, 32);
            // LblDataServiceStatus
            this.LblDataServiceStatus.AllowHtmlString = true;
            this.LblDataServiceStatus.Appearance.Font = new Font("Tahoma", 10F);
            this.LblDataServiceStatus.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.LblDataServiceStatus.Margin = new Padding(8, 20, 3, 0);
            this.LblDataServiceStatus.Size = new Size(420, 56);
            this.LblDataServiceStatus.HyperlinkClick += new HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // HLDataServiceStatus
            this.HLDataServiceStatus.Margin = new Padding(3, 30, 3, 0);
            this.HLDataServiceStatus.Size = new Size(60, 18);
            this.HLDataServiceStatus.Text = "Detay";
            this.HLDataServiceStatus.Visible = false;
            this.HLDataServiceStatus.Click += new EventHandler(this.HLDataServiceStatus_Click);
            // stackPanel7
            this.stackPanel7.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel7.Controls.Add(this.pictureBox2);
            this.stackPanel7.Controls.Add(this.label4);
            this.stackPanel7.Controls.Add(this.peErpStatus);
            this.stackPanel7.Controls.Add(this.LblErpStatus);
            this.stackPanel7.Controls.Add(this.HLErpStatus);
            this.stackPanel7.Size = new Size(790, 78);
            // pictureBox2
            this.pictureBox2.Image = Properties.Resources.erp_64;
            this.pictureBox2.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox2.Size = new Size(56, 56);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            // label4
            this.label4.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label4.Size = new Size(170, 76);
            this.label4.Text = "ERP Kasa Kaydı";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // peErpStatus
            this.peErpStatus.Margin = new Padding(3, 22, 3, 22);
            this.peErpStatus.Size = new Size(32, 32);
            // LblErpStatus
            this.LblErpStatus.AllowHtmlString = true;
            this.LblErpStatus.Appearance.Font = new Font("Tahoma", 10F);
            this.LblErpStatus.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.LblErpStatus.Margin = new Padding(8, 20, 3, 0);
            this.LblErpStatus.Size = new Size(420, 56);
            this.LblErpStatus.HyperlinkClick += new HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // HLErpStatus
            this.HLErpStatus.Margin = new Padding(3, 30, 3, 0);
            this.HLErpStatus.Size = new Size(60, 18);
            this.HLErpStatus.Text = "Detay";
            this.HLErpStatus.Visible = false;
            this.HLErpStatus.Click += new EventHandler(this.HLErpStatus_Click);
            // stackPanel8
            this.stackPanel8.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel8.Controls.Add(this.pictureBox3);
            this.stackPanel8.Controls.Add(this.label18);
            this.stackPanel8.Controls.Add(this.peSyncStatus);
            this.stackPanel8.Controls.Add(this.LblSyncStatus);
            this.stackPanel8.Controls.Add(this.HLSyncStatus);
            this.stackPanel8.Size = new Size(790, 78);
            // pictureBox3
            this.pictureBox3.Image = Properties.Resources.sync_blue_64;
            this.pictureBox3.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox3.Size = new Size(56, 56);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            // label18
            this.label18.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label18.Size = new Size(170, 76);
            this.label18.Text = "Evrak Aktarımı";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // peSyncStatus
            this.peSyncStatus.Margin = new Padding(3, 22, 3, 22);
            this.peSyncStatus.Size = new Size(32, 32);
            // LblSyncStatus
            this.LblSyncStatus.Font = new Font("Tahoma", 10F);
            this.LblSyncStatus.Margin = new Padding(8, 0, 3, 0);
            this.LblSyncStatus.Size = new Size(420, 76);
            this.LblSyncStatus.TextAlign = ContentAlignment.MiddleLeft;
            // HLSyncStatus
            this.HLSyncStatus.Margin = new Padding(3, 30, 3, 0);
            this.HLSyncStatus.Size = new Size(60, 18);
            this.HLSyncStatus.Text = "Detay";
            this.HLSyncStatus.Click += new EventHandler(this.HLSyncStatus_Click);
            // stackPanel9
            this.stackPanel9.BorderStyle = BorderStyle.FixedSingle;
            this.stackPanel9.Controls.Add(this.pictureBox4);
            this.stackPanel9.Controls.Add(this.label20);
            this.stackPanel9.Controls.Add(this.peDatabaseStatus);
            this.stackPanel9.Controls.Add(this.LblDatabaseStatus);
            this.stackPanel9.Controls.Add(this.HLDbRepair);
            this.stackPanel9.Size = new Size(790, 78);
            // pictureBox4
            this.pictureBox4.Image = Properties.Resources.database_blue_64;
            this.pictureBox4.Margin = new Padding(8, 10, 8, 10);
            this.pictureBox4.Size = new Size(56, 56);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            // label20
            this.label20.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label20.Size = new Size(170, 76);
            this.label20.Text = "Veritabanı";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            // peDatabaseStatus
            this.peDatabaseStatus.Margin = new Padding(3, 22, 3, 22);
            this.peDatabaseStatus.Size = new Size(32, 32);
            // LblDatabaseStatus
            this.LblDatabaseStatus.Font = new Font("Tahoma", 10F);
            this.LblDatabaseStatus.Margin = new Padding(8, 0, 3, 0);
            this.LblDatabaseStatus.Size = new Size(420, 76);
            this.LblDatabaseStatus.TextAlign = ContentAlignment.MiddleLeft;
            // HLDbRepair
            this.HLDbRepair.Margin = new Padding(3, 30, 3, 0);
            this.HLDbRepair.Size = new Size(60, 18);
            this.HLDbRepair.Text = "Onar";
            this.HLDbRepair.Visible = false;
            this.HLDbRepair.Click += new EventHandler(this.HLDbRepair_Click);
            // groupControl1
            this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lblMachineName);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.lblMachineId);
            this.groupControl1.Location = new Point(830, 6);
            this.groupControl1.Size = new Size(420, 100);
            this.groupControl1.Text = "Bilgisayar";
            // labelControl1
            this.labelControl1.Location = new Point(12, 34);
            this.labelControl1.Text = "Makine Adı :";
            // lblMachineName
            this.lblMachineName.Location = new Point(120, 34);
            // labelControl2
            this.labelControl2.Location = new Point(12, 66);
            this.labelControl2.Text = "Makine Kodu :";
            // lblMachineId
            this.lblMachineId.Location = new Point(120, 62);
            this.lblMachineId.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Glyph) { Caption = "Kopyala", ToolTip = "Makine kodunu kopyala" }});
            this.lblMachineId.Properties.AutoHeight = false;
            this.lblMachineId.Properties.ReadOnly = true;
            this.lblMachineId.Size = new Size(288, 24);
            this.lblMachineId.ButtonClick += new ButtonPressedEventHandler(this.lblMachineId_ButtonClick);
            // groupControl2
            this.groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.lblWindows);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.lblRam);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.lblProcessorCount);
            this.groupControl2.Location = new Point(830, 114);
            this.groupControl2.Size = new Size(420, 128);
            this.groupControl2.Text = "Sistem Bilgileri";
            // labelControl3
            this.labelControl3.Location = new Point(12, 34);
            this.labelControl3.Text = "İşletim Sistemi :";
            // lblWindows
            this.lblWindows.Location = new Point(120, 34);
            // labelControl4
            this.labelControl4.Location = new Point(12, 64);
            this.labelControl4.Text = "Bellek :";
            // lblRam
            this.lblRam.Location = new Point(120, 64);
            // labelControl5
            this.labelControl5.Location = new Point(12, 94);
            this.labelControl5.Text = "İşlemci :";
            // lblProcessorCount
            this.lblProcessorCount.Location = new Point(120, 94);
            // groupControl3
            this.groupControl3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.TxtDatabase);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.TxtSettings);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.TxtLogDb);
            this.groupControl3.Location = new Point(830, 250);
            this.groupControl3.Size = new Size(420, 226);
            this.groupControl3.Text = "Dosyalar";
            // labelControl6
            this.labelControl6.Location = new Point(12, 34);
            this.labelControl6.Text = "Veritabanı :";
            // TxtDatabase
            this.TxtDatabase.Location = new Point(120, 30);
            this.TxtDatabase.Properties.ReadOnly = true;
            this.TxtDatabase.Size = new Size(288, 56);
            // labelControl7
            this.labelControl7.Location = new Point(12, 98);
            this.labelControl7.Text = "Ayarlar :";
            // TxtSettings
            this.TxtSettings.Location = new Point(120, 94);
            this.TxtSettings.Properties.ReadOnly = true;
            this.TxtSettings.Size = new Size(288, 56);
            // labelControl8
            this.labelControl8.Location = new Point(12, 162);
            this.labelControl8.Text = "Log :";
            // TxtLogDb
            this.TxtLogDb.Location = new Point(120, 158);
            this.TxtLogDb.Properties.ReadOnly = true;
            this.TxtLogDb.Size = new Size(288, 56);
            // tbpSql
            this.tbpSql.Caption = "SQL";
            this.tbpSql.Controls.Add(this.labelControl13);
            this.tbpSql.Controls.Add(this.gridTableNames);
            this.tbpSql.Controls.Add(this.gridTableColumns);
            this.tbpSql.Controls.Add(this.labelControl9);
            this.tbpSql.Controls.Add(this.reSqlQuery);
            this.tbpSql.Controls.Add(this.radioGroup1);
            this.tbpSql.Controls.Add(this.btnExecuteQuery);
            this.tbpSql.Controls.Add(this.btnExportToExcel);
            this.tbpSql.Controls.Add(this.btnExportToPdf);
            this.tbpSql.Controls.Add(this.btnPrint);
            this.tbpSql.Controls.Add(this.btnExportToJson);
            this.tbpSql.Controls.Add(this.separatorControl1);
            this.tbpSql.Controls.Add(this.tpSqlResult);
            this.tbpSql.Size = new Size(1256, 686);
            // labelControl13
            this.labelControl13.Location = new Point(8, 8);
            this.labelControl13.Text = "Tablolar (çift tık: sorguya ekle)";
            // gridTableNames
            this.gridTableNames.Location = new Point(8, 28);
            this.gridTableNames.MainView = this.viewTableNames;
            this.gridTableNames.Size = new Size(240, 316);
            // viewTableNames
            this.viewTableNames.Columns.AddRange(new GridColumn[] {
            this.gridColumn1});
            this.viewTableNames.GridControl = this.gridTableNames;
            this.viewTableNames.OptionsBehavior.Editable = false;
            this.viewTableNames.OptionsView.ShowGroupPanel = false;
            this.viewTableNames.OptionsView.ShowIndicator = false;
            this.viewTableNames.RowCellClick += new RowCellClickEventHandler(this.viewTableNames_RowCellClick);
            // gridColumn1
            this.gridColumn1.Caption = "Tablo Adı";
            this.gridColumn1.FieldName = "TABLE_NAME";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 210;
            // gridTableColumns
            this.gridTableColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.gridTableColumns.Location = new Point(8, 352);
            this.gridTableColumns.MainView = this.viewTableColumns;
            this.gridTableColumns.Size = new Size(240, 326);
            // viewTableColumns
            this.viewTableColumns.Columns.AddRange(new GridColumn[] {
            this.gridColumn2});
            this.viewTableColumns.GridControl = this.gridTableColumns;
            this.viewTableColumns.OptionsBehavior.Editable = false;
            this.viewTableColumns.OptionsView.ShowGroupPanel = false;
            this.viewTableColumns.OptionsView.ShowIndicator = false;
            this.viewTableColumns.RowCellClick += new RowCellClickEventHandler(this.viewTableColumns_RowCellClick);
            // gridColumn2
            this.gridColumn2.Caption = "Kolon Adı";
            this.gridColumn2.FieldName = "COLUMN_NAME";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 210;
            // labelControl9
            this.labelControl9.Location = new Point(260, 8);
            this.labelControl9.Text = "Sorgu (F5: çalıştır)";
            // reSqlQuery
            this.reSqlQuery.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.reSqlQuery.Font = new Font("Courier New", 10F);
            this.reSqlQuery.Location = new Point(260, 28);
            this.reSqlQuery.Size = new Size(988, 220);
            this.reSqlQuery.PreviewKeyDown += new PreviewKeyDownEventHandler(this.reSqlQuery_PreviewKeyDown);
            // radioGroup1
            this.radioGroup1.Location = new Point(260, 254);
            this.radioGroup1.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(0, "Sorgu"),
            new RadioGroupItem(1, "Komut")});
            this.radioGroup1.EditValue = 0;
            this.radioGroup1.Size = new Size(200, 30);
            // btnExecuteQuery
            this.btnExecuteQuery.Location = new Point(468, 254);
            this.btnExecuteQuery.Size = new Size(110, 30);
            this.btnExecuteQuery.Text = "Çalıştır";
            this.btnExecuteQuery.Click += new EventHandler(this.btnExecuteQuery_Click);
            // btnExportToExcel
            this.btnExportToExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExportToExcel.ImageOptions.Image = Properties.Resources.exporttoxls_16x16;
            this.btnExportToExcel.Location = new Point(860, 254);
            this.btnExportToExcel.Size = new Size(94, 30);
            this.btnExportToExcel.Text = "Excel";
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            // btnExportToPdf
            this.btnExportToPdf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExportToPdf.ImageOptions.Image = Properties.Resources.exporttopdf_16x16;
            this.btnExportToPdf.Location = new Point(958, 254);
            this.btnExportToPdf.Size = new Size(94, 30);
            this.btnExportToPdf.Text = "Pdf";
            this.btnExportToPdf.Click += new EventHandler(this.btnExportToPdf_Click);
            // btnPrint
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.ImageOptions.Image = Properties.Resources.print_16x16;
            this.btnPrint.Location = new Point(1056, 254);
            this.btnPrint.Size = new Size(94, 30);
            this.btnPrint.Text = "Yazdır";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // btnExportToJson
            this.btnExportToJson.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExportToJson.Location = new Point(1154, 254);
            this.btnExportToJson.Size = new Size(94, 30);
            this.btnExportToJson.Text = "Json";
            this.btnExportToJson.Click += new EventHandler(this.btnExportToJson_Click);
            // separatorControl1
            this.separatorControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.separatorControl1.Location = new Point(260, 288);
            this.separatorControl1.Size = new Size(988, 12);
            // tpSqlResult
            this.tpSqlResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tpSqlResult.Controls.Add(this.tnpResult);
            this.tpSqlResult.Controls.Add(this.tnpMessage);
            this.tpSqlResult.Location = new Point(260, 304);
            this.tpSqlResult.Pages.AddRange(new NavigationPageBase[] {
            this.tnpResult,
            this.tnpMessage});
            this.tpSqlResult.SelectedPage = this.tnpResult;
            this.tpSqlResult.Size = new Size(988, 374);
            // tnpResult
            this.tnpResult.Caption = "Sonuç";
            this.tnpResult.Controls.Add(this.gridQueryResults);
            this.tnpResult.Size = new Size(980, 348);
            // gridQueryResults
            this.gridQueryResults.Dock = DockStyle.Fill;
            this.gridQueryResults.MainView = this.viewQueryResults;
            // viewQueryResults
            this.viewQueryResults.GridControl = this.gridQueryResults;
            this.viewQueryResults.OptionsBehavior.Editable = false;
            this.viewQueryResults.OptionsView.ShowGroupPanel = false;
            // tnpMessage
            this.tnpMessage.Caption = "Mesajlar";
            this.tnpMessage.Controls.Add(this.meMessages);
            this.tnpMessage.Size = new Size(980, 348);
            // meMessages
            this.meMessages.Dock = DockStyle.Fill;
            this.meMessages.Properties.ReadOnly = true;
            this.meMessages.Size = new Size(980, 348);
            // tnpApi
            this.tnpApi.Caption = "API";
            this.tnpApi.Controls.Add(this.labelControl10);
            this.tnpApi.Controls.Add(this.cmbMethodType);
            this.tnpApi.Controls.Add(this.labelControl11);
            this.tnpApi.Controls.Add(this.txtUrl);
            this.tnpApi.Controls.Add(this.btnSendRequest);
            this.tnpApi.Controls.Add(this.labelControl12);
            this.tnpApi.Controls.Add(this.meBody);
            this.tnpApi.Controls.Add(this.meResult);
            this.tnpApi.Size = new Size(1256, 686);
            // labelControl10
            this.labelControl10.Location = new Point(8, 10);
            this.labelControl10.Text = "Metot";
            // cmbMethodType
            this.cmbMethodType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMethodType.Items.AddRange(new object[] {
            "GET",
            "POST",
            "PUT",
            "DELETE",
            "PATCH"});
            this.cmbMethodType.Location = new Point(8, 30);
            this.cmbMethodType.Size = new Size(100, 24);
            // labelControl11
            this.labelControl11.Location = new Point(116, 10);
            this.labelControl11.Text = "Adres (URL)";
            // txtUrl
            this.txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUrl.Location = new Point(116, 30);
            this.txtUrl.Size = new Size(1016, 24);
            // btnSendRequest
            this.btnSendRequest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSendRequest.Location = new Point(1140, 28);
            this.btnSendRequest.Size = new Size(108, 28);
            this.btnSendRequest.Text = "Gönder";
            this.btnSendRequest.Click += new EventHandler(this.btnSendRequest_Click);
            // labelControl12
            this.labelControl12.Location = new Point(8, 66);
            this.labelControl12.Text = "İstek gövdesi (solda) ve yanıt (sağda)";
            // meBody
            this.meBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.meBody.Location = new Point(8, 86);
            this.meBody.Properties.Appearance.Font = new Font("Courier New", 10F);
            this.meBody.Size = new Size(400, 592);
            // meResult
            this.meResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.meResult.Location = new Point(416, 86);
            this.meResult.Properties.Appearance.Font = new Font("Courier New", 10F);
            this.meResult.Properties.ReadOnly = true;
            this.meResult.Size = new Size(832, 592);
            // TmrRamUsage
            this.TmrRamUsage.Interval = 1000;
            this.TmrRamUsage.Tick += new EventHandler(this.TmrRamUsage_Tick);
            // backgroundWorker1
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // frmMain
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1264, 800);
            this.Controls.Add(this.tpMain);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.IconOptions.SvgImage = Properties.Resources.helpdesk;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HızlıSatış HelpDesk";
            this.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.tpMain.ResumeLayout(false);
            this.tnpHealthCheck.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.tbpSql.ResumeLayout(false);
            this.tbpSql.PerformLayout();
            ((ISupportInitialize)(this.gridTableNames)).EndInit();
            ((ISupportInitialize)(this.gridTableColumns)).EndInit();
            ((ISupportInitialize)(this.gridQueryResults)).EndInit();
            this.tnpApi.ResumeLayout(false);
            this.tnpApi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
