/*
 * Runs a fixed series of till diagnostics and lists one row per finding, and hosts a second tab
 * for building SQL queries and exporting their results. btnStart_Click resets the shared
 * _healthChecks list and runs each Check method in turn on a worker task. Every check appends
 * HealthCheck rows to that list and catches its own failures where it has a try block. The
 * finished list is then bound to gridHealthCheckResult. The query tab is separate:
 * btnExecute_Click edits the single query of sqlDataSource1 and fills gridSqlResult, which the
 * export buttons write to XLS, PDF or CSV.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using HizliSatis.Service.Interfaces;

namespace HizliSatis.UI;

/// <summary>
/// Sunucu, yazarkasa, sunucu bağlantı vb uygulaama çalışması için gerekli testlerin yapıldığı form
/// </summary>
public partial class frmHealthCheck : XtraForm
{
    /// <summary>
    /// The yazarkasa service is resolved from the container. Its runtime type decides which branch
    /// CheckDrawer takes, and CheckDrawerConnection calls its Start method.
    /// </summary>
    private readonly IYazarkasaService _yazarkasaService;
    private readonly IDataService _dataService;
    private readonly IApiService _apiService;
    private readonly IHizliSatisApiService _hsApiService;
    private readonly IPromotionService _promotionService;
    /// <summary>
    /// Result list shared by every check method. It is only created in btnStart_Click, so the
    /// checks may only run after that handler has started.
    /// </summary>
    private List<HealthCheck> _healthChecks;
    /// <summary>
    /// Machine code read once in the constructor. CheckErpSettings uses it to find the till's
    /// record, and CheckLicence uses it to find the licence entry.
    /// </summary>
    private readonly string _machineId;
    /// <summary>
    /// Client used by the ERP settings, licence and data service checks, each of which calls it
    /// directly.
    /// </summary>
    private readonly ApiClient _client = new ApiClient();
    /// <summary>
    /// Data source for the query tab. It holds at most the one query that btnExecute_Click adds or
    /// edits.
    /// </summary>
    private readonly DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource1 =
        new DevExpress.DataAccess.Sql.SqlDataSource(new DevExpress.DataAccess.ConnectionParameters.MsSqlCEConnectionParameters("db.sdf", "<db-password>"));
    private readonly ISyncService _syncServis;

    /// <summary>
    /// All collaborators come from IocBuilder.Instance, so the form must be created after that
    /// container has been built.
    /// </summary>
    public frmHealthCheck()
    {
        InitializeComponent();
        _yazarkasaService = IocBuilder.Instance.Resolve<IYazarkasaService>();
        _dataService = IocBuilder.Instance.Resolve<IDataService>();
        _promotionService = IocBuilder.Instance.Resolve<IPromotionService>();
        _apiService = IocBuilder.Instance.Resolve<IApiService>();
        _hsApiService = IocBuilder.Instance.Resolve<IHizliSatisApiService>();
        _machineId = SecurityHelper.GetMachineCode();
        CheckForIllegalCrossThreadCalls = false; // Controlları başka threadlerdende kullanıyoruz
        _syncServis=IocBuilder.Instance.Resolve<ISyncService>();
    }

    /// <summary>
    /// Kontroller gerçekleştiri ve ekranda listeler
    /// </summary>
    private async void btnStart_Click(object sender, EventArgs e)
    {
        // The progress bar restarts at zero on every run. Each check step below adds one.
        progressBarControl1.EditValue = 0;
        progressBarControl1.Properties.Maximum = 10;

        // A fresh list on every run, so rows from a previous run never mix into the new grid.
        _healthChecks = new List<HealthCheck>();

        // The overlay form stays over this form until the awaited task has finished, and is then
        // closed.
        var splashScreen = SplashScreenManager.ShowOverlayForm(this);

        // Every step inside this task runs off the UI thread. The steps run strictly in the order
        // written, and each one appends its rows before the next starts.
        try
        {
        await Task.Run(() =>
        {
            lblInfo.Text = "Server erişimi kontrol ediliyor...";
            PingServer();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Yazarkasa ayarları kontrol ediliyor...";
            CheckDrawer();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Yazarkasa bağlantısı kontrol ediliyor...";
            CheckDrawerConnection();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Terazi bağlantısı kontrol ediliyor...";
            CheckScales();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Data servis kontrol ediliyor...";
            CheckDataService();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Lisans bilgileri kontrol ediliyor...";
            CheckLicence();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;
            
            lblInfo.Text = "Erp ayarları kontrol ediliyor...";
            CheckErpSettings();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Veri aktarımı kontrol ediliyor...";
            CheckWaitingRecords();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Promosyon bilgileri kontrol ediliyor...";
            CheckPromotions();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Yetkisel ayarlar kontrol ediliyor...";
            CheckAuthorityControl();
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            lblInfo.Text = "Tamamlandı.";
            // This is one more increment after the ten check steps. The counter therefore ends one
            // above the count of checks.
            progressBarControl1.EditValue = Convert.ToInt32(progressBarControl1.EditValue) + 1;

            // Binding happens inside the task, once all checks have appended to _healthChecks. The
            // grid groups the rows by Category.
            gridHealthCheckResult.DataSource = _healthChecks;
        });
        }
        catch (Exception ex)
        {
            // A check that throws ends the run with an error row; the overlay still closes.
            _healthChecks.Add(HealthCheck.Add($"Kontroller tamamlanamadı: {ex.Message}", "Uygulama", false, StatusTypes.Error));
            gridHealthCheckResult.DataSource = _healthChecks;
        }

        // This line is reached after the awaited task completes, or after the catch above when a
        // check threw outside its own try block.
        SplashScreenManager.CloseOverlayForm(splashScreen);
    }

    /// <summary>
    /// Kullanıcının srv yetkilisi olup olmadığını kontrol eder
    /// </summary>
    public void CheckAuthorityControl()
    {
        // Reads the SrvYetkilisi flag of the logged-in user from LogonHelper. Both branches add an
        // Info row marked true and differ only in the message.
        if (LogonHelper.User.SrvYetkilisi==false)
        {
            _healthChecks.Add(HealthCheck.Add("Yetkisel  bilgiler > Kullanıcı yetki türü SRV değil.", "Yetkisel Kontrol", true, StatusTypes.Info));
        }
        else
        {
            _healthChecks.Add(HealthCheck.Add("Yetkisel  bilgiler > Kullanıcı yetkisi SRV türündedir.", "Yetkisel Kontrol", true, StatusTypes.Info));
        }
    }

    /// <summary>
    /// Versiyon güncel mi kontrol edilir
    /// </summary>
    public void CheckVersion()
    {
        // Compares the server's CurrentVersion string with the FileVersion of the running
        // assembly. If no application info comes back, a single Error row is added and the method
        // stops.
        var appInfo = _hsApiService.GetApplicationInfo();
        if (appInfo==null)
        {
            _healthChecks.Add(HealthCheck.Add("Versiyon bilgisi bulunamadı", "Program Bilgisi", false, StatusTypes.Error));
            return;
        }

        var assembly = Assembly.GetExecutingAssembly();
        var info = FileVersionInfo.GetVersionInfo(assembly.Location);

        // The equality is evaluated three times: to pick the message, to set the success flag and
        // to pick Success or Error.
        _healthChecks.Add(HealthCheck.Add(appInfo.CurrentVersion==info.FileVersion 
            ? "Versiyon Güncel" 
            : "Güncel Versiyonda Değilsiniz!", 
            "Program Bilgisi", 
            appInfo.CurrentVersion==info.FileVersion, 
            appInfo.CurrentVersion == info.FileVersion ? StatusTypes.Success : StatusTypes.Error));
    }

    /// <summary>
    /// Sunucunun ayaklarda olup olmadığı kontrol edilir
    /// </summary>
    public List<HealthCheck> PingServer()
    {
        // Pings the host part of ApiUrl with a 5000 ms timeout, a 32-byte zero buffer and
        // DontFragment set. A host that can't be resolved or pinged counts as unreachable.
        using Ping myPing = new Ping();
        PingOptions pingOptions = new PingOptions { DontFragment = true };
        byte[] buffer = new byte[32];

        PingReply reply = null;
        try
        {
            reply = myPing.Send(
                new Uri(SettingsManager.AppSettings.ApiUrl).Host,
                5000,
                buffer,
                pingOptions
            );
        }
        catch (PingException) { }
        catch (System.Net.Sockets.SocketException) { } // mono's answer to a name it can't resolve

        // A reply counts as reachable only when it is non-null and its status is Success. Both
        // outcomes use StatusTypes.Success and differ in the message and the flag.
        _healthChecks.Add(reply != null && reply.Status == IPStatus.Success
            ? HealthCheck.Add("Sunucuya erişim başarılı", 
                "Sunucu Erişim", true, StatusTypes.Success)
            : HealthCheck.Add("Sunucuya erişim sağlanmadı!", 
                "Sunucu Erişim", false, StatusTypes.Success));

        // Returns the shared list itself rather than a copy. btnStart_Click ignores the return
        // value.
        return _healthChecks;
    }

    /// <summary>
    /// Program parametreleri kontrol edilir
    /// </summary>
    public void CheckErpSettings()
    {
        try
        {
            // Single quotes in the machine code are doubled so that it fits inside the SQL string
            // literal. Only the first matching row is used.
            var result = _client.Query<Service.Dto.HizliSatisKasaAyarDto>($"SELECT * FROM HIZLI_SATIS_KASA_AYARLARI WHERE hska_makine_id='{_machineId?.Replace("'", "''")}'")
                .FirstOrDefault();
            if (result != null)
            {
                _healthChecks.Add(HealthCheck.Add($"Kasa kayıtlı", $"Kasa Ayar",
                    true, StatusTypes.Success));

                // Adds one Info row that shows whether EArsivKasa is Hayır or another value. This
                // row appears only when the till record exists.
                _healthChecks.Add(result.EArsivKasa==Core.Helper.EArsivKasa.Hayır
                        ? HealthCheck.Add($"E-Arşiv Kasa > Hayır", $"Kasa Ayar",
                            true, StatusTypes.Info)
                        : HealthCheck.Add($"E-Arşiv Kasa > Evet", $"Kasa Ayar",
                            true, StatusTypes.Info)
                    );
            }
            else
                _healthChecks.Add(HealthCheck.Add($"Kasa kaydı yok!", $"Kasa Ayar",
                    false, StatusTypes.Success));
        }
        catch
        {
            // Any exception from the query or the mapping ends up as this single row, in place of
            // the rows above.
            _healthChecks.Add(HealthCheck.Add($"Kasa ayarları okunamadı!", $"Kasa Ayar",
                false, StatusTypes.Success));
        }
    }

    /// <summary>
    /// Lisans kontrol edilir
    /// </summary>
    public void CheckLicence()
    {
        try
        {
            // The licence holds only when the call succeeded and the returned list has an active
            // entry whose makineId equals this machine's code.
            var result = _client.GetLicensedMachineList<MikroLisansDto>();

            if (result != null && result.success)
                _healthChecks.Add(result.data.list.Any(s => s.makineId == _machineId && s.active)
                    ? HealthCheck.Add("Makine lisansı var", "Lisans", true, StatusTypes.Success)
                    : HealthCheck.Add("Makine lisansı yok!", "Lisans", false, StatusTypes.Success));
            else
                _healthChecks.Add(HealthCheck.Add("Lisans bilgileri alınamadı!", "Lisans",
                    false, StatusTypes.Success));
        }
        catch
        {
            _healthChecks.Add(HealthCheck.Add("Lisans bilgileri alınamadı!", "Lisans", false, StatusTypes.Success));
        }
    }

    /// <summary>
    /// Data servis bağlantısını kontrol eder
    /// </summary>
    public void CheckDataService()
    {
        try
        {
            // A trivial server-date query with 3000 as its second argument. Any non-empty result
            // counts as a working connection.
            var result = _client.Query<object>("select tarih=getdate()",3000);
            if (result != null && result.Count > 0)
                _healthChecks.Add(HealthCheck.Add("Data servise bağlantı kuruldu", "Data Servis", true,
                    StatusTypes.Success));
            else
                _healthChecks.Add(HealthCheck.Add("Data servise bağlanılamıyor", "Data Servis", false,
                    StatusTypes.Success));
        }
        catch
        {
            // A thrown exception and an empty result produce the same row.
            _healthChecks.Add(HealthCheck.Add("Data servise bağlanılamıyor", "Data Servis", false,
                StatusTypes.Success));
        }
    }

    /// <summary>
    /// Terazi ayarları kontrol edilir
    /// </summary>
    public void CheckScales()
    {
        // With no scale model configured, one Info row is added and the remaining scale checks are
        // skipped.
        if (SettingsManager.AppSettings.TeraziModeli == TeraziModelleri.Yok)
        {
            _healthChecks.Add(HealthCheck.Add("Terazi Kullanılmıyor", "Terazi", true, StatusTypes.Info));
            return;
        }

        _healthChecks.Add(HealthCheck.Add($"Terazi tipi > {SettingsManager.AppSettings.TeraziModeli}", "Terazi",
            true, StatusTypes.Info));
        _healthChecks.Add(HealthCheck.Add($"Terazi port > {SettingsManager.AppSettings.TeraziPort}", "Terazi",
            true, StatusTypes.Info));

        var teraziPort = SettingsManager.AppSettings.TeraziPort;
        // A missing port adds an Error row, but the checks go on to the file path below.
        if (string.IsNullOrEmpty(teraziPort)) _healthChecks.Add(HealthCheck.Add($"Terazi Port Tanımlanmamış!", "Terazi", false, StatusTypes.Error));

        if (!string.IsNullOrEmpty(SettingsManager.AppSettings.TeraziPath))
        {
            // This check has a side effect: when a file path is set, it loads scale data for the
            // configured price list, with 0 as the second argument, and writes the file through
            // TeraziHelper.
            var teraziData =
                _dataService.GetTeraziVeri(SettingsManager.AppSettings.FiyatListeNo, 0);
            // When no data is returned, nothing is written and the row is Info with a true flag.
            if (teraziData.Any())
                _healthChecks.Add(TeraziHelper.WriteFile(teraziData)
                    ? HealthCheck.Add($"Terazi verileri dosyaya yazıldı", "Terazi", true, StatusTypes.Success)
                    : HealthCheck.Add($"Terazi verileri dosyaya yazılamadı!", "Terazi", false, StatusTypes.Error));
            else
            {
                _healthChecks.Add(HealthCheck.Add($"Terazi Verisi Bulunamadı!", "Terazi", true, StatusTypes.Info));
            }
        }
        else
            _healthChecks.Add(HealthCheck.Add($"Program ayarlarından terazi dosya yolu tanımlanmamış!",
                "Terazi", false, StatusTypes.Error));
    }

    /// <summary>
    /// Yazarkasa bağlantısını kontrol eder
    /// </summary>
    private void CheckDrawerConnection()
    {
        try
        {
            // Calls Start on the real device service, so this check actually opens the connection.
            // A null result, a failed result and an exception all give the same failure row.
            var result = _yazarkasaService.Start();
            _healthChecks.Add(result != null && result.Success
                ? HealthCheck.Add("Yazarkasa bağlantısı başarılı", "Yazarkasa", true, StatusTypes.Success)
                : HealthCheck.Add("Yazarkasa bağlantısı kurulamadı", "Yazarkasa", false, StatusTypes.Success));
        }
        catch
        {
            _healthChecks.Add(HealthCheck.Add("Yazarkasa bağlantısı kurulamadı", "Yazarkasa", false, StatusTypes.Success));
        }
    }

    /// <summary>
    /// Yazarkasa ayarlarını kontrol eder
    /// </summary>
    private void CheckDrawer()
    {
        // Reused for each flag check inside the switch.
        bool durum;
        // Pattern-matches on the runtime type of the resolved service. A type that no case lists
        // adds no rows at all.
        switch (_yazarkasaService)
        {
            case DummyYazarkasaService _:
                _healthChecks.Add(HealthCheck.Add("Yazarkasa kullanılmıyor", "Yazarkasa", true, StatusTypes.Info));
                break;
            case HuginService _:
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa > Hugin", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa IP > {SettingsManager.AppSettings.YazarkasaIP}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Port > {SettingsManager.AppSettings.YazarkasaPort}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Fiscal ID > {SettingsManager.AppSettings.FiscalID}", "Yazarkasa", true, StatusTypes.Info));

                // True only when both the IP and the port are set. For example, an empty IP with
                // port "4444" fails.
                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaIP) &&
                        !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaPort);
                _healthChecks.Add(HealthCheck.Add(durum ? "IP ve Port bilgileri tanımlanmış" : "IP ve Port bilgileri tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));

                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.FiscalID);
                _healthChecks.Add(HealthCheck.Add(durum ? "Fiscal ID tanımlanmış" : "Fiscal ID tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));

                break;
            case IngenicoService _:
                // The Ingenico branch adds only the model row. Unlike the other brands, that row
                // uses Success.
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa > Ingenico", "Yazarkasa", true, StatusTypes.Success));
                break;
            case ProfiloService _:
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa > Profilo", "Yazarkasa", true, StatusTypes.Success));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa IP > {SettingsManager.AppSettings.YazarkasaIP}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Port > {SettingsManager.AppSettings.YazarkasaPort}", "Yazarkasa", true, StatusTypes.Info));
                // Profilo gets the same IP/port rule as Hugin but has no Fiscal ID row.
                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaIP) &&
                        !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaPort);
                _healthChecks.Add(HealthCheck.Add(durum ? "IP ve Port bilgileri tanımlanmış" : "IP ve Port bilgileri tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));
                break;

            case VeraService _:
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa > Vera", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa IP > {SettingsManager.AppSettings.YazarkasaIP}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Port > {SettingsManager.AppSettings.YazarkasaPort}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Fiscal ID > {SettingsManager.AppSettings.FiscalID}", "Yazarkasa", true, StatusTypes.Info));
                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaIP) &&
                        !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaPort);
                _healthChecks.Add(HealthCheck.Add(durum ? "IP ve Port bilgileri tanımlanmış" : "IP ve Port bilgileri tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));

                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.FiscalID);
                _healthChecks.Add(HealthCheck.Add(durum ? "Fiscal ID tanımlanmış" : "Fiscal ID tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));
                break;

            case VerifoneService _:
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa > Verifone", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa IP > {SettingsManager.AppSettings.YazarkasaIP}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Port > {SettingsManager.AppSettings.YazarkasaPort}", "Yazarkasa", true, StatusTypes.Info));
                _healthChecks.Add(HealthCheck.Add($"Yazarkasa Fiscal ID > {SettingsManager.AppSettings.FiscalID}", "Yazarkasa", true, StatusTypes.Info));
                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaIP) &&
                        !string.IsNullOrEmpty(SettingsManager.AppSettings.YazarkasaPort);
                _healthChecks.Add(HealthCheck.Add(durum ? "IP ve Port bilgileri tanımlanmış" : "IP ve Port bilgileri tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));

                durum = !string.IsNullOrEmpty(SettingsManager.AppSettings.FiscalID);
                _healthChecks.Add(HealthCheck.Add(durum ? "Fiscal ID tanımlanmış" : "Fiscal ID tanımlanmamış!", "Yazarkasa", durum, StatusTypes.Success));
                break;
        }
    }

    /// <summary>
    /// Bekleyen aktarılmayan veriler
    /// </summary>
    private void CheckWaitingRecords()
    {
        // Reads the documents that have not been transferred. A null list and an empty list both
        // count as all transferred.
        var evraklar = _dataService.GetAktarilmayanEvraklar();

        if (evraklar != null && evraklar.Any())
        {
            _healthChecks.Add(HealthCheck.Add($"Aktarılmayan {evraklar.Count} adet evrak bulunuyor.", "Veri Aktarımı",
                    false, StatusTypes.Error));

            // Runs the export synchronously inside the check, so this diagnostic also sends the
            // pending documents.
            _syncServis.ExportEvrak();

            // Counts again after the export: the row names the documents that went, and is an
            // error while any is left.
            var kalan = _dataService.GetAktarilmayanEvrakSayisi();
            _healthChecks.Add(HealthCheck.Add($"Aktarılmayan {evraklar.Count - kalan} evrak aktarıldı.", "Veri Aktarımı",
                    kalan == 0, kalan == 0 ? StatusTypes.Info : StatusTypes.Error));
        }
        else
            _healthChecks.Add(HealthCheck.Add("Tüm evraklar aktarılmış", "Veri Aktarımı", true,StatusTypes.Info));
    }

    /// <summary>
    /// Promosyon tanımlarının güncel olup olmadığını kontrol eder
    /// </summary>
    private void CheckPromotions()
    {
        // Asks for the server's promotion definitions with 1 Jan 1899 as the date argument. A null
        // reply is treated as an empty list.
        var promosyonlar = _apiService.GetPromotionDefinitions(new DateTime(1899, 1, 1)) ?? new List<Data.Entities.PromosyonTanim>();
        var localData = _promotionService.GetPromosyonTanimlari();

        // Collects the server codes that have no local definition with the same Kodu. The local
        // list is searched once for each server entry.
        var eksikPromosyonlar = promosyonlar
            .Where(promosyonTanim => localData.FirstOrDefault(tanim => promosyonTanim.Kodu == tanim.Kodu) == null)
            .Select(promosyonTanim => promosyonTanim.Kodu).ToList();

        if (eksikPromosyonlar.Any())
        {
            // Joins the missing codes with commas and picks the plural word when there is more
            // than one. For example, server codes A, B, C against local A gives "B,C kodlu
            // promosyonlar eksik".
            _healthChecks.Add(HealthCheck.Add($"Promosyon tanımları güncel değil! {string.Join(",", eksikPromosyonlar)} kodlu {(eksikPromosyonlar.Count > 1 ? "promosyonlar" : "promosyon")} eksik",
                "Veri Aktarımı",
                false, StatusTypes.Error));
        }
        else
            _healthChecks.Add(HealthCheck.Add("Tüm promosyonlar güncel.", "Veri Aktarımı", true,StatusTypes.Success));
    }

    #region Özel Sorgu

    /// <summary>
    /// The first click opens the query builder to add a query. Later clicks open the builder on
    /// Queries[0], so the data source never holds more than one query.
    /// </summary>
    private void btnExecute_Click(object sender, EventArgs e)
    {
        if (sqlDataSource1.Queries.Count == 0)
        {
            DevExpress.DataAccess.UI.Sql.SqlDataSourceUIHelper.AddQueryWithQueryBuilder(sqlDataSource1, new DevExpress.DataAccess.UI.Sql.QueryBuilderEditQueryContext(), CreateQueryBuilderRunner);
        }
        else
        {
            DevExpress.DataAccess.UI.Sql.SqlDataSourceUIHelper.EditQueryWithQueryBuilder(sqlDataSource1.Queries[0], new DevExpress.DataAccess.UI.Sql.QueryBuilderEditQueryContext(), CreateQueryBuilderRunner);
        }

        // The binding and the generated columns are cleared before Fill, so that a query with a
        // different shape gets fresh columns.
        gridSqlResult.DataSource = null;
        gridSqlResult.DataMember = null;
        viewSqlResult.Columns.Clear();
        try
        {
            sqlDataSource1.Fill();
        }
        catch (Exception ex)
        {
            // A query the database refuses is shown, not left to end the program.
            XtraMessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        gridSqlResult.DataSource = sqlDataSource1;
        // DataMember is set to the query name so that the grid shows that result table. It is
        // skipped when the builder added no query.
        if (sqlDataSource1.Queries.Any())
            gridSqlResult.DataMember = sqlDataSource1.Queries[0].Name;
    }

    /// <summary>
    /// Factory that the query builder helper calls, as passed in btnExecute_Click. It supplies a
    /// NoPreviewQueryBuilderRunner for the given schema, connection and context.
    /// </summary>
    private DevExpress.DataAccess.UI.Sql.QueryBuilderRunner CreateQueryBuilderRunner(DevExpress.DataAccess.Sql.DBSchema dbSchema, DevExpress.DataAccess.Sql.SqlDataConnection sqlDataConnection, DevExpress.DataAccess.UI.Sql.QueryBuilderEditQueryContext context)
    {
        return new NoPreviewQueryBuilderRunner(dbSchema, sqlDataConnection, context);
    }

    private void btnExportToExcel_Click(object sender, EventArgs e)
    {
        var saveFileDialog = new SaveFileDialog
        {
            Filter = "Excel Files (*.xls)|*.xls", DefaultExt = "xls"
        };
        // The dialog result is not checked. A cancelled new dialog leaves FileName empty, which
        // the next check catches.
        saveFileDialog.ShowDialog();

        if (string.IsNullOrEmpty(saveFileDialog.FileName))
            return;

        // Exports gridSqlResult as it is currently shown.
        gridSqlResult.ExportToXls(saveFileDialog.FileName);
    }

    private void btnExportToPdf_Click(object sender, EventArgs e)
    {
        var saveFileDialog = new SaveFileDialog
        {
            Filter = "Pdf Files (*.pdf)|*.pdf", DefaultExt = "pdf"
        };
        saveFileDialog.ShowDialog();

        if (string.IsNullOrEmpty(saveFileDialog.FileName))
            return;

        // Exports the query result grid, not the health check grid.
        gridSqlResult.ExportToPdf(saveFileDialog.FileName);
    }

    private void btnExportToCsv_Click(object sender, EventArgs e)
    {
        var saveFileDialog = new SaveFileDialog
        {
            Filter = "Csv Files (*.csv)|*.csv", DefaultExt = "csv"
        };
        saveFileDialog.ShowDialog();

        if (string.IsNullOrEmpty(saveFileDialog.FileName))
            return;

        // Same pattern as the other exports: returns early if no file name was chosen.
        gridSqlResult.ExportToCsv(saveFileDialog.FileName);
    }

    private void btnPdf_Click(object sender, EventArgs e)
    {
        var sfd = new SaveFileDialog
        {
            Filter = @"Pdf Files (*.pdf)|*.pdf", DefaultExt = "pdf"
        };
        sfd.ShowDialog();

        if (string.IsNullOrEmpty(sfd.FileName))
            return;

        // This export belongs to the health check tab and writes gridHealthCheckResult, with its
        // grouping, to PDF.
        gridHealthCheckResult.ExportToPdf(sfd.FileName);
    }
    #endregion
}
