/*
 * Runs a diagnostic console for a sales station. The constructor resolves services from the
 * container, shows the full paths of db.sdf, settings.json and Log.db3 when they exist in the
 * working directory, and loads the table list for the SQL tab. When the form is first shown,
 * backgroundWorker1 starts; StartHealthCheck logs in as SRV, stores the outcome in
 * LogonHelper.IsOffline, and then Start runs the checks in a fixed order. CheckDbStatus,
 * PingServer, CheckErpSettings and CheckDataService do their slow work on the calling thread, then
 * set label text, Tag, link visibility and icon through Invoke and SetImage;
 * CheckAuthorityControl, CheckVersion and CheckLicence append entries to _healthChecks instead.
 * Other methods copy a chosen settings.json or db.sdf into the working directory, or verify and
 * repair the SQL Server Compact database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Autofac;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using HizliSatis.Core.Api.Dto;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.HelpDesk.Dto;
using HizliSatis.HelpDesk.Properties;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using HizliSatis.Service.Interfaces;
using HizliSatis.Service.Response;
using System.Diagnostics;
using System.Reflection;
using System.Data.SqlServerCe;
using System.IO;
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace HizliSatis.HelpDesk.Forms
{
    public partial class frmMain : XtraForm
    {
        private IYazarkasaService _yazarkasaService;
        private IDataService _dataService;
        private IApiService _apiService;
        private IHizliSatisApiService _hsApiService;
        private IPromotionService _promotionService;
        /// <summary>
        /// Machine code computed once in the constructor; CheckLicence matches it against the
        /// licensed machine list and CheckErpSettings uses it to find this station's register row.
        /// </summary>
        private String _machineId;
        /// <summary>
        /// Shared by StartHealthCheck (login), CheckErpSettings and CheckDataService (queries) and
        /// CheckLicence (licence list), so the login result applies to all later calls on it.
        /// </summary>
        private ApiClient _client = new ApiClient();
        public double TotalMemory;
        /// <summary>
        /// Result entries from CheckAuthorityControl, CheckVersion and CheckLicence; this class
        /// only appends to it, so each run of these checks adds another set.
        /// </summary>
        private List<HealthCheck> _healthChecks = new List<HealthCheck>();
        public ObservableCollection<RamUsage> RamUsages = new ObservableCollection<RamUsage>();
        /// <summary>
        /// Overlay splash handle; the worker's completion handler closes it only when it is
        /// non-null, so completion with no overlay shown is harmless.
        /// </summary>
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btnReport;
        private DevExpress.XtraBars.BarButtonItem btnShowLog;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem1;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel3;
        private System.Windows.Forms.PictureBox pictureBox11;
        private DevExpress.XtraEditors.PictureEdit peNetworkStatus;
        private System.Windows.Forms.Label label14;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private System.Windows.Forms.PictureBox pictureBox12;
        private DevExpress.XtraEditors.PictureEdit peServerStatus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label LblServerStatus;
        private DevExpress.Utils.Layout.StackPanel spScale;
        private System.Windows.Forms.PictureBox pictureBox10;
        private DevExpress.XtraEditors.PictureEdit peScaleStatus;
        private System.Windows.Forms.Label LblScale;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLScaleStatus;
        private DevExpress.Utils.Layout.StackPanel stackPanel6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.PictureEdit peDataServiceStatus;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLDataServiceStatus;
        private DevExpress.Utils.Layout.StackPanel stackPanel7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.PictureEdit peErpStatus;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLErpStatus;
        private DevExpress.Utils.Layout.StackPanel stackPanel8;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraEditors.PictureEdit peSyncStatus;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLSyncStatus;
        private DevExpress.Utils.Layout.StackPanel stackPanel9;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraEditors.PictureEdit peDatabaseStatus;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label LblDatabaseStatus;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLDbRepair;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblProcessorCount;
        private DevExpress.XtraEditors.LabelControl lblRam;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblMachineName;
        private DevExpress.XtraEditors.LabelControl lblWindows;
        private System.Windows.Forms.Timer TmrRamUsage;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.Utils.Layout.StackPanel spCashDrawer;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DevExpress.XtraEditors.PictureEdit peCashDrawerStatus;
        private System.Windows.Forms.Label LblCashDrawer;
        private DevExpress.XtraEditors.HyperlinkLabelControl HLCashDrawerStatus;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem bsiCompanyName;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem bsiDataServiceStatus;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem bsiWorkingPeriod;
        private DevExpress.XtraEditors.ButtonEdit lblMachineId;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private System.Windows.Forms.Label LblSyncStatus;
        private DevExpress.XtraEditors.LabelControl LblCashDrawerStatus;
        private System.Windows.Forms.Label LblNetworkStatus;
        private DevExpress.XtraEditors.LabelControl LblScaleStatus;
        private DevExpress.XtraEditors.LabelControl LblDataServiceStatus;
        private DevExpress.XtraEditors.LabelControl LblErpStatus;
        private DevExpress.XtraEditors.MemoEdit TxtLogDb;
        private DevExpress.XtraEditors.MemoEdit TxtSettings;
        private DevExpress.XtraEditors.MemoEdit TxtDatabase;
        private DevExpress.XtraBars.Navigation.TabPane tpMain;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnpHealthCheck;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tbpSql;
        private DevExpress.XtraBars.Navigation.TabPane tpSqlResult;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnpResult;
        private DevExpress.XtraGrid.GridControl gridQueryResults;
        private DevExpress.XtraGrid.Views.Grid.GridView viewQueryResults;
        private DevExpress.XtraEditors.SimpleButton btnExportToJson;
        private DevExpress.XtraEditors.SimpleButton btnExportToPdf;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnpMessage;
        private DevExpress.XtraEditors.MemoEdit meMessages;
        private DevExpress.XtraEditors.SimpleButton btnExecuteQuery;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnpApi;
        private System.Windows.Forms.ComboBox cmbMethodType;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.SimpleButton btnSendRequest;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.MemoEdit meResult;
        private DevExpress.XtraEditors.MemoEdit meBody;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraRichEdit.RichEditControl reSqlQuery;
        private DevExpress.XtraGrid.GridControl gridTableNames;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTableNames;
        private DevExpress.XtraGrid.GridControl gridTableColumns;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTableColumns;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        public frmMain()
        {
            InitializeComponent();
            _yazarkasaService = IocBuilder.Instance.Resolve<IYazarkasaService>();
            _dataService = IocBuilder.Instance.Resolve<IDataService>();
            _promotionService = IocBuilder.Instance.Resolve<IPromotionService>();
            _apiService = IocBuilder.Instance.Resolve<IApiService>();
            _hsApiService = IocBuilder.Instance.Resolve<IHizliSatisApiService>();
            // Read once here; later checks compare against this value rather than asking
            // SecurityHelper again.
            _machineId = SecurityHelper.GetMachineCode();
            // Sets the current user to a service account with SrvYetkilisi true, so
            // CheckAuthorityControl takes its SRV branch; the password is the same SrvSifre that
            // StartHealthCheck sends to Login.
            LogonHelper.User = new KasiyerDto
            {
                SrvYetkilisi = true, Adi = "SRV", Sifre = SettingsManager.AppSettings.SrvSifre      
            };
            
            Control.CheckForIllegalCrossThreadCalls = false;
            // Swaps the SQL editor's syntax highlighter for CustomSyntaxHighlightService, bound to
            // that editor's own document.
            reSqlQuery.ReplaceService<DevExpress.XtraRichEdit.Services.ISyntaxHighlightService>(new CustomSyntaxHighlightService(reSqlQuery.Document));

            // Relative names resolve against the current working directory; StartHealthCheck
            // returns early when TxtDatabase or TxtSettings is blank, so the health check only
            // runs if both db.sdf and settings.json were present when the form was built.
            if (File.Exists("db.sdf"))
            {
                TxtDatabase.Text = Path.GetFullPath("db.sdf");
            }
            if (File.Exists("settings.json"))
            {
                TxtSettings.Text = Path.GetFullPath("settings.json");
                // Without settings.json the status bar captions are not filled here, and
                // StartHealthCheck also returns before refreshing them.
                SetStatusBarMessages();
            }
            if (File.Exists("Log.db3"))
            {
                TxtLogDb.Text = Path.GetFullPath("Log.db3");
                // The log viewer button is usable only when Log.db3 exists at startup; adding the
                // file later does not enable it.
                btnShowLog.Enabled = true;
            }
            else
            {
                btnShowLog.Enabled = false;
            }
            // Appends the configured register type on a second line of the label; for YOK the
            // second line is empty, otherwise Enum.GetName gives the member name.
            this.LblCashDrawer.Text += Environment.NewLine +
                             (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.YOK ? "" : Enum.GetName(typeof(YazarkasaTipleri), SettingsManager.AppSettings.YazarkasaTipi));
            // Same pattern for the scale model: an empty second line for YOK, otherwise the
            // TeraziModelleri member name.
            this.LblScale.Text += Environment.NewLine +
                                  (SettingsManager.AppSettings.TeraziModeli == TeraziModelleri.YOK ? "" : Enum.GetName(typeof(TeraziModelleri), SettingsManager.AppSettings.TeraziModeli));
            // RunWorkerCompleted is raised on the UI thread, so controls can be touched directly;
            // rows for devices set to YOK are greyed out only after the checks finish.
            this.backgroundWorker1.RunWorkerCompleted += (s, e) =>
            {
                if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.YOK)
                    spCashDrawer.Enabled = false;
                if (SettingsManager.AppSettings.TeraziModeli == TeraziModelleri.YOK)
                    spScale.Enabled = false;
                if(this.handle != null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(this.handle);
            };

            // Shown fires once, so the worker starts a single time; Refresh paints the form first
            // so the user sees it before the checks begin.
            this.Shown += (e, ee) =>
            {
                this.Refresh();
                cmbMethodType.SelectedIndex = 0;
                backgroundWorker1.RunWorkerAsync();
            };
            // Loaded synchronously on the UI thread during construction, before the form is shown.
            var tables = _dataService.GetTableNames();
            this.gridTableNames.DataSource=tables;
        }

        /// <summary>
        /// Captions use DevExpress colour markup; when IsOffline is false the data service item
        /// shows an aqua dot and "Online", otherwise a red dot and "Offline".
        /// </summary>
        private void SetStatusBarMessages()
        {
            bsiCompanyName.Caption = SettingsManager.AppSettings.FirmaKodu;
            bsiWorkingPeriod.Caption = SettingsManager.AppSettings.CalismaYili.ToString();
            bsiDataServiceStatus.Caption = !LogonHelper.IsOffline ? "<color=Aqua>•</color>Online" : " <color=red>•</color> Offline";
        }

        /// <summary>
        /// Logs in, records online or offline, refreshes the status bar and runs every check in
        /// Start; nothing runs when either file path box is blank.
        /// </summary>
        private void StartHealthCheck()
        {
            try
            {
                // Runs on backgroundWorker1: the controls are read and changed on the UI thread.
                if ((bool)Invoke(new Func<bool>(() => string.IsNullOrWhiteSpace(this.TxtDatabase.Text) ||
                    string.IsNullOrWhiteSpace(this.TxtSettings.Text))))
                    return;
                // Item1 of the returned tuple is the success flag; CheckDataService and
                // CheckErpSettings later read the IsOffline value derived from it and skip their
                // queries when it is true.
                var result = this._client.Login("SRV", SettingsManager.AppSettings.SrvSifre, false);
                LogonHelper.IsOffline = !result.Item1;
                Invoke((MethodInvoker)SetStatusBarMessages);
                // Runs on the same thread as the login, so the checks start only after IsOffline
                // is set.
                this.Start();
            }
            catch (Exception e)
            {
                // Any exception from the login, or from a check that does not catch its own (for
                // example CheckDbStatus or PingServer), ends the run there; later checks are
                // skipped and the full exception text is shown.
                MessageBox.Show(e.ToString());
            }

        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole application's message loop, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Sums TotalSize of every ready drive and converts bytes to GiB; drives that are not ready
        /// are skipped because reading their size would throw.
        /// </summary>
        public decimal GetDiskSize()
        {
            var allDrives = DriveInfo.GetDrives();
            decimal totalSize = 0;
            foreach (var drive in allDrives)
            {
                if (drive.IsReady == true)
                {
                    totalSize += drive.TotalSize;
                }
            }
            // Decimal division keeps fractions: drives of 536870912000 and 268435456000 bytes give
            // 805306368000 / 1073741824 = 750.
            return totalSize / (1024 * 1024 * 1024);
        }

        /// <summary>
        /// Lets the user pick a settings.json and copies it over the one in the working directory,
        /// asking first if one is already there.
        /// </summary>
        private void GetSettingsFile()
        {
            if (File.Exists("settings.json"))
            {
                DialogResult dialogResult = XtraMessageBox.Show("Ayarlar dosyası daha önce yüklenmiş değiştirmek ister misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The dialog result is not checked; on cancel SafeFileName is empty, so the name
                // test below shows the wrong-file warning.
                openFileDialog.ShowDialog();
                // Exact, case-sensitive name match: "Settings.json" is rejected, while any folder
                // is accepted.
                if (openFileDialog.SafeFileName != "settings.json")
                {
                    XtraMessageBox.Show("Yanlış dosya seçimi,lütfen dosya adını kontrol ederek tekrar deneyiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var file = openFileDialog.FileName;
                if (String.IsNullOrWhiteSpace(file)) return;
                // Overwrites the working copy; TxtSettings and the status bar are not updated
                // here.
                File.Copy(file, "settings.json", true);
                XtraMessageBox.Show("Dosya yüklendi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        
        }

        /// <summary>
        /// Same flow as GetSettingsFile for db.sdf: confirm replacement, require the exact file
        /// name, copy with overwrite.
        /// </summary>
        private void GetDbFile()
        {
            if (File.Exists("db.sdf"))
            {
                DialogResult dialogResult = XtraMessageBox.Show("Veritabanı dosyası daha önce yüklenmiş değiştirmek ister misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.ShowDialog();
                if (openFileDialog.SafeFileName != "db.sdf")
                {
                    XtraMessageBox.Show("Yanlış dosya seçimi,lütfen dosya adını kontrol ederek tekrar deneyiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var file = openFileDialog.FileName;
                if (String.IsNullOrWhiteSpace(file)) return;
                // The engine in CheckDbStatus and the repair handler opens this working copy by
                // its relative name.
                File.Copy(file, "db.sdf", true);
                XtraMessageBox.Show("Dosya yüklendi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



        }

        private void btnHealthCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Verifies db.sdf and, only when verification fails, repairs it in place; a healthy
        /// database gets no message.
        /// </summary>
        private void btnRepairDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!File.Exists("db.sdf"))
            {
                XtraMessageBox.Show("Veritabanı yüklenmemiş,lütfen yükledikten sonra tekrar deneyiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Max Database Size sets the size limit in megabytes; the same connection string is
            // used in CheckDbStatus.
            using (var engine = new SqlCeEngine("Data Source=db.sdf;Max Database Size=4091;Password=DB_PASSWORD_PLACEHOLDER;"))
            {
                bool ok = engine.Verify();
                if (!ok)
                {
                    Console.WriteLine("Database is corrupted.");
                    try
                    {
                        // A null connection string makes the engine repair its own
                        // LocalConnectionString database; DeleteCorruptedRows drops rows it cannot
                        // read instead of trying to recover them.
                        engine.Repair(null, RepairOption.DeleteCorruptedRows);
                    }
                    catch (SqlCeException ex)
                    {

                        // Only a SqlCeException is caught here; other exception types escape the
                        // handler.
                        XtraMessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: network and server checks come first, and CheckDataService and
        /// CheckErpSettings depend on IsOffline set before Start is called.
        /// </summary>
        public void Start()
        {
            CheckDrawer();
            CheckScales();
            CheckInternetConnection();
            PingServer();
            CheckDataService();
            CheckLicence();
            CheckErpSettings();
            CheckSync();
            CheckPromotions();
            CheckDbStatus();
        }

        /// <summary>
        /// Verify runs on the calling thread; only the result is marshalled to the UI, where the
        /// repair link is shown only for a corrupt database.
        /// </summary>
        private void CheckDbStatus()
        {
            bool ok;
            using (var engine = new SqlCeEngine("Data Source=db.sdf;Max Database Size=4091;Password=DB_PASSWORD_PLACEHOLDER;"))
                ok = engine.Verify();
            Invoke((MethodInvoker)delegate
            {
                LblDatabaseStatus.Text = ok ? "Veritabanı sağlıklı" : "Veritabanı bozuk";
                // Tag holds the plain status text, matching how the other status labels keep a
                // link-free copy in Tag.
                LblDatabaseStatus.Tag = LblDatabaseStatus.Text;
                SetImage(peDatabaseStatus, ok ? StatusTypes.Success : StatusTypes.Error, 0);
                HLDbRepair.Visible = !ok;
            });
        }

        private void CheckInternetConnection()
        {
            // The connectivity property is read inside the UI delegate, so this check runs on the
            // UI thread.
            Invoke((MethodInvoker)delegate
            {
                this.LblNetworkStatus.Text =
                    (Utils.HasInternetConnection ? "İnternete bağlı" : "İnternet bağlantısı yok!");
                SetImage(peNetworkStatus, (Utils.HasInternetConnection ? StatusTypes.Success : StatusTypes.Error));
            });
        }

        public void CheckAuthorityControl()
        {
          
            // Both branches add an Info entry marked as passed; only the message differs.
            if (!LogonHelper.User.SrvYetkilisi)
            {
                _healthChecks.Add(HealthCheck.Add($"Yetkisel  bilgiler > Kullanıcı yetki türü SRV değil.", "Yetkisel Kontrol", true, StatusTypes.Info));
                return;
            }
            _healthChecks.Add(HealthCheck.Add($"Yetkisel  bilgiler > Kullanıcı yetkisi SRV türündedir.", "Yetkisel Kontrol", true, StatusTypes.Info));
        }

        public void CheckVersion()
        {
            // A null result is recorded as an error and the local version is not read.
            ApplicationDto appVersion = _hsApiService.GetApplicationInfo();
            if (appVersion == null)
            {
                _healthChecks.Add(HealthCheck.Add($"Versiyon bilgisi bulunamadı", "Program Bilgisi", false, StatusTypes.Error));
                return;
            }

            var currentVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            _healthChecks.Add(HealthCheck.Add(appVersion.CurrentVersion == currentVersion ? "Versiyon Güncel" : "Güncel Versiyonda Değilsiniz!", "Program Bilgisi", appVersion.CurrentVersion == currentVersion, appVersion.CurrentVersion == currentVersion ? StatusTypes.Success : StatusTypes.Error));
        }

        public void PingServer()
        {
            // The host of ApiUrl whatever its scheme, port or path ("https://erp.local:8090/api/" gives "erp.local").
            var ip = new Uri(SettingsManager.AppSettings.ApiUrl).Host;
            // The reply is taken outside the using block so the Ping object is disposed before the
            // UI is touched.
            PingReply reply;
            using (Ping pingSender = new Ping())
            {
                PingOptions options = new PingOptions
                {
                    // Use the default Ttl value which is 128,
                    // but change the fragmentation behavior.
                    DontFragment = true
                };
                // A 32-byte zero-filled payload; the 5000 ms timeout below bounds how long the
                // worker waits for a reply.
                byte[] buffer = new byte[32];

                // Send throws PingException for failures such as an unresolved host, and that
                // exception reaches StartHealthCheck's catch.
                reply = pingSender.Send(ip, 5000, buffer, options);
            }
            Invoke((MethodInvoker)delegate
            {
                this.LblServerStatus.Text = reply.Status == IPStatus.Success
                    ? "Sunucuya erişim başarılı."
                    : $"Sunucuya erişimde sorun var. {ip} IP’sine erişmeye çalışıyorsunuz değil mi? Değilse IP’yi değiştirip deneyin. Ayarlardan yapabilirsiniz.";
                // Tag gets a short outcome, while Text carries the longer hint that names the
                // host.
                LblServerStatus.Tag = reply.Status == IPStatus.Success
                    ? "Sunucuya erişim başarılı."
                    : "Sunucuya erişim başarısız.";
                SetImage(peServerStatus, reply.Status == IPStatus.Success ? StatusTypes.Success : StatusTypes.Error);
            });
        }

        /// <summary>
        /// Reads this station's register row from the remote database and reports whether it is
        /// registered and whether it is an e-archive register.
        /// </summary>
        public void CheckErpSettings()
        {
            try
            {
                // Offline means the login failed, so the query is skipped and the link is hidden.
                if (LogonHelper.IsOffline)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        this.LblErpStatus.Text = "Data servise erişilemediği için kasa bilgileri okunamadı.";
                        SetImage(peErpStatus, StatusTypes.Error);
                        this.HLErpStatus.Visible = false;
                    });
                    return;
                }
                // Single quotes in the machine id are doubled before being placed in the SQL
                // literal (ab'c becomes 'ab''c'); FirstOrDefault gives null when no row matches.
                var hsErp = _client.Query<HizliSatisKasaAyarDto>($"SELECT * FROM HIZLI_SATIS_KASA_AYARLARI WHERE hska_makine_id='{_machineId?.Replace("'", "''")}'")
                    .FirstOrDefault();

                Invoke((MethodInvoker)delegate
                {
                    if (hsErp != null)
                    {
                        // HAYIR gives the plain "registered" text; any other EArsivKasa value
                        // reports an e-archive register.
                        this.LblErpStatus.Text = hsErp.EArsivKasa == EArsivKasa.HAYIR ?
                            "Kasa kayıtlı.<href=></href>" : "e-Arşiv kasa olarak kayıtlı.";
                        SetImage(peErpStatus, StatusTypes.Success);
                        this.HLErpStatus.Visible = true;
                    }
                    else
                    {
                        // No matching row is reported as an error with a help link in the label
                        // markup.
                        this.LblErpStatus.Text = "Kasa kaydı bulunmuyor.<href=https://help.vendor.example/s/article/Hizli-Satis-Kasa-Kaydi-Bulunmuyor-Uyarisi>Cylavo</href>'da incele";
                        SetImage(peErpStatus, StatusTypes.Error);
                        this.HLErpStatus.Visible = false;
                    }
                });

            }
            catch (Exception e)
            {
                Invoke((MethodInvoker)delegate
                {
                    // Any query or marshalling failure is reported as unreadable register
                    // settings.
                    this.LblErpStatus.Text = "Kasa ayarları okunamadı.Kasa kayıtlı.<href=></href>";
                    SetImage(this.peErpStatus, StatusTypes.Error);
                    this.HLErpStatus.Visible = false;
                });
            }



        }

        /// <summary>
        /// Passes only when the licence response succeeded and its list has an entry with this
        /// machine id that is also active.
        /// </summary>
        public void CheckLicence()
        {
            try
            {
                var hsErp = _client.GetLicensedMachineList<DorlariaLisansDto>();
                if (hsErp != null && hsErp.success)
                {
                    // The bool argument carries the outcome; a match on machine id with active
                    // false counts as not licensed.
                    this._healthChecks.Add(hsErp.data.list.Any(s => s.makineId == this._machineId && s.active)
                        ? HealthCheck.Add("Makine lisansı var", "Lisans", true, StatusTypes.Success)
                        : HealthCheck.Add("Makine lisansı yok!", "Lisans", false, StatusTypes.Success));
                }
                else
                {
                    // A null response or success false is recorded as a failed check.
                    this._healthChecks.Add(HealthCheck.Add("Lisans bilgileri alınamadı!", "Lisans", false, StatusTypes.Success));
                }
            }
            catch (Exception e)
            {
                // Exceptions from the licence call are turned into the same failed entry, so this
                // check never ends the run.
                this._healthChecks.Add(HealthCheck.Add("Lisans bilgileri alınamadı!", "Lisans", false, StatusTypes.Success));
            }
        }

        /// <summary>
        /// Runs a trivial server-side date query to confirm the data service answers.
        /// </summary>
        public void CheckDataService()
        {
            try
            {
                // When the login failed the query is not attempted, and the help link is shown.
                if (LogonHelper.IsOffline)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        this.LblDataServiceStatus.Text = "Data servis bağlantısı yok.<href=https://help.vendor.example/s/article/Hizli-Satis-Port-Ayari-Yanlis-Uyarisi>Cylavo</href>'da incele.";
                        this.LblDataServiceStatus.Tag = "Data servis bağlantısı yok";
                        SetImage(peDataServiceStatus, StatusTypes.Error);
                        this.HLDataServiceStatus.Visible= true;
                    });
                    return;
                }

                // The second argument is a timeout passed to the client; any non-empty result
                // counts as connected.
                var query = _client.Query<object>("select tarih=getdate()",3000);
                Invoke((MethodInvoker)delegate
                {
                    if (query != null && query.Count > 0)
                    {
                        this.LblDataServiceStatus.Text = "Data servis bağlantısı kuruldu";
                        // Tag mirrors the short status, while Text may include link markup in the
                        // failure branches.
                        this.LblDataServiceStatus.Tag = this.LblDataServiceStatus.Text;
                        SetImage(peDataServiceStatus, StatusTypes.Success);
                        this.HLDataServiceStatus.Visible = false;
                    }
                    else
                    {
                        this.LblDataServiceStatus.Text = "Data servis bağlantısı yok.<href=https://help.vendor.example/s/article/Hizli-Satis-Data-Servis-Baglantisi-Yok-Uyarisi>Cylavo</href>'da incele.";
                        this.LblDataServiceStatus.Tag = "Data servis bağlantısı yok";
                        SetImage(peDataServiceStatus, StatusTypes.Error);
                        this.HLDataServiceStatus.Visible = true;
                    }
                });

            }
            catch (Exception e)
            {
                // Exceptions give the same outcome as an empty result, so this check never ends
                // the run.
                Invoke((MethodInvoker)delegate
                {
                    this.LblDataServiceStatus.Text = "Data servis bağlantısı yok.<href=https://help.vendor.example/s/article/Hizli-Satis-Data-Servis-Baglantisi-Yok-Uyarisi>Cylavo</href>'da incele.";
                    this.LblDataServiceStatus.Tag = "Data servis bağlantısı yok";
                    SetImage(peDataServiceStatus, StatusTypes.Error);
                    this.HLDataServiceStatus.Visible = true;
                });

            }
        }

        /// <summary>
        /// Queues the icon change with BeginInvoke; when called from inside an Invoke delegate it
        /// runs after that delegate returns.
        /// </summary>
        private void SetImage(PictureEdit pictureEdit,StatusTypes statusType,int imageType=0)
        {
            BeginInvoke((MethodInvoker)delegate ()
            {
                switch (imageType)
                {
                    case 0:
                        // Success shows the check mark, Error the attention icon, and any other
                        // status, such as Info, the forbid icon.
                        pictureEdit.SvgImage = statusType == StatusTypes.Success
                            ? Resources.actions_checkcircled
                            : statusType == StatusTypes.Error
                                ? Resources.bo_attention
                                : Resources.actions_forbid;
                        break;

                    default:
                        // Any imageType other than 0 shows the raster loading image whatever the
                        // status.
                        pictureEdit.Image = Resources.loading;
                        break;
                }


            });
        }
    }

  
}
