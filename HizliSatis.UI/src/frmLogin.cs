/*
 * Runs the till's sign-in form. On load it picks a slideshow image and may register this machine's
 * till row on the server from the saved settings. It then fills panelControl3 with whichever step
 * controls the saved flags call for. The step controls raise events that the constructor wires to
 * handlers, and each handler swaps two steps by flipping Visible between transitionManager1
 * StartTransition and EndTransition calls, so the swap animates. The usual path runs from the
 * server URL step to the database register step to the welcome step, whose finish restarts the
 * application. SettingsManager.AppSettings is the shared state that every method reads and saves.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using HizliSatis.UI.UserControls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HizliSatis.UI
{
    /// <summary>
    /// The outcome reaches the caller through DialogResult, copied from the active step's own
    /// DialogResult, and through Result, the cashier who signed in.
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// Resolved in Load rather than the constructor, so it is null until Load runs; only Load
        /// uses it, to build the settings card payload.
        /// </summary>
        private ISyncService _syncService;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.Controls.ImageSlider picWall;
        private DevExpress.Utils.Animation.TransitionManager transitionManager1;
        private PanelControl panelControl3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// In lock mode, a value assigned before Load is handed to ucLogin. After a successful
        /// login it holds ucLogin.Result.
        /// </summary>
        public KasiyerDto Result { get; set; }

        /// <summary>
        /// The four step controls are created once and reused. Handlers switch between them only by
        /// toggling Visible, so each swap relies on exactly one of the pair being visible
        /// beforehand.
        /// </summary>
        private readonly ucApiUrl ucApiUrl = new ucApiUrl();
        private readonly ucLogin ucLogin = new ucLogin();
        private readonly ucRegister ucRegister = new ucRegister();
        private readonly ucWelcomePage ucWelcomePage = new ucWelcomePage();
        /// <summary>
        /// One ApiClient instance is shared by Load, the register handler and
        /// SaveCustomerParameter.
        /// </summary>
        private readonly ApiClient client = new ApiClient();
        private readonly HizliSatisApiService hizliSatisApiService = new HizliSatisApiService();

        /// <summary>
        /// Events are wired here, before Load adds any step to the panel, so every step can report
        /// back as soon as it is shown.
        /// </summary>
        public frmLogin(bool lockMode)
        {
            InitializeComponent();
            this.lockMode = lockMode;
            this.Load += FrmLogin_Load;
            ucLogin.Dock = DockStyle.Fill;
            ucApiUrl.Dock = DockStyle.Fill;
            ucRegister.Dock = DockStyle.Fill;
            ucWelcomePage.Dock = DockStyle.Fill;

            ucApiUrl.InnerButtonClick += UcApiUrl_InnerButtonClick;
            ucLogin.LoginButtonClick += UcLogin_LoginButtonClick;
            ucRegister.LoginButtonClick += UcRegister_LoginButtonClick;
            ucWelcomePage.FinishSetupButtonClick += UcWelcomePage_FinishSetupButtonClick;
            ucRegister.PreviousButtonClick += PreviousButtonClick;

            ucLogin._lockMode = lockMode;
        }

        /// <summary>
        /// Toggling rather than assigning assumes ucRegister is visible and ucApiUrl hidden, so the
        /// press returns to the URL step. StartTransition captures the panel before the change and
        /// EndTransition animates to the new state.
        /// </summary>
        private void PreviousButtonClick(object sender, EventArgs e)
        {
            transitionManager1.StartTransition(panelControl3);
            ucRegister.Visible = !ucRegister.Visible;
            ucApiUrl.Visible = !ucApiUrl.Visible;
            transitionManager1.EndTransition();
        }

        /// <summary>
        /// Setting a non-None DialogResult on a modal form closes it. On OK the application
        /// restarts, so the next launch reads the freshly saved setup flags.
        /// </summary>
        private void UcWelcomePage_FinishSetupButtonClick(object sender, EventArgs e)
        {
            DialogResult = ucWelcomePage.DialogResult;
            if (this.DialogResult == DialogResult.OK)
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// Moves from the register step to the welcome step. A KasaNo is chosen only if none is
        /// set: reuse the hska_kasa_no of a row matching this machine code, otherwise count the
        /// rows that have a machine id and add one. For example, 3 rows with none for this machine
        /// gives 4, and a count of 0 or no result gives 1.
        /// </summary>
        private void UcRegister_LoginButtonClick(object sender, EventArgs e)
        {
            transitionManager1.StartTransition(panelControl3);
            ucRegister.Visible = !ucRegister.Visible;
            ucWelcomePage.Visible = !ucWelcomePage.Visible;

            if (SettingsManager.AppSettings.KasaNo == null)
            {
                var makineId = SecurityHelper.GetMachineCode();
                // A null SrvSifre is sent as an empty string.
                client.Login("SRV", SettingsManager.AppSettings.SrvSifre ?? "", false);
                // Single quotes in the machine code are doubled so the value stays inside the SQL
                // literal.
                var hizliSatisAyar = client.Query<MikroHizliSatisAyarDto>("Select * From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id='"
                    + makineId?.Replace("'", "''") + "'")?.FirstOrDefault();

                var kasaSayisi = client.Query<KasaNo>("Select Count(hska_makine_id) AS 'no' From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id <> '' OR hska_makine_id <> NULL")?.FirstOrDefault();
                SettingsManager.AppSettings.KasaNo = hizliSatisAyar?.hska_kasa_no ?? ((kasaSayisi != null && kasaSayisi.no != 0) ? kasaSayisi.no + 1 : 1);
                SettingsManager.Save();
            }
            // Runs after KasaNo is settled and saved, then hands the register step's Result to the
            // welcome page.
            ucWelcomePage.GetSettingsFromApi();
            ucWelcomePage.Result = ucRegister.Result;
            transitionManager1.EndTransition();
        }

        /// <summary>
        /// Only an OK result stores the cashier, in both Result and LogonHelper.User, and then
        /// reports the till settings.
        /// </summary>
        private void UcLogin_LoginButtonClick()
        {
            DialogResult = ucLogin.DialogResult;
            if (this.DialogResult == DialogResult.OK)
            {
                LogonHelper.User = Result = ucLogin.Result;
                SaveCustomerParameter();
            }
        }

        /// <summary>
        /// Sets the version in memory only; callers must call SettingsManager.Save to persist it.
        /// </summary>
        private void SetVersionNo()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            SettingsManager.AppSettings.Versiyon = versionInfo.ProductVersion;
        }

        /// <summary>
        /// Records the version and the typed URL, then asks ucRegister for its database list.
        /// ApiUrl is already the typed value during GetDbList. With a count of 0 the form stays on
        /// the URL step and nothing is saved.
        /// </summary>
        private void UcApiUrl_InnerButtonClick(object sender, EventArgs e)
        {
            SetVersionNo();
            SettingsManager.AppSettings.ApiUrl = ucApiUrl.txtApiUrl.Text;
            var count = ucRegister.GetDbList();
            if (count == 0) return;
            transitionManager1.StartTransition(panelControl3);
            ucRegister.Visible = !ucRegister.Visible;
            ucApiUrl.Visible = !ucApiUrl.Visible;
            SettingsManager.Save();
            transitionManager1.EndTransition();
        }

        private bool lockMode;

        /// <summary>
        /// Decides whether first-time registration is needed, sets file paths, and chooses which
        /// step controls to show.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            if (lockMode)
            {
                ucLogin.Result = Result;
            }

            _syncService = IocBuilder.Instance.Resolve<ISyncService>();
            // An animation time of 0 makes slide changes switch immediately.
            picWall.AnimationTime = 0;
            var fileName = "";
            // The Plus program version uses its own login image.
            if (SettingsManager.AppSettings.ProgramVersiyonu == Core.Helper.Version.Plus) fileName = "loginplus.jpg";
            else fileName = "login.jpg";

            var path = IOHelper.Combine(IOHelper.GetAppPath(), fileName);

            // A missing image file is skipped, leaving the slider empty.
            if (File.Exists(path))
            {
                picWall.Images.Add(Image.FromFile(path));
            }

            // settings.json is a relative path, so it is checked in the current working directory.
            // Registration runs only when KasaNo is null or 0, or setup is not marked complete.
            if (File.Exists("settings.json"))
            {
                if (SettingsManager.AppSettings.KasaNo == null || SettingsManager.AppSettings.KasaNo == 0 || !SettingsManager.AppSettings.KurulumTamamlandi.GetValueOrDefault())
                {
                    // Login returns a tuple: Item1 reports success and Item2 carries a message.
                    var serverSetting = client.Login("SRV", SettingsManager.AppSettings.SrvSifre, false);
                    if (!serverSetting.Item1)
                    {
                        if (!string.IsNullOrEmpty(serverSetting.Item2))
                        {
                            // A message starting with "ERROR:0001" triggers client.Register. If
                            // that also fails, the user may open the licence list. Any other
                            // non-empty message is shown as an error, and an empty one shows
                            // nothing.
                            if (serverSetting.Item2.StartsWith("ERROR:0001"))
                            {
                                var registerControl = client.Register();
                                if (!registerControl.Item1)
                                {
                                    if (frmMesajDialog.ShowConfirmDialog(
                                    "Uyarı",
                                    serverSetting.Item2,
                                    "Lisans listenizi görüntülemek ister misiniz ?") == DialogResult.Yes)
                                    {
                                        frmLisans frmLisans = new frmLisans();
                                        frmLisans.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                frmMesajDialog.ShowError(
                                    "Uyarı",
                                    serverSetting.Item2);
                            }
                        }
                    }
                    else
                    {
                        // If a row for this machine already exists, Load creates nothing and
                        // leaves the flags unchanged.
                        var makineId = SecurityHelper.GetMachineCode();
                        var hizliSatisAyar = client.Query<MikroHizliSatisAyarDto>("Select * From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id='"
                            + makineId?.Replace("'", "''") + "'")?.FirstOrDefault();

                        if (hizliSatisAyar == null)
                        {
                            // A row is created only when the main cash code, cash code, cash
                            // customer code and DepoNo are all filled in.
                            if (!string.IsNullOrEmpty(SettingsManager.AppSettings.AnaKasaKodu) &&
                                !string.IsNullOrEmpty(SettingsManager.AppSettings.NakitKasaKodu) &&
                                !string.IsNullOrEmpty(SettingsManager.AppSettings.PesinCariKodu) &&
                                !string.IsNullOrEmpty(SettingsManager.AppSettings.DepoNo))
                            {
                                // Uses the same count-plus-one rule as the register handler. For
                                // example, 5 rows with a machine id gives KasaNo 6.
                                var kasaSayisi = client.Query<KasaNo>("Select Count(hska_makine_id) as 'no' From HIZLI_SATIS_KASA_AYARLARI Where hska_makine_id <> '' OR hska_makine_id <> NULL")?.FirstOrDefault();
                                SettingsManager.AppSettings.KasaNo = (kasaSayisi != null && kasaSayisi.no != 0) ? kasaSayisi.no + 1 : 1;

                                // Enum settings are cast to byte. Convert.ToInt16 throws
                                // OverflowException if KasaNo is above 32767.
                                var settings = new MikroHizliSatisAyarDto()
                                {
                                    hska_kasa_no = Convert.ToInt16(SettingsManager.AppSettings.KasaNo),
                                    hska_makine_id = SecurityHelper.GetMachineCode(),
                                    hska_ana_kasa_kodu = SettingsManager.AppSettings.AnaKasaKodu,
                                    hska_kasa_kodu = SettingsManager.AppSettings.NakitKasaKodu,
                                    hska_ayni_urun_satir_birlestir = (byte)SettingsManager.AppSettings.SatirBirlesirilsin,
                                    hska_bilgi_fisi_basimi_sorulsun = (byte)SettingsManager.AppSettings.BilgiFisiYazdirmaSorgu,
                                    hska_cari_kaydedebilir_mi = (byte)SettingsManager.AppSettings.CariKayitYapar,
                                    hska_cari_kod_yapisi = SettingsManager.AppSettings.CariKodYapisi,
                                    hska_depo_no = SettingsManager.AppSettings.Depo,
                                    hska_evrak_sonlandirma_sekli = (byte)SettingsManager.AppSettings.EvrakSonlandirmaTipi,
                                    hska_fis_limit_tl = Convert.ToDouble(SettingsManager.AppSettings.FisLimiti),
                                    hska_fiyat_liste_no = SettingsManager.AppSettings.FiyatListeNo,
                                    hska_iade_evrak_calisma_tipi = (byte)SettingsManager.AppSettings.IadeIslemTipi,
                                    hska_perakende_cari_kodu = SettingsManager.AppSettings.PesinCariKodu,
                                    hska_satis_evrak_baski_sayisi = SettingsManager.AppSettings.EvrakBaskiSayisi,
                                    hska_proje_kodu = SettingsManager.AppSettings.ProjeKodu,
                                    hska_sorumluluk_merkezi_kodu = SettingsManager.AppSettings.SrmMerkezi,
                                    hska_yeni_cari_kart_muh_kodu = SettingsManager.AppSettings.YeniCariMuhKod,
                                    hska_earsiv_seri = SettingsManager.AppSettings.EArsivSerisi,
                                    hska_evrak_seri = SettingsManager.AppSettings.EvrakSeri,
                                    hska_sonradan_muhasebelesen_evrak_seri = SettingsManager.AppSettings.SMuhEvrakSeri,
                                    hska_earsiv_kasa_mi = (byte)SettingsManager.AppSettings.EArsivKasa
                                };
                                // Only a successful response marks the till registered and set up.
                                // On failure both flags stay unset, so the next load tries again;
                                // the Save below still persists the KasaNo chosen above.
                                var kayitSonucu = client.KartKaydi<KartRootObject<MikroHizliSatisAyarDto>>(_syncService.GetKart<MikroHizliSatisAyarDto>(settings, "672"));
                                if (kayitSonucu.success)
                                {
                                    SettingsManager.AppSettings.KayitYapildi = true;
                                    SettingsManager.AppSettings.KurulumTamamlandi = true;
                                    SetVersionNo();
                                    SettingsManager.Save();
                                }
                            }
                        }
                    }
                }
            }
            // TeraziPath is reset to the application folder on every load.
            SettingsManager.AppSettings.TeraziPath = IOHelper.Combine(IOHelper.GetAppPath(), "terazi.txt");
            SettingsManager.Save();

            // ParkDosyaYolu gets a default only when it is empty, so a saved custom path is kept.
            if (string.IsNullOrEmpty(SettingsManager.AppSettings.ParkDosyaYolu))
            {
                SettingsManager.AppSettings.ParkDosyaYolu = IOHelper.Combine(IOHelper.GetAppPath(), "Park");
                SettingsManager.Save();
            }

            // These three checks are not exclusive. Only the registered-but-unfinished case
            // returns early, so every other path also reaches the adds below.
            if (SettingsManager.AppSettings.KayitYapildi.GetValueOrDefault() && SettingsManager.AppSettings.KurulumTamamlandi.GetValueOrDefault())
            {
                SetVersionNo();
                SettingsManager.Save();
                panelControl3.Controls.Add(ucLogin);
            }
            if (!string.IsNullOrEmpty(SettingsManager.AppSettings.ApiUrl) && !SettingsManager.AppSettings.KayitYapildi.GetValueOrDefault())
            {
                panelControl3.Controls.Add(ucRegister);
            }
            // The welcome step is shown alone and loads its settings at once.
            if (SettingsManager.AppSettings.KayitYapildi.GetValueOrDefault() && !SettingsManager.AppSettings.KurulumTamamlandi.GetValueOrDefault())
            {
                panelControl3.Controls.Add(ucWelcomePage);
                ucWelcomePage.GetSettingsFromApi();
                return;
            }
            // After these adds, ucRegister and ucWelcomePage are hidden and ucApiUrl stays
            // visible, which is the state the handlers toggle from. ucLogin, when added earlier,
            // sits at the front of the z-order.
            panelControl3.Controls.Add(ucRegister);
            panelControl3.Controls.Add(ucApiUrl);
            panelControl3.Controls.Add(ucWelcomePage);
            ucWelcomePage.Visible = false;
            ucRegister.Visible = false;
        }

        /// <summary>
        /// Skipped when LogonHelper.IsOffline is set. The company title and tax number come from
        /// the first FIRMALAR row. OnayTip settings become true only for Evet, enums are sent as
        /// display text, and SatirBirlesirilsin is true only for SeriliKayit. Any exception is
        /// caught and discarded, so a failed report never changes the login result.
        /// </summary>
        public void SaveCustomerParameter()
        {
            if (!LogonHelper.IsOffline)
            {
                try
                {
                    var firmaVknDto = client.Query<MikroFirmaDto>("select fir_unvan+ ' ' +fir_unvan2 FirmaUnvan,fir_FVergiNo Vkn from FIRMALAR")?.FirstOrDefault();

                    hizliSatisApiService.SaveCustomerParameter(new Core.Api.Request.CustomerParameterRequest()
                    {
                        CustomerParameter = new Core.Api.Dto.CustomerParameterDto()
                        {
                            CompanyCode = SettingsManager.AppSettings.FirmaKodu,
                            RecordDate = DateTime.Now,
                            TaxNumber = firmaVknDto.Vkn,
                            BilgiFisiYazdirmaSorgu = SettingsManager.AppSettings.BilgiFisiYazdirmaSorgu == OnayTip.Evet,
                            CariKayitYapar = SettingsManager.AppSettings.CariKayitYapar == OnayTip.Evet,
                            CekmeceAcilsin = SettingsManager.AppSettings.CekmeceAcilsin == OnayTip.Evet,
                            DepoStokDurumu = SettingsManager.AppSettings.DepoStokDurumu == OnayTip.Evet,
                            DisplayModeli = SettingsManager.AppSettings.DisplayModeli.GetEnumItemDisplayText(),
                            EArsivSerisi = SettingsManager.AppSettings.EArsivSerisi,
                            EvrakAciklamaGirilsin = SettingsManager.AppSettings.EvrakAciklamaGirilsin == OnayTip.Evet,
                            EvrakSonlandirmaTipi = SettingsManager.AppSettings.EvrakSonlandirmaTipi.GetEnumItemDisplayText(),
                            FisLimiti = SettingsManager.AppSettings.FisLimiti,
                            IadeIslemTipi = SettingsManager.AppSettings.IadeIslemTipi.GetEnumItemDisplayText(),
                            KampanyaGösterme = SettingsManager.AppSettings.KampanyaGösterme == OnayTip.Evet,
                            MakineId = LogonHelper.MachineId,
                            OtomatikSayfaBoyutlama = SettingsManager.AppSettings.OtomatikSayfaBoyutlama == OnayTip.Evet,
                            ProgramVersiyonu = SettingsManager.AppSettings.ProgramVersiyonu.GetEnumItemDisplayText(),
                            ProjeKodu = SettingsManager.AppSettings.ProjeKodu,
                            SatirBirlesirilsin = SettingsManager.AppSettings.SatirBirlesirilsin == SatirBirlestirmeTipleri.SeriliKayit,
                            SrmMerkezi = SettingsManager.AppSettings.SrmMerkezi,
                            TeraziModeli = SettingsManager.AppSettings.TeraziModeli.GetEnumItemDisplayText(),
                            Versiyon = SettingsManager.AppSettings.Versiyon,
                            YazarkasaTipi = SettingsManager.AppSettings.YazarkasaTipi.GetEnumItemDisplayText()
                        }
                    });
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The designer container owns transitionManager1 and is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 4x3 table with thin edge rows and columns. The slider fills the stretching
        /// column, looping forward every 5000 ms, and panelControl3 sits in a fixed 500-pixel
        /// column. The single Transition targets panelControl3, which is the panel that
        /// StartTransition and EndTransition animate. The form is borderless and maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.Animation.Transition transition1 = new DevExpress.Utils.Animation.Transition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.picWall = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.transitionManager1 = new DevExpress.Utils.Animation.TransitionManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWall)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(853, 5);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(412, 823);
            this.panelControl3.TabIndex = 10;
            // 
            // picWall
            // 
            this.picWall.AllowLooping = true;
            this.picWall.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.picWall.Appearance.Options.UseBackColor = true;
            this.picWall.AutoSlide = DevExpress.XtraEditors.Controls.AutoSlide.Forward;
            this.picWall.AutoSlideInterval = 5000;
            this.picWall.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picWall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picWall.Location = new System.Drawing.Point(5, 5);
            this.picWall.LookAndFeel.UseDefaultLookAndFeel = false;
            this.picWall.Name = "picWall";
            this.picWall.ScrollButtonVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.picWall.Size = new System.Drawing.Size(842, 823);
            this.picWall.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.Controls.Add(this.panelControl3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.picWall, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1272, 833);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // transitionManager1
            // 
            this.transitionManager1.ShowWaitingIndicator = false;
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.BarWaitingIndicatorProperties)).Caption = "";
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.BarWaitingIndicatorProperties)).Description = "";
            transition1.Control = this.panelControl3;
            ((DevExpress.Utils.Animation.IDotWaitingIndicatorProperties)(transition1.LineWaitingIndicatorProperties)).AnimationElementCount = 5;
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.LineWaitingIndicatorProperties)).Caption = "";
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.LineWaitingIndicatorProperties)).Description = "";
            ((DevExpress.Utils.Animation.IDotWaitingIndicatorProperties)(transition1.RingWaitingIndicatorProperties)).AnimationElementCount = 5;
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.RingWaitingIndicatorProperties)).Caption = "";
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)(transition1.RingWaitingIndicatorProperties)).Description = "";
            transition1.WaitingIndicatorProperties.Caption = "";
            transition1.WaitingIndicatorProperties.Description = "";
            this.transitionManager1.Transitions.Add(transition1);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1272, 833);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "hızlı Satış Kullanıcı Giriş";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWall)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
