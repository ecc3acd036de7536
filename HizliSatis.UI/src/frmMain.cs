/*
 * Runs the main point-of-sale screen: products scanned, typed or picked from quick-access tiles
 * become grid lines, payments are taken, and the finished document goes to the yazarkasa device,
 * is saved locally, optionally uploaded to the ERP and printed. Entry points on the input line,
 * tiles and pads all lead to UrunBul, which looks up the product, asks for weight, serial, lot or
 * price as needed, and adds or (in delete mode) removes a line. PnlOdemePad_OnPaymentClick
 * validates a payment, reapplies promotions and drives YazarkasaFisGonder, OdemeGonder and
 * FisSonlandir before EvrakKayit. Document state (type, customer, mode, salesperson, register
 * flag) is shared in fields, mirrored to evrak.json after changes and reset by YeniEvrak. Timers
 * run background sync, register re-pairing, the clock and the idle waiting screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using HizliSatis.Controls;
using HizliSatis.Controls.Events;
using HizliSatis.Core.Api.Dto;
using HizliSatis.Core.Api.Request;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Dto.Yazarkasa;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;
using HizliSatis.UI.UIHelper;
using HizliSatis.UI.ViewModels;
using Microsoft.Win32;
using Newtonsoft.Json;
using Clipboard = System.Windows.Forms.Clipboard;
using Control = System.Windows.Forms.Control;
using EvrakDto = HizliSatis.Core.Dto.EvrakDto;
using Form = System.Windows.Forms.Form;
using FormWindowState = System.Windows.Forms.FormWindowState;
using MessageBox = System.Windows.Forms.MessageBox;
using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

namespace HizliSatis.UI
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Same layout as the user32 LASTINPUTINFO structure: two unsigned 32-bit fields in this
        /// order. cbSize must hold the struct size before GetLastInputInfo is called, which
        /// FrmMain_Load sets once.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct LastInputInfo
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwTime;
        }

        /// <summary>
        /// Fills dwTime with the system tick count of the last keyboard or mouse input in the
        /// session.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LastInputInfo plii);

        /// <summary>
        /// One static buffer is reused by every GetInactiveTime call; only dwTime changes between
        /// calls.
        /// </summary>
        private static LastInputInfo info = default(LastInputInfo);

        /// <summary>
        /// Kullanıcının hareketsiz kaldığı süre (son girdiden bu yana geçen zaman).
        /// </summary>
        public static TimeSpan GetInactiveTime()
        {
            // When the call fails, for example before cbSize has been set, idle time is reported
            // as zero, so the waiting screen does not open.
            if (GetLastInputInfo(ref info))
            {
                // Both values are 32-bit tick counts, so the subtraction is unsigned and unchecked
                // and survives the counter wrapping. With the counter now at 5 after a wrap and
                // the last input at 4294967290, the result is 11 ms, not a negative span.
                return TimeSpan.FromMilliseconds(unchecked((uint)Environment.TickCount - info.dwTime));
            }

            return TimeSpan.Zero;
        }

        /// <summary>
        /// First non-primary monitor, or null with one monitor. The customer and waiting screens
        /// check the screen count before they use it.
        /// </summary>
        private Screen secondaryScreen = Screen.AllScreens.FirstOrDefault(s => !s.Primary);

        /// <summary>
        /// Set while a pairing attempt runs, so the startup pairing and the timer-driven
        /// OkcEslestirmeAsync do not start a second attempt on top of one in progress.
        /// </summary>
        private bool yazarkasaEslemeIstegi;

        TileBarItem activeTile;
        /// <summary>
        /// Setting the active department first reloads its PLU tiles, then resets the appearance of
        /// every department tile except "+" and colours the new one. Null leaves nothing
        /// highlighted and only the "+" tile in the PLU area.
        /// </summary>
        public TileBarItem ActiveTile
        {
            get { return activeTile; }
            set
            {
                activeTile = value;
                // LoadPluButtons reads ActiveTile, so the field has to be assigned before this
                // call.
                LoadPluButtons();
                foreach (var item in tileDepartman.Groups[0].Items)
                {
                    var tileItem = (TileBarItem)item;
                    if (tileItem.Text != "+")
                        tileItem.Appearance.Reset();
                }
                if (ActiveTile != null)
                    ActiveTile.Appearance.BackColor = Color.MediumVioletRed;
            }
        }

        readonly ILogService logService;
        /// <summary>
        /// Not readonly because bgWorker's completion handler resolves it again from the container
        /// after each successful background sync.
        /// </summary>
        IDataService dataServis;
        readonly ISyncService syncServis;
        readonly IPromotionService promotionService;
        /// <summary>
        /// Initialised with the field, before the constructor body runs; the AktifMusteri setter
        /// uses it for the customer balance.
        /// </summary>
        readonly IApiService apiService = IocBuilder.Instance.Resolve<IApiService>();

        /// <summary>
        /// SatirEkle normally. The SATIR_SIL function switches it to SatirSil for one UrunBul call;
        /// UrunBul, Escape, YeniEvrak and BelgeGeriDon put it back.
        /// </summary>
        Fonksiyonlar AktifFonksiyon = Fonksiyonlar.SatirEkle;
        /// <summary>
        /// Overwritten in the constructor from settings when the setting is FİŞ or FATURA.
        /// </summary>
        EvrakTipleri AktifBelgeTuru = EvrakTipleri.FİŞ;

        /// <summary>
        /// Currency code of the open document, 0 until a customer is assigned. The setter also
        /// updates the currency name shown in the status bar.
        /// </summary>
        int exchangeType = 0;
        public int ExchangeType
        {
            get { return exchangeType; }
            set
            {
                exchangeType = value;
                // The byte cast is what ExchangeHelper expects.
                pnlStatusBar.DovizCinsi = ExchangeHelper.GetExchangeName((byte)ExchangeType);
            }
        }
        CariDto _aktifMusteri = null;
        /// <summary>
        /// Setter order matters. The status bar shows the customer and the currency name for the
        /// previous ExchangeType, the balance is fetched (online only), then
        /// SelectCustomerExchangeType may open a dialog, the ExchangeType setter refreshes the
        /// currency name, and finally the grid document takes the new currency.
        /// </summary>
        public CariDto AktifMusteri
        {
            get
            {
                return _aktifMusteri;
            }
            set
            {
                _aktifMusteri = value;
                pnlStatusBar.Musteri = AktifMusteri;
                pnlStatusBar.DovizCinsi = ExchangeHelper.GetExchangeName((byte)ExchangeType);
                // Offline, the balance is cleared instead of fetched. A null customer passes a
                // null code to the balance call.
                pnlStatusBar.CariBakiye = !LogonHelper.IsOffline ? apiService.GetCustomerBalance(AktifMusteri?.Kodu) : null;
                ExchangeType = SelectCustomerExchangeType();
                pnlGrid.Evrak.DovizCinsi = ExchangeType;
            }
        }
        /// <summary>
        /// Buyer details for e-documents of a retail customer. They are filled during payment,
        /// copied to the document and cleared by YeniEvrak.
        /// </summary>
        EArsivMusteriDto EArsivMusteri;

        KasiyerDto aktifKasiyer;
        /// <summary>
        /// Setting the cashier also publishes it as the session's active user for other components.
        /// </summary>
        public KasiyerDto AktifKasiyer
        {
            get { return aktifKasiyer; }
            set
            {
                aktifKasiyer = value;
                ActiveSession.ActiveUser = aktifKasiyer;
            }
        }
        /// <summary>
        /// 0 means no salesperson. With PlasiyerSecimiZorunlu set, a payment while this is 0 first
        /// asks for one.
        /// </summary>
        int AktifSaticiId = 0;

        readonly IYazarkasaService yazarkasaService;
        readonly LcdHelper lcdHelper;
        /// <summary>
        /// True once the receipt lines reached the register, so a retried payment only resends
        /// payments and the closing step. It is cleared after saving, in YeniEvrak and after a
        /// successful register cancel.
        /// </summary>
        bool YazarkasaFisGonderildi = false;
        /// <summary>
        /// File name of the parked document currently loaded. Parket and YeniEvrak delete that file
        /// and clear the name, so a resumed parked document is not left behind twice.
        /// </summary>
        string ParkFileName = "";
        /// <summary>
        /// Result of the last connection check. While false, the next background sync logs in again
        /// before checking.
        /// </summary>
        bool BaglantiVar = true;
        bool fiyatListeNoSabitle = false;
        /// <summary>
        /// -1 means UrunBul uses the price list from settings. UrunBul resets it to -1 after each
        /// product unless fiyatListeNoSabitle is set.
        /// </summary>
        int fiyatListeNo = -1;
        /// <summary>
        /// Shared splash options; each method sets Title and Subtitle before showing or updating
        /// the splash, so the text left by an earlier step does not leak into the next.
        /// </summary>
        readonly FluentSplashScreenOptions op = new FluentSplashScreenOptions();

        frmCustomerScreen frmCustomerScreen = null;
        frmMediaPlayer frmMedia = null;

        /// <summary>
        /// 255 marks an unused currency slot. A slot counts only when used and different from the
        /// others it is compared with. (0, 1, 255) counts 2 and opens the choice dialog. (0, 0,
        /// 255) counts 1 and returns 0. (255, 255, 2) counts 1 and returns 2. With no customer the
        /// result is 1, and with all three slots unused it is 255.
        /// </summary>
        private int SelectCustomerExchangeType()
        {
            if (AktifMusteri == null)
                return 1;

            var dovizSayisi = 0;
            if (AktifMusteri.DovizCinsi != 255)
                dovizSayisi++;
            if (AktifMusteri.DovizCinsi1 != 255 && AktifMusteri.DovizCinsi != AktifMusteri.DovizCinsi1 && AktifMusteri.DovizCinsi1 != AktifMusteri.DovizCinsi2)
                dovizSayisi++;
            if (AktifMusteri.DovizCinsi2 != 255 && AktifMusteri.DovizCinsi != AktifMusteri.DovizCinsi2 && AktifMusteri.DovizCinsi1 != AktifMusteri.DovizCinsi2)
                dovizSayisi++;

            // With more than one currency the cashier picks one, and the dialog's Result is
            // returned however the dialog was closed.
            if (dovizSayisi > 1)
            {
                var frmDoviz = new frmDovizTipiSecim(AktifMusteri);
                frmDoviz.ShowDialog();
                return frmDoviz.Result;
            }

            if (AktifMusteri.DovizCinsi != 255)
                return AktifMusteri.DovizCinsi;
            if (AktifMusteri.DovizCinsi1 != 255)
                return AktifMusteri.DovizCinsi1;
            return AktifMusteri.DovizCinsi2;
        }

        /// <summary>
        /// Order matters. Services are resolved before RunStartupTasks, which uses the register,
        /// sync and data services. The panels only exist after InitializeComponent, so the startup
        /// messages are collected in ref strings and shown afterwards.
        /// </summary>
        public frmMain(KasiyerDto aktifKasiyer)
        {
            // Old backups are removed first, before any other startup work.
            BackUpCleanUp();

            yazarkasaService = IocBuilder.Instance.Resolve<IYazarkasaService>();
            syncServis = IocBuilder.Instance.Resolve<ISyncService>();
            dataServis = IocBuilder.Instance.Resolve<IDataService>();
            var cashDrawerMessage = "";
            var syncMessage = "";
            var toolTip = "";
            // Runs before the form exists: pairs the register, runs the first full sync when
            // online, and warns when today's exchange rates are missing. Each step shows its own
            // blocking splash.
            RunStartupTasks(ref cashDrawerMessage, ref syncMessage, ref toolTip);
            InitializeComponent();
            // Register status colour: success when paired, danger when pairing failed, primary
            // when no real register is configured.
            if (!(yazarkasaService is DummyYazarkasaService))
            {
                if (ActiveSession.YazarkasaEslestirildi)
                    pnlStatusBar.SendOkcMessage(cashDrawerMessage, DXSkinColors.FillColors.Success);
                else
                {
                    pnlStatusBar.SendOkcMessage(cashDrawerMessage, DXSkinColors.FillColors.Danger);
                }
            }
            else
            {
                pnlStatusBar.SendOkcMessage(cashDrawerMessage, DXSkinColors.FillColors.Primary);
            }

            // When the form starts offline, syncMessage is still empty and the status bar gets an
            // empty success message.
            pnlStatusBar.SendMessage(syncMessage, DXSkinColors.FillColors.Success, toolTip);

            op.Title = "İşlemler yapılıyor";
            op.Subtitle = @"Lütfen bekleyiniz";

            // The cashier is set after InitializeComponent; its setter only updates ActiveSession.
            AktifKasiyer = aktifKasiyer;

            lcdHelper = new LcdHelper();

            // Document type from settings. Any other setting keeps the FİŞ default; YeniEvrak
            // repeats the same choice for each new document.
            if (SettingsManager.AppSettings.EvrakTip == EvrakTip.FİŞ)
            {
                AktifBelgeTuru = EvrakTipleri.FİŞ;
                pnlStokBilgi.SetBelgeText("Fiş");
            }
            else if (SettingsManager.AppSettings.EvrakTip == EvrakTip.FATURA)
            {
                AktifBelgeTuru = EvrakTipleri.FATURA;
                pnlStokBilgi.SetBelgeText("Fatura");
            }
            layoutControl1.AllowCustomization = false;

            // Resolved here; nothing before this point in the constructor uses them.
            logService = IocBuilder.Instance.Resolve<ILogService>();
            promotionService = IocBuilder.Instance.Resolve<IPromotionService>();

            // All pad, grid and input-line events are handled on this form, so the panels do no
            // business logic of their own here.
            pnlOdeme.YetkiKontrol += PnlOdeme_YetkiKontrol;
            pnlFonksiyon.YetkiKontrol += PnlFonksiyon_YetkiKontrol;
            pnlOdeme.OnPaymentClick += PnlOdemePad_OnPaymentClick;
            pnlGrid.PromosyonHesapla += PnlGrid_PromosyonHesapla;
            pnlPinpad.OnPinpadClick += PnlPinpad_OnPinpadClick;
            pnlFonksiyon.OnFunctionClick += PnlFuncPad_OnFunctionClick;
            pnlGrid.GotFocus += PnlGrid_GotFocus;
            pnlStokBilgi.OnStokBilgiEvent += PnlStokBilgi_OnStokBilgiEvent;
            pnlGrid.OnDoubleClick += PnlGrid_OnDoubleClick;
            pnlGrid.OdemeTipliPromosyonHesapla += OdemeTipliPromosyonDegeri;
            pnlGrid.UpdateCustomerScreenData += PnlGrid_UpdateCustomerScreenData;
            pnlGrid.IndirimKontrol += PnlGrid_IndirimKontrol;

            // Document-type switch from the input line. With lines in the grid, moving from sale
            // to return or from return to sale is refused. With an empty grid, switching to return
            // needs IADE_YAP permission, and in Kontrollü mode lines must be picked from a past
            // receipt; cancelling that list aborts the switch. Other switches simply apply.
            pnlStokBilgi.OnBelgeTurChangeEvent += (ss, ee) =>
            {
                if (pnlGrid.RowCount > 0)
                {
                    if (ee.BelgeTuru == EvrakTipleri.IADE)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Satış aşamasındayken iade işlemine geçiş yapamazsınız !" });
                        return;
                    }
                    if ((ee.BelgeTuru == EvrakTipleri.FİŞ || ee.BelgeTuru == EvrakTipleri.FATURA) && AktifBelgeTuru == EvrakTipleri.IADE)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "İade aşamasındayken satış işlemine geçiş yapamazsınız !" });
                        return;
                    }
                }
                else
                {
                    if (ee.BelgeTuru == EvrakTipleri.IADE)
                    {
                        if (YetkiKontrol(Functions.IADE_YAP))
                        {
                            if (SettingsManager.AppSettings.IadeIslemTipi == IadeIslemTipleri.Kontrollü)
                            {
                                var _frm = new frmFisListesi
                                {
                                    FormTipi = frmFisListesi.FormTipleri.Iade
                                };

                                if (_frm.ShowDialog() == DialogResult.OK)
                                {
                                    foreach (var item in _frm.IadeListesi)
                                    {
                                        // Each picked line is added with its original price, its
                                        // Id as ReferansId and the return flag. This happens
                                        // before BelgeTuruAyarla switches the type to IADE, which
                                        // is why UrunBul's refusal of new lines in controlled
                                        // return mode does not block them. The customer is
                                        // reassigned per line, so the last line's CariKodu is
                                        // kept.
                                        UrunBul((item.Miktar + "*" + item.Barkod), item.Fiyat, item.Id, true, true);
                                        AktifMusteri = dataServis.GetMusteri(item.CariKodu);
                                    }
                                }
                                else
                                    return;
                            }
                        }
                        else
                        {
                            frmMesajDialog.ShowError(new[] { "Uyarı", "İade işlemi yapmak için yetkiniz bulunmamaktadır !" });
                            return;
                        }
                    }
                }

                // Reached only when no refusal returned early. InvokeOnTotalChanged reruns the
                // total-based checks, such as the receipt limit, for the new type.
                BelgeTuruAyarla(ee.BelgeTuru);
                pnlGrid.InvokeOnTotalChanged();
            };

            // Server logout is attempted only when online, and its failure is ignored. The window
            // closes in every case, which runs the FormClosing handler below with its own logout.
            pnlStatusBar.OnLogoutClick += (ss, ee) =>
            {
                try
                {
                    if (!LogonHelper.IsOffline)
                        new ApiClient().Logout(AktifKasiyer.Adi);
                }
                catch (Exception)
                {
                    //ignored
                }
                finally
                {
                    Close();
                }
            };

            // Lock reopens the login form in lock mode for the current cashier; any result other
            // than OK closes the sales screen.
            pnlStatusBar.OnLockClick += (ss, ee) =>
            {
                var frm = new frmLogin(true) { Result = AktifKasiyer };
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    Close();
                }
            };

            pnlStatusBar.OnMinimizeClick += (ss, ee) =>
            {
                WindowState = FormWindowState.Minimized;
            };

            pnlStatusBar.OnPlasiyerTemizleClick += PnlStatusBar_OnPlasiyerTemizleClick;

            pnlStatusBar.OnAboutClick += (ss, ee) =>
            {
                var frmAbout = new frmHakkinda();
                frmAbout.ShowDialog();
            };

            // The comparison is >=, so with FisLimiti 1000 a total of exactly 1000 already turns a
            // FİŞ into a FATURA. Only FİŞ is changed, and this handler does not switch back when
            // the total drops.
            pnlGrid.OnTotalChanged += (toplam) =>
            {
                //Toplam tutar fiş limiti kadar ise belge tipini faturaya çevir !
                if (toplam >= SettingsManager.AppSettings.FisLimiti && AktifBelgeTuru == EvrakTipleri.FİŞ)
                {
                    AktifBelgeTuru = EvrakTipleri.FATURA;
                    pnlStokBilgi.SetBelgeText("Fatura");
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Fiş limiti aşıldı!", "Belge tipi fatura olarak değiştirilmiştir !" });
                }
            };

            // Closing with open lines needs IPTAL permission. With it, the register receipt is
            // cancelled, every line is logged as a cancelled movement, the recovery snapshot is
            // removed and the cashier is logged out. Without it, the close is cancelled. With an
            // empty grid the snapshot is removed and the cashier is logged out.
            FormClosing += (ss, ee) =>
            {
                if (pnlGrid.Evrak.Lines.Count > 0)
                {
                    if (YetkiKontrol(Functions.IPTAL))
                    {
                        yazarkasaService.FisIptal();

                        #region GridViewData

                        // One timestamp is shared by all cancelled lines of the document, so they
                        // group together.
                        var now = DateTime.Now;

                        foreach (var item in pnlGrid.Evrak.Lines)
                        {
                            // Tip 1 marks lines cancelled with the whole document; UrunBul writes
                            // Tip 0 for a single deleted line.
                            dataServis.IptalEkle(new[]
                                                     {
                                                         new IptalHareket
                                                             {
                                                                 Birim = item.Birim,
                                                                 Kullanici = AktifKasiyer != null ? AktifKasiyer.UzunAdi : "",
                                                                 Miktar = item.Miktar,
                                                                 MusteriUnvani = (AktifMusteri != null
                                                                                      ? AktifMusteri.Soyadi + " " + AktifMusteri.Adi
                                                                                      : ""),
                                                                 StokAdi = item.StokAdi,
                                                                 Barkodu = item.Barkod,
                                                                 Tarih = now,
                                                                 Tip = 1
                                                             }
                                                     });
                        }


                        #endregion

                        // The grid is refreshed after logging, before the snapshot is removed.
                        pnlGrid.RefreshData();

                        LastDocumentHelper.Instance.ParkSil("evrak.json");

                        var apiClient = new ApiClient();
                        apiClient.Logout(aktifKasiyer.Adi);
                    }
                    else
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Belge iptal yetkiniz bulunmadıği için programdan çıkışınız yapılamadı !" });
                        ee.Cancel = true;
                    }
                }
                else
                {
                    LastDocumentHelper.Instance.ParkSil("evrak.json");

                    var apiClient = new ApiClient();
                    apiClient.Logout(aktifKasiyer.Adi);
                }
            };

            // The built-in customization form saves to and restores from the LayoutHelper folder.
            // Registering frmCustomizationForm lets the EKRAN_DUZENI_DEGISTIR function find it
            // among the owned forms.
            layoutControl1.OptionsCustomizationForm.DefaultSaveDirectory = LayoutHelper.GetDefaultDirectory();
            layoutControl1.OptionsCustomizationForm.DefaultRestoreDirectory = LayoutHelper.GetDefaultDirectory();
            layoutControl1.RegisterUserCustomizationForm(typeof(frmCustomizationForm));

            // The default skin is applied and saved only when no theme name is stored yet.
            var skinName = "Office 2013 Light Gray";

            if (string.IsNullOrEmpty(SettingsManager.AppSettings.ThemeName))
            {
                ThemeManager.Instance.ChangeSkin(skinName);
                SettingsManager.AppSettings.ThemeName = skinName;
                SettingsManager.Save();
            }
            else
            {
                ThemeManager.Instance.ChangeSkin(SettingsManager.AppSettings.ThemeName);
            }

            // The customer screen opens only when it is configured and a second monitor exists.
            if (SettingsManager.AppSettings.DisplayModeli == DisplayTipleri.MusteriEkrani && Screen.AllScreens.Length > 1)
            {
                ShowCustomerScreen();
            }

            pnlStatusBar.SetSiraNo();

            // evrakTimer ticks every minute (interval set in InitializeComponent); EvrakTimer_Tick
            // exports only in the configured minute.
            evrakTimer.Enabled = SettingsManager.AppSettings.OfflineVeriAktarim;
            if (SettingsManager.AppSettings.OfflineVeriAktarim)
                evrakTimer.Start();
            else
                evrakTimer.Stop();

            // One-time migration of the old quick-access files. Departments are renumbered 1..n in
            // file order, and each PLU's DepartmentId is mapped from the old Id to the new
            // position. Old Ids [7, 3] become 1 and 2, so a PLU on 3 moves to 2. An Id that is not
            // in the list is kept. If departments were migrated earlier, the list is empty and PLU
            // Ids stay unchanged. Old files are deleted after each step.
            var eskiDepartmanIdleri = new List<int>();
            if (File.Exists("Layout/Departman.json") && !File.Exists("Layout/QuickAccessDepartments.json"))
            {
                var departments = LayoutHelper.Get<List<PluDepartmentKeyDto>>("Departman.json");
                var i = 0;
                foreach (var department in departments)
                {
                    i++;
                    eskiDepartmanIdleri.Add(department.Id);
                    department.Id = i;
                }
                LayoutHelper.Save<List<PluDepartmentKeyDto>>(departments, "QuickAccessDepartments.json");
                File.Delete("Layout/Departman.json");
            }
            if (File.Exists("Layout/HizliTus.json") && !File.Exists("Layout/QuickAccessMenu.json"))
            {
                var pluList = LayoutHelper.Get<List<PluKeyDto>>("HizliTus.json");
                foreach (var plu in pluList)
                {
                    var sira = eskiDepartmanIdleri.IndexOf(plu.DepartmentId);
                    plu.DepartmentId = sira > -1 ? sira + 1 : plu.DepartmentId;
                }
                LayoutHelper.Save<List<PluKeyDto>>(pluList, "QuickAccessMenu.json");
                File.Delete("Layout/HizliTus.json");
            }

            // Department tiles are checkable. Checking one opens its edit dialog through
            // TileDepartman_ItemCheckedChanged, while a plain click only selects it.
            tileDepartman.AllowSelectedItem = true;
            tileDepartman.AutoSelectFocusedItem = true;
            tileDepartman.ItemCheckedChanged += TileDepartman_ItemCheckedChanged;
            // On the first load, cached PLU prices are refreshed and the first department is made
            // active.
            LoadDepartmentButtons(true);
            // The survey check can open a modal form during construction, before the main form is
            // shown.
            CheckSurvey();

            // Tile sizes come from settings and are applied after the tiles are built.
            tileHizliTus.ItemSize = SettingsManager.AppSettings.HizliTusGenislik;
            tileDepartman.WideTileWidth = SettingsManager.AppSettings.DepartmanGenislik;

            // For this register service type, Prepare is called at start only when pairing
            // succeeded. YeniEvrak calls it again for each new document.
            if (yazarkasaService is IProfiloService profiloService)
            {
                if (ActiveSession.YazarkasaEslestirildi)
                {
                    profiloService.Prepare();
                }
            }
        }

        /// <summary>
        /// The grid's check runs with no extra discount and IndirimKontrolTip.None, so only the
        /// generic limit message can appear.
        /// </summary>
        private bool PnlGrid_IndirimKontrol()
        {
            return IndirimKontrol();
        }

        /// <summary>
        /// Clearing the salesperson means a payment asks again when PlasiyerSecimiZorunlu is set.
        /// </summary>
        private void PnlStatusBar_OnPlasiyerTemizleClick(object sender, EventArgs e)
        {
            AktifSaticiId = 0;
            pnlStatusBar.Satici = "";
        }

        /// <summary>
        /// The customer screen exists only when ShowCustomerScreen ran, so otherwise the data is
        /// dropped.
        /// </summary>
        private void PnlGrid_UpdateCustomerScreenData(CustomerScreenDto customerScreenDto)
        {
            if (frmCustomerScreen != null)
                frmCustomerScreen.Model = customerScreenDto;
        }

        /// <summary>
        /// Pinpad keys are sent as keystrokes to whatever control has focus, normally the input
        /// line, which PnlGrid_GotFocus and the tile clicks keep focused.
        /// </summary>
        private void PnlPinpad_OnPinpadClick(string key)
        {
            SendKeys.Send(key);
        }

        /// <summary>
        /// Load-time setup: restore the cashier's layout, build pads, wire data providers and
        /// timers, set the default customer, then offer to resume an unfinished document.
        /// SonEvrakYukle runs last because it needs the customer, the providers and the grid to be
        /// ready.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Same path as EkranDuzeniDosyasi, where the layout-change function saves.
            if (File.Exists(IOHelper.GetAppPath() + "/Layout/Ekran-" + AktifKasiyer.Adi + ".xml"))
            {
                layoutControl1.RestoreLayoutFromXml(IOHelper.GetAppPath() + "/Layout/Ekran-" + AktifKasiyer.Adi + ".xml");
            }

            pnlOdeme.LoadButtons();
            pnlFonksiyon.LoadButtons();
            // Without a real register, the register-cancel button is removed from the function pad
            // by its control name.
            if (yazarkasaService == null || yazarkasaService.GetType() == typeof(DummyYazarkasaService))
            {
                pnlFonksiyon.flowLayoutPanel1.Controls.RemoveByKey("btnYazarkasaIslemIptal");
            }

            // The payment pad calls these providers when it needs cash boxes, banks or register
            // payment types. A failed register query yields null.
            pnlOdeme.Kasalar = () =>
            {
                return dataServis.GetKasaList();
            };
            pnlOdeme.Bankalar = () =>
            {
                return dataServis.GetBankaList();
            };
            pnlOdeme.YazarKasaOdemeTipleri = () =>
            {
                var result = yazarkasaService.GetOdemeTipleri();
                if (result != null && result.Success)
                {
                    return result.ResultValue;
                }

                return null;
            };
            pnlStatusBar.Kasiyer = AktifKasiyer;

            // Runs on the worker thread. After a lost connection it logs in again first. A
            // successful check clears offline mode and starts an incremental sync (Start(false)),
            // where startup used a full one (Start(true)). A failed check switches the app to
            // offline and unauthenticated.
            bgWorker.DoWork += (ss, ee) =>
            {
                if (!BaglantiVar)
                {
                    syncServis.Login(AktifKasiyer.Adi, AktifKasiyer.PasswordSalt);
                }
                if (syncServis.BaglantiKontrol())
                {
                    LogonHelper.IsOffline = false;
                    BaglantiVar = true;
                    pnlStatusBar.SendMessage("Veri alınıyor...", DXSkinColors.FillColors.Primary);
                    syncServis.Start(false);
                }
                else
                {
                    LogonHelper.IsOffline = true;

                    LogonHelper.UserIsAuthenticated = false;
                    pnlStatusBar.SendMessage("Bağlantı yok !", DXSkinColors.FillColors.Danger);

                    BaglantiVar = false;
                }
            };
            // After a successful sync, dataServis is resolved again from the container for later
            // lookups.
            bgWorker.RunWorkerCompleted += (ss, ee) =>
            {
                if (BaglantiVar)
                {
                    pnlStatusBar.SendMessage("Veri güncellendi", DXSkinColors.FillColors.Success, string.Format("Son Güncelleme:{0:HH:mm:ss}", DateTime.Now));
                    dataServis = IocBuilder.Instance.Resolve<IDataService>();
                }
            };
            // Each tick starts a sync only if the previous one has finished, and retries register
            // pairing while unpaired. The interval is SyncInterval seconds: 30 gives 30000 ms.
            // With 0 or less the timer is never enabled.
            syncTimer.Tick += (ss, ee) =>
            {
                if (!bgWorker.IsBusy)
                {
                    bgWorker.RunWorkerAsync();
                }
                if (yazarkasaService != null && !ActiveSession.YazarkasaEslestirildi)
                {
                    OkcEslestirmeAsync();
                }
            };
            Control.CheckForIllegalCrossThreadCalls = false;

            // Sync progress and errors from the service are shown in the status bar.
            syncServis.OnSyncEvent += (ss, ee) =>
            {
                pnlStatusBar.SendMessage(ee.Message, Color.Firebrick);
            };

            if (SettingsManager.AppSettings.SyncInterval > 0)
            {
                syncTimer.Interval = SettingsManager.AppSettings.SyncInterval * 1000;
                syncTimer.Enabled = true;
            }

            // The default retail customer is set through the setter, which fetches the balance and
            // may ask for a currency.
            AktifMusteri = dataServis.GetMusteri(SettingsManager.AppSettings.PesinCariKodu);

            // Yesterday's midnight is passed as the cutoff for old log removal.
            logService.DeleteOldLogs(DateTime.Now.AddDays(-1).Date);
            // cbSize must hold the struct size before GetLastInputInfo returns data, so the idle
            // check in the clock tick depends on this line.
            info.cbSize = (uint)Marshal.SizeOf(info);

            // The clock timer ticks every second. It updates the time and, when the waiting mode
            // is on with a positive duration, opens the waiting screen once BeklemeModuSure
            // minutes pass without input; BeklemeModuSure 5 opens it at five idle minutes. Input
            // or turning the mode off closes it.
            saatTimer.Start();
            saatTimer.Tick += (o, ea) =>
            {
                pnlStatusBar.txtZaman.Text = DateTime.Now.ToString("HH:mm:ss");
                if (SettingsManager.AppSettings.BeklemeModuAktif && SettingsManager.AppSettings.BeklemeModuSure > 0)
                {
                    if (GetInactiveTime().TotalMinutes >= SettingsManager.AppSettings.BeklemeModuSure)
                    {
                        // The frmMedia check keeps one waiting screen instead of opening a new one
                        // each second.
                        if (frmMedia == null)
                        {
                            ShowWaitingScreen();
                        }
                    }
                    else
                    {
                        if (frmMedia != null)
                        {
                            frmMedia.Close();
                            frmMedia = null;
                        }
                    }
                }
                else
                {
                    if (frmMedia != null)
                    {
                        frmMedia.Close();
                        frmMedia = null;
                    }
                }
            };
            // The resume offer comes last, after the customer and the timers are set up.
            SonEvrakYukle();
        }

        /// <summary>
        /// Input-line keys. Enter sends "cmd:log" to the log viewer, text starting with PARK in any
        /// case to the parked-document loader, other non-empty text to UrunBul, and empty text
        /// shows the receipt total on the display. Escape leaves delete mode and clears. Up and
        /// Down move the grid focus. Any other key is tried as a function-pad shortcut, then a
        /// payment-pad shortcut, and is marked handled only if one ran.
        /// </summary>
        private void PnlStokBilgi_OnStokBilgiEvent(object sender, StokBilgiEventArgs e)
        {
            if (e.Key.KeyCode == Keys.Enter)
            {
                if (e.Value == "cmd:log")
                {
                    var frm = new frmLogView();
                    frm.ShowDialog();
                }
                else if (e.Value.ToUpper().StartsWith("PARK"))
                {
                    // Upper-cased so the name matches the "PARK..." files Parket writes.
                    ParkEvrakYukle(e.Value.ToUpper());
                }
                else
                {
                    if (!string.IsNullOrEmpty(e.Value))
                    {
                        UrunBul(e.Value);
                    }
                    else
                        lcdHelper.Write(pnlGrid.FisToplami);
                }
            }
            else if (e.Key.KeyCode == Keys.Escape)
            {
                AktifFonksiyon = Fonksiyonlar.SatirEkle;
                pnlStokBilgi.ClearInput();
                pnlStokBilgi.Clear();
            }
            else if (e.Key.KeyCode == Keys.Up)
                pnlGrid.RowUp();
            else if (e.Key.KeyCode == Keys.Down)
                pnlGrid.RowDown();
            else
            {
                var funcInvoked = pnlFonksiyon.InvokeShortKey(e.Key);
                if (!funcInvoked)
                    funcInvoked = pnlOdeme.InvokeShortKey(e.Key);
                e.Key.Handled = funcInvoked;
            }
        }

        private void PnlGrid_GotFocus(object sender, EventArgs e)
        {
            pnlStokBilgi.InvokeFocusText();
        }

        #region Payment Events

        /// <summary>
        /// Payment key. A salesperson is required first when configured. Then the document is
        /// checked, and the amount is the typed text or, when nothing is typed, the grid's expected
        /// payment.
        /// </summary>
        private void PnlOdemePad_OnPaymentClick(object sender, PaymentClickEventArgs e)
        {
            if (SettingsManager.AppSettings.PlasiyerSecimiZorunlu)
            {
                if (AktifSaticiId == 0)
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Satış işlemi için plasiyer seçimi yapılmalı!" });
                    var _frm = new frmListe
                    {
                        FormTipi = frmListe.FormTipleri.Satici
                    };
                    if (_frm.ShowDialog() == DialogResult.OK)
                    {
                        // The salesperson value has the form "id-name"; the part before the hyphen
                        // is parsed as the id.
                        var selectedSatici = _frm.SelectedValue.Split('-');

                        AktifSaticiId = Int32.Parse(selectedSatici[0]);
                        pnlStatusBar.Satici = selectedSatici[1];
                    }
                    else
                        return;
                }
            }
            // Checks run in order (no lines, no customer, non-positive line total), and the first
            // failure shows its message and stops.
            if (pnlGrid.RowCount == 0)
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "En az 1 ürün eklemelisiniz !" });
            }
            else if (AktifMusteri == null)
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Müşteri seçimi yapmalısınız ya da Perakende Cariyi seçmelisiniz !" });
            }
            else if (pnlGrid.Lines.Sum(s => s.Tutar) <= 0)
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Fiş tutarı sıfırdan büyük olmalıdır !" });
            }
            else
            {
                var overrideTutar = pnlStokBilgi.GetText();

                // Empty input means "pay what is due", so no amount has to be typed for an exact
                // payment.
                decimal tutar = string.IsNullOrEmpty(overrideTutar)
                    ? pnlGrid.GetBeklenenOdeme()
                    : overrideTutar.ToDecimal();

                if (tutar == 0)
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Ödeme tutarı sıfırdan büyük olmalıdır !" });
                }
                else if (e.PaymentKey.OdemeTipi == PaymentTypes.ACIK_HESAP
                         && (AktifMusteri == null || AktifMusteri.Kodu == SettingsManager.AppSettings.PesinCariKodu))
                {
                    AktifFonksiyon = Fonksiyonlar.SatirEkle;
                    pnlStokBilgi.ClearInput();
                    frmMesajDialog.ShowError(new[]
                                                 {
                                                     "Uyarı",
                                                     e.PaymentKey.Adi + " ödeme tipini kullanabilmeniz için,",
                                                     "Müşteri seçimi yapmalısınız !"
                                                 });
                    return;
                }
                else
                {
                    // Non-numeric typed text falls to the final else, which clears the input and
                    // asks for a valid value.
                    if (overrideTutar.IsNumeric())
                    {
                        // Defaults for payment types other than cash and card: currency 0 and rate
                        // 1.
                        byte dovizCinsi = 0;
                        decimal dovizTutari = 0;
                        decimal dovizKur = 1;

                        lcdHelper.Write(pnlGrid.FisToplami);

                        // For cash and card, the account is looked up by the key's HesapKodu. Its
                        // currency gives today's rate and must match the document's ExchangeType:
                        // a document in currency 0 with a cash box in currency 1 is refused.
                        if (e.PaymentKey.OdemeTipi == PaymentTypes.NAKIT)
                        {
                            var hesap = dataServis.GetKasaList().FirstOrDefault(x => x.Kodu == e.PaymentKey.HesapKodu);
                            if (hesap == null)
                            {
                                frmMesajDialog.ShowError(new[] { "Uyarı", "Seçilen kasanın hesap kodu bulunamadı, Lütfen tanımlarınızı kontrol ediniz!" });
                                return;
                            }
                            dovizKur = dataServis.GetDovizKur(DateTime.Now.Date, hesap.DovizCinsi);
                            dovizCinsi = hesap.DovizCinsi;

                            if (ExchangeType != hesap.DovizCinsi)
                            {
                                frmMesajDialog.ShowError(new[] { "Uyarı", "Seçilen kasanın döviz cinsi fiş ile uyumsuz!" });
                                return;
                            }
                        }
                        if (e.PaymentKey.OdemeTipi == PaymentTypes.BANKA_KREDI_KARTI)
                        {
                            var hesap = dataServis.GetBankaList().FirstOrDefault(x => x.Kodu == e.PaymentKey.HesapKodu);
                            if (hesap == null)
                            {
                                frmMesajDialog.ShowError(new[] { "Uyarı", "Seçilen bankanın hesap kodu bulunamadı, Lütfen tanımlarınızı kontrol ediniz!" });
                                return;
                            }
                            dovizKur = dataServis.GetDovizKur(DateTime.Now.Date, hesap.DovizCinsi);
                            dovizCinsi = hesap.DovizCinsi;
                            if (ExchangeType != hesap.DovizCinsi)
                            {
                                frmMesajDialog.ShowError(new[] { "Uyarı", "Seçilen bankanın döviz cinsi fiş ile uyumsuz!" });
                                return;
                            }
                        }
                        // OdemeKontrol decides whether the amount may be added for this payment
                        // type; refusal shows the limit message.
                        if (pnlGrid.OdemeKontrol(e.PaymentKey, tutar))
                        {
                            // The payment is added tentatively, and promotions are recalculated
                            // with the payment known, so payment-type promotions can lower the
                            // total. If the payment covers the new net total, it is removed and
                            // added again: without a typed amount it is reduced by the excess to
                            // match the net exactly; with a typed amount it stays as typed.
                            var ilkTutar = tutar;
                            var tutarFarki = (tutar > 0 ? pnlGrid.OdemeEkle(e.PaymentKey, tutar, dovizCinsi, dovizKur, dovizTutari) : 0);
                            PromosyonHesapla(true, false);

                            // Expected 100 and a cash promotion bringing the net to 90 gives kalan
                            // 10, so the payment is redone as 90. Typed 150 against a net of 90
                            // stays 150.
                            var kalan = tutar - (pnlGrid.FisToplami - pnlGrid.ToplamIndirim);
                            var odenecekTutar = tutar;

                            if (kalan >= 0)
                            {
                                pnlGrid.OdemeSil(e.PaymentKey.OdemeTipi, ilkTutar);
                                if (string.IsNullOrEmpty(overrideTutar))
                                {
                                    odenecekTutar = odenecekTutar - kalan;
                                    tutarFarki = (tutar > 0 ? pnlGrid.OdemeEkle(e.PaymentKey, odenecekTutar, dovizCinsi, dovizKur, dovizTutari) : 0);
                                }
                                else
                                    tutarFarki = (tutar > 0 ? pnlGrid.OdemeEkle(e.PaymentKey, odenecekTutar, dovizCinsi, dovizKur, dovizTutari) : 0);
                            }

                            // The input is cleared before any dialog, so the typed amount is not
                            // reused.
                            pnlStokBilgi.ClearInput();

                            // A negative result from OdemeEkle ends here with the payment left in
                            // the grid.
                            if (tutarFarki >= 0)
                            {
                                // With e-documents, a retail customer up to EArsivFisLimiti gets
                                // the fixed NİHAİ TÜKETİCİ buyer. Above the limit, buyer details
                                // are asked, and cancelling removes this payment and recalculates
                                // promotions. The total is in base currency: two lines of 100 at
                                // rate 1 give 200 against the limit.
                                if ((AktifBelgeTuru == EvrakTipleri.FATURA || AktifBelgeTuru == EvrakTipleri.FİŞ) && SettingsManager.EFaturaVar)
                                {
                                    var toplam = pnlGrid.Evrak.Lines.Sum(x => x.KdvDahilNetToplam * x.DovizKur);
                                    if (AktifMusteri.PerakendeCari)
                                    {
                                        if (toplam <= SettingsManager.AppSettings.EArsivFisLimiti)
                                        {
                                            EArsivMusteri = new EArsivMusteriDto
                                            {
                                                Vkn = "11111111111",
                                                Ad = "NİHAİ",
                                                Soyad = "TÜKETİCİ"
                                            };
                                        }
                                        else
                                        {
                                            var frmMusteri = new frmMusteri()
                                            {
                                                PesinCari = AktifMusteri
                                            };

                                            if (frmMusteri.ShowDialog() == DialogResult.OK)
                                            {
                                                EArsivMusteri = frmMusteri.Musteri;
                                            }
                                            else
                                            {
                                                pnlGrid.OdemeSil(e.PaymentKey.OdemeTipi, odenecekTutar);
                                                PromosyonHesapla(true, false);
                                                return;
                                            }
                                        }
                                    }
                                }
                                else if (AktifBelgeTuru == EvrakTipleri.FATURA && !SettingsManager.AppSettings.FaturadaMusteriBilgileriGirilsin && AktifMusteri.PerakendeCari)
                                {
                                    frmMesajDialog.ShowError(new[] { "Uyarı", "Fatura kesebilmek için,", "Ayarlardaki müşteri bilgileri girilsin parametresini aktif etmeli ya da Cari hesap seçmelisiniz !" });
                                    pnlGrid.OdemeSil(e.PaymentKey.OdemeTipi, odenecekTutar);
                                    PromosyonHesapla(true, false);
                                    return;
                                }

                                // The value of the payment-type promotions is shown in the closing
                                // form.
                                var odemeTipliFark = OdemeTipliPromosyonDegeri();

                                // The last flag tells the closing form whether the register path
                                // applies: a sale type with a register configured.
                                var frmOdemeSonlandir = new frmOdemeSonlandirma(pnlGrid.PaymentList, pnlGrid.Lines.ToList(), ((AktifBelgeTuru == EvrakTipleri.FİŞ || AktifBelgeTuru == EvrakTipleri.FATURA) && SettingsManager.AppSettings.YazarkasaTipi != YazarkasaTipleri.YOK_YAZARKASA_YOK_PROGRAM), odemeTipliFark);
                                var result = frmOdemeSonlandir.ShowDialog();

                                // Document fields are filled from screen state after the closing
                                // dialog, whatever its result.
                                var evrak = pnlGrid.Evrak;
                                evrak.EvrakTipi = AktifBelgeTuru;
                                evrak.KullaniciId = AktifKasiyer.Id;
                                evrak.Musteri = AktifMusteri;
                                evrak.EArsivMusteri = EArsivMusteri;
                                evrak.SaticiId = AktifSaticiId;
                                evrak.Tarih = DateTime.Now;
                                evrak.CariBakiye = pnlStatusBar.CariBakiye;
                                evrak.DovizCinsi = ExchangeType;

                                // E-archive numbering applies to non-FİŞ documents when the
                                // customer is not an e-invoice user. The series plus the
                                // four-digit year is padded with the sequence to 16 characters, so
                                // a three-letter series gives a 7-character prefix and sequence 42
                                // becomes nine digits "000000042".
                                if (AktifBelgeTuru != EvrakTipleri.FİŞ && SettingsManager.AppSettings.EArsivKasa == EArsivKasa.VAR && !evrak.Musteri.EFaturaAktif)
                                {
                                    var seri = SettingsManager.AppSettings.EArsivSerisi + DateTime.Now.Year;
                                    var sira = dataServis.MaxEArsivSira();
                                    evrak.BelgeNo = seri + sira.ToString().PadLeft(16 - seri.Length, '0');
                                    evrak.ETTN = Guid.NewGuid().ToString();
                                    evrak.EArsivSeri = !string.IsNullOrEmpty(SettingsManager.AppSettings.EArsivSerisi) ? SettingsManager.AppSettings.EArsivSerisi : "";
                                    evrak.EArsivSira = dataServis.MaxEArsivSira();
                                }
                                else
                                {
                                    // Otherwise the number is the register number plus the
                                    // twelve-digit yyMMddHHmmss stamp.
                                    evrak.BelgeNo = (SettingsManager.AppSettings.KasaNo.Value + DateTime.Now.ToString("yyMMddHHmmss"));
                                }

                                // OK and Yes both complete the sale. Any other result undoes the
                                // payments through BelgeGeriDon.
                                if ((result == DialogResult.OK || result == DialogResult.Yes))
                                {
                                    var printDoc = false;
                                    // With a register: FİŞ asks about printing only when
                                    // BilgiFisiYazdirmaSorgu is Evet, FATURA always asks, and
                                    // returns do not print. Without a register: only OK prints,
                                    // while Yes saves without printing.
                                    if (SettingsManager.AppSettings.YazarkasaTipi != YazarkasaTipleri.YOK_YAZARKASA_YOK_PROGRAM)
                                    {
                                        switch (AktifBelgeTuru)
                                        {
                                            case EvrakTipleri.FİŞ:
                                                if (SettingsManager.AppSettings.BilgiFisiYazdirmaSorgu == OnayTip.Evet)
                                                {
                                                    var dialogResult = frmMesajDialog.ShowConfirmDialog(new[] { "Onay", "Bilgi fişi yazdırmak ister misiniz ?" });
                                                    if (dialogResult == DialogResult.Yes)
                                                    {
                                                        printDoc = true;
                                                    }
                                                }
                                                break;
                                            case EvrakTipleri.FATURA:
                                                var dialogResult2 = frmMesajDialog.ShowConfirmDialog(new[] { "Onay", "Faturayı yazdırmak ister misiniz ?" });
                                                if (dialogResult2 == DialogResult.Yes)
                                                {
                                                    printDoc = true;
                                                }
                                                break;
                                            case EvrakTipleri.IADE:
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        printDoc = result == DialogResult.OK;
                                    }

                                    // The register step applies only to sales, with a register,
                                    // when the closing form returned OK.
                                    if (AktifBelgeTuru != EvrakTipleri.IADE && SettingsManager.AppSettings.YazarkasaTipi != YazarkasaTipleri.YOK_YAZARKASA_YOK_PROGRAM)
                                    {
                                        if (result == DialogResult.OK)
                                        {
                                            // For invoices, the tax number is required. The loop
                                            // asks first for the customer's VergiNo and then for
                                            // the e-document buyer's Vkn, showing an error and
                                            // asking again after each blank entry, and leaves only
                                            // once neither is missing.
                                            while (true)
                                            {
                                                if (string.IsNullOrEmpty(evrak.Musteri.VergiNo) && AktifBelgeTuru == EvrakTipleri.FATURA)
                                                {
                                                    evrak.Musteri.VergiNo = XtraInputBox.Show("Lütfen vkn giriniz!",
                                                        "Vkn Girişi", "11111111111");
                                                    if (!(!string.IsNullOrEmpty(evrak.Musteri.VergiNo) &&
                                                          !string.IsNullOrWhiteSpace(evrak.Musteri.VergiNo) &&
                                                          evrak.Musteri.VergiNo != ""))
                                                    {
                                                        XtraMessageBox.Show("Fatura İşleminde VKN Girmek Zorunludur.",
                                                            "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        continue;
                                                    }
                                                }

                                                if (!(evrak.EArsivMusteri != null && string.IsNullOrEmpty(evrak.EArsivMusteri.Vkn) && AktifBelgeTuru == EvrakTipleri.FATURA))
                                                    break;
                                                evrak.EArsivMusteri.Vkn = XtraInputBox.Show("Lütfen vkn giriniz!", "Vkn Girişi", "11111111111");
                                                if (!string.IsNullOrEmpty(evrak.EArsivMusteri.Vkn) &&
                                                    !string.IsNullOrWhiteSpace(evrak.EArsivMusteri.Vkn) &&
                                                    evrak.EArsivMusteri.Vkn != "")
                                                    break;
                                                XtraMessageBox.Show("Fatura İşleminde VKN Girmek Zorunludur.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            // Register payload: header without a document
                                            // discount, lines with their three discounts summed
                                            // and both unit price and line total, payments with
                                            // the register's bank index. The Vkn prefers the
                                            // e-document buyer.
                                            var yazarkasaEvrak = new HizliSatis.Core.Dto.Yazarkasa.EvrakDto
                                            {
                                                Tarih = DateTime.Now,
                                                IndirimTutari = 0,
                                                EvrakTipi = evrak.EvrakTipi,
                                                Vkn = evrak.EArsivMusteri?.Vkn ?? evrak.Musteri?.VergiNo,
                                                BelgeNo = evrak.BelgeNo
                                            };
                                            yazarkasaEvrak.Lines.AddRange(evrak.Lines.Select(x => new EvrakItemDto
                                            {
                                                Barkod = x.Barkod,
                                                IndirimTutari = x.IndirimTutari1 + x.IndirimTutari2 + x.IndirimTutari3,
                                                KdvSira = (byte)x.KdvDep,
                                                KdvOrani = x.KdvOrani,
                                                Miktar = x.Miktar,
                                                StokAdi = x.StokAdi,
                                                Tutar = x.Fiyat,
                                                BirimAdi = x.Birim,
                                                StokId = x.StokId,
                                                BirimFiyat = x.Fiyat,
                                                SatirTutar = x.Tutar
                                            }));

                                            yazarkasaEvrak.Odemeler.AddRange(
                                                evrak.Payments.Select(
                                                    s => new OdemeItemDto
                                                    {
                                                        OdemeTipi = s.OdemeTipi,
                                                        OdemeTipiIndex = s.YazarkasaPosBankaId,
                                                        OdemeTutari = s.Tutar
                                                    }));

                                            // Lines that already reached the register in an
                                            // earlier attempt are not sent again. A failure
                                            // sending lines or payments undoes the payments. A
                                            // failed closing returns with the flag still set, so
                                            // the next payment click goes straight to payments.
                                            var yazarkasaResult = YazarkasaFisGonderildi || YazarkasaFisGonder(yazarkasaEvrak);
                                            if (yazarkasaResult)
                                            {
                                                YazarkasaFisGonderildi = true;
                                                yazarkasaResult = OdemeGonder(yazarkasaEvrak.Odemeler);
                                                if (yazarkasaResult)
                                                {
                                                    yazarkasaResult = FisSonlandir();
                                                    if (!yazarkasaResult)
                                                    {
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    BelgeGeriDon();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                BelgeGeriDon();
                                                return;
                                            }
                                        }
                                    }

                                    // Saved only after the register steps succeeded or were not
                                    // needed. The flag is reset for the next document.
                                    EvrakKayit(evrak, printDoc, frmOdemeSonlandir.DegisimFisiOlusturulacak, frmOdemeSonlandir.DegisimFisSayisi);

                                    YazarkasaFisGonderildi = false;
                                }
                                else
                                {
                                    BelgeGeriDon();
                                }
                            }
                        }
                        else
                        {
                            pnlStokBilgi.ClearInput();
                            frmMesajDialog.ShowError(new[] { "Uyarı", e.PaymentKey.Adi + " ödeme tipini kullanabilmeniz için,", " fiş tutarını aşmayacak tutar girmelisiniz !" });
                        }
                    }
                    else
                    {
                        AktifFonksiyon = Fonksiyonlar.SatirEkle;
                        pnlStokBilgi.ClearInput();
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Lütfen uygun bir değer girin !" });
                    }
                }
            }
        }

        /// <summary>
        /// On failure the splash is closed and the cashier may retry; each Yes calls the register
        /// again recursively. The last attempt's Success is returned.
        /// </summary>
        private bool FisSonlandir()
        {
            var result = yazarkasaService.FisSonlandir();
            if (!result.Success)
            {
                SplashScreenManager.CloseForm(false);
                var dialog = frmMesajDialog.ShowConfirmDialog(new[] { "Yazarkasa Hata", "Fiş Sonlandırılamadı,tekrar denemek ister misiniz?" });
                if (dialog == DialogResult.Yes)
                {
                    return FisSonlandir();
                }
            }

            return result.Success;
        }

        /// <summary>
        /// Ordered save steps: splash, return document number, description, cash drawer, local
        /// save, optional ERP upload, printing, exchange receipts, new document. A failed local
        /// save (null or Id 0) undoes the payments.
        /// </summary>
        private void EvrakKayit(EvrakDto evrak, bool yazdir, bool degisimFisiYazdir = false, int degisimFisSayisi = 0)
        {
            op.Title = "Evrak kaydı yapılıyor";
            op.Subtitle = "Lütfen bekleyiniz";
            SplashScreenManager.ShowFluentSplashScreen(op, null, this, false, false, false);

            // A return's number is replaced by the typed series plus sequence. Cancelling undoes
            // the payments and aborts the save.
            if (SettingsManager.AppSettings.IadeBelgeNoZorunlu && AktifBelgeTuru == EvrakTipleri.IADE)
            {
                var frmSeriNo = new frmIadeSeriNo();
                var dialogResult = frmSeriNo.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    evrak.BelgeNo = frmSeriNo.SeriNo + frmSeriNo.SiraNo;
                }
                else
                {
                    BelgeGeriDon();
                    SplashScreenManager.CloseForm(false);
                    frmMesajDialog.ShowError(new[] { "Uyarı", "İade Seri/Sıra no girilmesi zorunludur!" });
                    return;
                }
            }

            // Cancelling the description dialog keeps whatever Aciklama the document already had;
            // with the setting off it is emptied.
            if (SettingsManager.AppSettings.EvrakAciklamaGirilsin == OnayTip.Evet)
            {
                var frmAck = new frmAciklama();
                if (frmAck.ShowDialog() == DialogResult.OK)
                {
                    evrak.Aciklama = !string.IsNullOrEmpty(frmAck.Aciklama) ? frmAck.Aciklama : "";
                }
            }
            else
                evrak.Aciklama = "";

            // The drawer opens only when at least one cash payment exists.
            if (SettingsManager.AppSettings.CekmeceAcilsin == OnayTip.Evet)
            {
                if (evrak.Payments.Count(x => x.OdemeTipi == PaymentTypes.NAKIT) > 0)
                    DeviceHelper.CekmeceAc();
            }
            var result = dataServis.EvrakKayit(evrak);
            if (result != null && result.Id > 0)
            {
                op.Title = (LogonHelper.IsOffline ? "Evrak kaydedildi." : "Evrak kaydedildi,Mikro'ya aktarılıyor...");
                SplashScreenManager.ShowFluentSplashScreen(op, null, this, false, false, false);

                // The upload runs only online and when OnlineEvrakAktarim is on. On failure
                // Aktarildi stays unset for the background transfer; on success the saved record
                // is marked Aktarildi through a new unit of work.
                if (!LogonHelper.IsOffline && SettingsManager.AppSettings.OnlineEvrakAktarim)
                {
                    var sonuc = apiService.SaveInvoice(ApiMapper.MapToMikroEvrak(result, IocBuilder.Instance.Resolve<IUnitOfWork>()));
                    if (sonuc == null || !sonuc.success)
                    {
                        op.Title = "Evrak Mikro'ya aktarılamadı,arka planda aktrarım gerçekleşecektir.";
                        SplashScreenManager.ShowFluentSplashScreen(op, null, this, false, false, false);
                    }
                    else
                    {
                        var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
                        uow.Evraklar.FindOne(x => x.Id == result.Id).Aktarildi = true;
                        uow.SaveChanges();
                        op.Title = "Evrak Mikro'ya aktarıldı.";
                        SplashScreenManager.ShowFluentSplashScreen(op, null, this, false, false, false);
                    }
                }

                if (yazdir)
                {
                    EvrakYazdir(result.Id, AktifBelgeTuru == EvrakTipleri.FİŞ ? "Fiş"
                                                           : AktifBelgeTuru == EvrakTipleri.FATURA ? "Fatura" : "İade");
                }

                // A zero exchange-receipt count is treated as one copy.
                if (degisimFisiYazdir)
                {
                    dataServis.DegisimFisiOlustur(evrak, result.Id);

                    degisimFisSayisi = (degisimFisSayisi == 0 ? 1 : degisimFisSayisi);
                    DegisimFisiYazdir(result.Id, degisimFisSayisi);
                }

                SplashScreenManager.CloseForm(false);
                MusteriBilgiDto.SiraKaydet();

                // The new document clears the grid and the recovery snapshot only after everything
                // above is done.
                YeniEvrak();
            }
            else
            {
                BelgeGeriDon();
                SplashScreenManager.CloseForm(false);
                frmMesajDialog.ShowError(new[] { "Uyarı", "Evrak Kaydı yapılamadı !" });
            }
        }

        /// <summary>
        /// Updates the running splash or starts one. On failure it shows the register's error code
        /// and message and retries recursively on each Yes; No returns false.
        /// </summary>
        private bool OdemeGonder(List<OdemeItemDto> Odemeler)
        {
            op.Title = "Ödeme(ler) yazarkasaya gönderiliyor";
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowFluentSplashScreen(op, null, null, false, false, false);
            else
                SplashScreenManager.Default.SendCommand(FluentSplashScreenCommand.UpdateOptions, op);

            var result = yazarkasaService.OdemeGonder(Odemeler);
            if (!result.Success)
            {
                SplashScreenManager.CloseForm(false);
                var dialogResult = frmMesajDialog.ShowConfirmDialog(new[] { "Yazarkasa Uyarı", "Ödeme işlemi tamamlanamadı, tekrar denemek ister misiniz?", "Hata Kodu : " + result.ErrorCode, "Hata Mesajı : " + result.ErrorMessage });
                if (dialogResult == DialogResult.Yes)
                {
                    return OdemeGonder(Odemeler);
                }
                else
                    return false;
            }
            else
            {
                op.Title = "Yazarkasa işlem sonlanıyor..";
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowFluentSplashScreen(op, null, null, false, false, false);
                else
                    SplashScreenManager.Default.SendCommand(FluentSplashScreenCommand.UpdateOptions, op);

                SplashScreenManager.CloseForm(false);
                return true;
            }
        }

        /// <summary>
        /// A null result means no answer from the register. For an invoice on this service type,
        /// the payload is sent a second time as FİŞ and the type is restored, so later code still
        /// sees FATURA.
        /// </summary>
        private bool YazarkasaFisGonder(HizliSatis.Core.Dto.Yazarkasa.EvrakDto evrak)
        {
            op.Title = "Ürünler yazarkasaya gönderiliyor.";
            op.Subtitle = "Lütfen bekleyiniz";
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowFluentSplashScreen(op, null, null, false, false, false);
            else
                SplashScreenManager.ShowFluentSplashScreen(op, null, this, false, false, false);

            var result = yazarkasaService.FisGonder(evrak);

            if (result == null)
            {
                SplashScreenManager.CloseForm(false);
                frmMesajDialog.ShowError(new[] { "Yazarkasa Uyarı", "Yazarkasadan yanıt alınamadı, lütfen bağlantılarınızı kontrol ediniz" });
                return false;
            }
            else if (!result.Success)
            {
                SplashScreenManager.CloseForm(false);
                frmMesajDialog.ShowError(new[] { "Yazarkasa Uyarı", "Hata Kodu : " + result.ErrorCode, "Hata Mesajı : " + result.ErrorMessage });
                return false;
            }
            else
            {
                if (evrak.EvrakTipi == EvrakTipleri.FATURA)
                {
                    if (yazarkasaService is IngenicoService)
                    {
                        evrak.EvrakTipi = EvrakTipleri.FİŞ;
                        result = yazarkasaService.FisGonder(evrak);
                        evrak.EvrakTipi = EvrakTipleri.FATURA;
                    }
                }

                if (!result.Success)
                {
                    SplashScreenManager.CloseForm(false);
                    frmMesajDialog.ShowError(new[] { "Yazarkasa Uyarı", "Hata Kodu : " + result.ErrorCode, "Hata Mesajı : " + result.ErrorMessage });
                    return false;
                }
                else
                    return result.Success;
            }
        }

        /// <summary>
        /// Fires when hour and minute match the setting. With the one-minute interval, the tick
        /// that falls in that minute runs the export: 22:30 exports on the tick during 22:30.
        /// </summary>
        private void EvrakTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Hour == SettingsManager.AppSettings.OfflineVeriAktarimSaati.Hour && DateTime.Now.Minute == SettingsManager.AppSettings.OfflineVeriAktarimSaati.Minute)
            {
                syncServis.ExportEvrak();
            }
        }

        private void AlertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // Alerts are shown fully opaque.
            e.AlertForm.OpacityLevel = 1;
        }

        #endregion

        #region Grid Event

        /// <summary>
        /// Double-click price edit. Return documents are refused, and only lines with
        /// KasadaFiyatBelirlenir can be changed. A lower price counts its difference as discount:
        /// 50 to 45 checks 5 more against the limit. On OK, a positive price replaces the line
        /// price and may be pushed to the ERP; otherwise the selected unit's positive price
        /// applies. Then quantity and promotions update without payment context.
        /// </summary>
        private void PnlGrid_OnDoubleClick()
        {
            // Only return documents lock the price here.
            var tutari_guncellenemez = false;
            var row = pnlGrid.GetFocusedRow<LineItemDto>();
            tutari_guncellenemez = tutari_guncellenemez || AktifBelgeTuru == EvrakTipleri.IADE;

            if (row != null)
            {
                if (tutari_guncellenemez)
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "İade evraklarda fiyat girişi kullanılamaz !" });
                }
                else
                {
                    if (row.KasadaFiyatBelirlenir)
                    {
                        var frmInput = new frmInput(HizliSatis.Controls.frmInput.FormTipi.Fiyat)
                        {
                            ResultValue = row.Miktar,
                            ResultFiyat = row.Fiyat,
                            KasadaFiyatBelirlenir = row.KasadaFiyatBelirlenir
                        };
                        frmInput.lblCaption.Text = "FİYAT GİRİŞİ";
                        frmInput.IndirimKontrol += () =>
                        {
                            if (row.Fiyat - frmInput.ResultFiyat > 0)
                                return IndirimKontrol(row.Fiyat - frmInput.ResultFiyat, IndirimKontrolTip.FiyatDegisiklik);
                            return true;
                        };
                        if (frmInput.ShowDialog() == DialogResult.OK)
                        {
                            if (row.KasadaFiyatBelirlenir && frmInput.ResultFiyat > 0)
                            {
                                row.Fiyat = frmInput.ResultFiyat;
                                // Pushing the price needs both a changed price and the
                                // FiyatDegisikligiYapabilir permission, and the price list is
                                // reimported afterwards.
                                if (frmInput.FiyatDegisti && SettingsManager.AuthoritySettings.FiyatDegisikligiYapabilir == AuthorityTypes.Evet)
                                {
                                    if (frmMesajDialog.ShowConfirmDialog(new[] { "Onay", "Fiyat ERP'de güncellensin mi?" }) == DialogResult.Yes)
                                    {
                                        apiService.FiyatGuncelle(row.StokKodu, row.BirimNo, frmInput.ResultFiyat, row.DepoNo);
                                        syncServis.ImportFiyat();
                                    }
                                }
                            }
                            else
                                row.Fiyat = (frmInput.SelectedBirim.Fiyati > 0 ? frmInput.SelectedBirim.Fiyati : row.Fiyat);

                            pnlGrid.UpdateMiktar(row, frmInput.ResultValue);
                            PromosyonHesapla(false, true);
                        }
                        // The grid is refreshed whether or not the dialog was confirmed.
                        pnlGrid.RefreshData(-1);
                    }
                    else
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Bu ürünün kasada fiyat değiştirme özelliği bulunmamaktadır!" });
                    }
                }
            }
        }
        #endregion

        #region Tile Events

        /// <summary>
        /// Adding a PLU needs an active department, whose Tag carries the department it belongs to.
        /// </summary>
        private void TileHizliTusEkle_ItemClick(object sender, TileItemEventArgs e)
        {
            if (ActiveTile == null)
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Önce departman ekleyiniz!" });
                return;
            }
            var result = UIHelper.QatHelper.AddPlu((PluDepartmentKeyDto)ActiveTile.Tag);
            if (result == DialogResult.OK)
                LoadPluButtons();
        }

        /// <summary>
        /// A new department is added and made active; it is the last tile after the reload.
        /// </summary>
        private void TileDepartmanEkle_ItemClick(object sender, TileItemEventArgs e)
        {
            var result = UIHelper.QatHelper.AddDepartment();

            if (result == DialogResult.OK)
            {
                LoadDepartmentButtons();
                ActiveTile = (TileBarItem)tileDepartman.Groups[0].Items.LastOrDefault();
            }
        }

        /// <summary>
        /// Checking a department tile opens its edit dialog, then the tiles are rebuilt. With no
        /// departments left there is no active tile. After a delete, the last tile becomes active.
        /// Otherwise the tile is unchecked and made active again. The "+" tile never stays checked.
        /// </summary>
        private void TileDepartman_ItemCheckedChanged(object sender, TileItemEventArgs e)
        {
            if (e.Item.Tag.ToString() == "Add")
                e.Item.Checked = false;
            else if (e.Item.Checked)
            {
                ActiveTile = (TileBarItem)e.Item;
                UIHelper.QatHelper.EditDepartment((PluDepartmentKeyDto)e.Item.Tag);
                LoadDepartmentButtons();

                if (UIHelper.QatHelper.DepartmentList.Count == 0)
                {
                    ActiveTile = null;
                }
                else
                {
                    if (UIHelper.QatHelper.FormResult == UIHelper.FormResult.Deleted)
                    {
                        if (UIHelper.QatHelper.DepartmentList.Count > 0)
                            ActiveTile = (TileBarItem)tileDepartman.Groups[0].Items.LastOrDefault();
                    }
                    else
                    {
                        e.Item.Checked = false;
                        if (ActiveTile != null)
                            ActiveTile = (TileBarItem)e.Item;
                    }

                    LoadPluButtons();
                }
            }
        }

        /// <summary>
        /// Checking a PLU tile opens its edit dialog, unchecks it and rebuilds the tiles for the
        /// active department.
        /// </summary>
        private void TileItem_CheckedChanged(object sender, TileItemEventArgs e)
        {
            if (e.Item.Tag.ToString() == "Add")
                e.Item.Checked = false;
            else if (e.Item.Checked)
            {
                UIHelper.QatHelper.EditPlu((PluKeyDto)e.Item.Tag);
                e.Item.Checked = false;
                LoadPluButtons();
            }
        }

        /// <summary>
        /// Plays the click sound only when the file exists; SoundPlayer.Play plays it without
        /// blocking.
        /// </summary>
        private void playSimpleSound()
        {
            var yol = IOHelper.GetAppPath() + "/Media/tileClickBeep.wav";
            if (!File.Exists(yol)) return;
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(yol);
            player.Play();
        }

        /// <summary>
        /// The focus goes back to the input line so scans keep landing there.
        /// </summary>
        private void TileHizliTus_Click(object sender, EventArgs e)
        {
            pnlStokBilgi.Focus();
        }

        private void TileDepartman_Click(object sender, EventArgs e)
        {
            pnlStokBilgi.Focus();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The limit is compared as a ratio: existing discount plus the proposed one, divided by
        /// the receipt total, against MaksIskontoOrani / 100. A total of 200 with 10 existing and
        /// 15 proposed gives 0.125. A zero total always passes. Row edit and delete also clear
        /// every discount when over the limit.
        /// </summary>
        private bool IndirimKontrol(decimal indirim = 0, IndirimKontrolTip indirimKontrolTip = IndirimKontrolTip.None) // 1 satır ekle, 2 satır düzeltme,3 satır silme
        {
            var retval = true;
            if (pnlGrid.FisToplami == 0)
                return true;
            if (((pnlGrid.ToplamIndirim + indirim) / pnlGrid.FisToplami) > (SettingsManager.AuthoritySettings.MaksIskontoOrani / 100))
            {
                switch (indirimKontrolTip)
                {
                    case IndirimKontrolTip.SatirEkle:
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Maksimum indirim tutarını aştınız!" });
                        break;
                    case IndirimKontrolTip.FiyatDegisiklik:
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Maksimum indirim tutarını aştınız!" });
                        break;
                    case IndirimKontrolTip.SatirDuzelt:
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Maksimum indirim tutarını aştınız! İndirimler sıfırlanacaktır." });
                        pnlGrid.IndirimSil();
                        break;
                    case IndirimKontrolTip.SatirSil:
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Maksimum indirim tutarını aştınız! İndirimler sıfırlanacaktır." });
                        pnlGrid.IndirimSil();
                        break;
                    default:
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Maksimum indirim tutarını aştınız!" });
                        break;
                }
                retval = false;
            }
            else
                retval = true;

            return retval;
        }

        #region Promosyon Methods
        /// <summary>
        /// Grid-triggered recalculation runs with odemeAlindi true and updates the promotion text.
        /// </summary>
        private void PnlGrid_PromosyonHesapla()
        {
            PromosyonHesapla(true);
        }
        #endregion

        #region Sync Methods

        /// <summary>
        /// The reset clears each type's last-sync date, so the next sync fetches all data for those
        /// types. The headers are joined with commas for the message.
        /// </summary>
        private void ResetSync(string[] syncTypeHeaders, params SyncTypes[] syncTypes)
        {
            var result = XtraMessageBox.Show("Senkronizasyon zamanı sıfırlandıktan sonraki ilk senkrozisyondaki tüm veriler güncellenecektir, devam etmek istiyor musunuz?", "Bilgi", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result != DialogResult.OK)
                return;
            foreach (var syncType in syncTypes)
            {
                SyncHelper.Instance.ResetLastDate(syncType);
            }
            XtraMessageBox.Show(string.Join(",", syncTypeHeaders) + " senkronizasyon zamanı sıfırlandı", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs before the form is built. The register is paired under a splash. Offline shows a
        /// 2-second notice; online runs a full sync (Start(true)) and fills the sync messages. If
        /// no exchange rates exist for today, a 5-second warning says rate 1 is used.
        /// </summary>
        private void RunStartupTasks(ref string cashDrawerMessage, ref string syncMessage, ref string toolTip)
        {
            if (!(yazarkasaService is DummyYazarkasaService))
            {
                SplashScreenManager.ShowFluentSplashScreen("Yazarkasa bağlantısı yapılıyor", null, null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, this, true, true, false);
                OkcEslestirme(ref cashDrawerMessage);
                SplashScreenManager.CloseForm(false);
            }

            if (LogonHelper.IsOffline)
            {
                SplashScreenManager.ShowFluentSplashScreen("Data servis bağlantısı olmadığından işlemler offline olarak devam edecektir.", null, null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, this, true, true, false);
                Thread.Sleep(2000);
                SplashScreenManager.CloseForm(false);
            }
            else
            {
                SplashScreenManager.ShowFluentSplashScreen("Veri aktarımları yapılıyor, bu işlem biraz sürebilir..", null, null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, this, true, true, true);
                syncServis.Start(true);
                syncMessage = "Veri güncellendi";
                toolTip = string.Format("Son Güncelleme:{0:HH:mm:ss}", DateTime.Now);
                SplashScreenManager.CloseForm(false);
            }
            var kurlar = dataServis.GetDovizKur(DateTime.Now.Date);
            if (kurlar.Count == 0)
            {
                SplashScreenManager.ShowFluentSplashScreen("ERP'den döviz kurları çekilmemiş, kur 1 olarak hesaplanacaktır.", null, null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, this, true, true, false);
                Thread.Sleep(5000);
                SplashScreenManager.CloseForm(false);
            }
        }

        #endregion

        /// <summary>
        /// Edit permission for the function pad; on refusal a message is shown and false is
        /// returned.
        /// </summary>
        private bool PnlFonksiyon_YetkiKontrol()
        {
            if (YetkiKontrol(Functions.ANA_LISTEYI_DUZENLE))
                return true;
            else
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Bu işlemi yapma yetkiniz bulunmuyor!" });
                return false;

            }
        }

        /// <summary>
        /// Same check for editing payment types on the payment pad.
        /// </summary>
        private bool PnlOdeme_YetkiKontrol()
        {
            if (YetkiKontrol(Functions.KASA_ODEME_TIPI_DUZENLE))
                return true;
            else
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Bu işlemi yapma yetkiniz bulunmuyor!" });
                return false;

            }
        }

        /// <summary>
        /// Runs only online with internet. The survey is looked up by this executable's file
        /// version and shown when no answer exists or the answer has Status 1. Any error is
        /// ignored.
        /// </summary>
        private void CheckSurvey()
        {
            if (!LogonHelper.IsOffline)
            {
                try
                {
                    if (!Utils.HasInternetConnection)
                        return;

                    var apiService = new HizliSatisApiService();
                    var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    var fileVersionInfo = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
                    var version = fileVersionInfo.FileVersion;
                    var survey = apiService.GetSurvey(version);
                    if (survey != null)
                    {
                        var answer = apiService.GetCustomerSurveyAnswer(new CustomerSurveyAnswerRequest
                        {
                            MachineId = LogonHelper.MachineId,
                            VersionNo = version
                        });
                        if (answer == null || (answer != null && answer.Status == 1))//Status 2-Tamamlandı,1-Kapatıldı
                        {
                            var frm = new frmAnket()
                            {
                                Survey = survey,
                                VersionNo = version
                            };
                            frm.ShowDialog();
                        }
                    }
                }
                catch (Exception)
                {
                    //ignored
                }
            }
        }

        /// <summary>
        /// The form object is created even with one monitor, so the grid can still set its Model.
        /// It is shown only on the secondary screen, at that screen's origin.
        /// </summary>
        private void ShowCustomerScreen()
        {
            frmCustomerScreen = new frmCustomerScreen();
            if (Screen.AllScreens.Length < 2) return;

            var newLocation = new Point(secondaryScreen.Bounds.Location.X, secondaryScreen.Bounds.Location.Y);
            frmCustomerScreen.Left = secondaryScreen.Bounds.Width;
            frmCustomerScreen.Top = secondaryScreen.Bounds.Height;
            frmCustomerScreen.Location = secondaryScreen.Bounds.Location;
            frmCustomerScreen.StartPosition = FormStartPosition.Manual;
            frmCustomerScreen.Location = newLocation;
            frmCustomerScreen.Show();
        }

        /// <summary>
        /// Same pattern as the customer screen, but maximized on the secondary screen's working
        /// area.
        /// </summary>
        private void ShowWaitingScreen()
        {
            frmMedia = new frmMediaPlayer();
            if (Screen.AllScreens.Length < 2) return;

            frmMedia.Show();
            frmMedia.Location = secondaryScreen.WorkingArea.Location;
            frmMedia.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Synchronous pairing at startup; the status text comes back through message, and the
        /// error text may be null when the register returned nothing.
        /// </summary>
        private void OkcEslestirme(ref string message)
        {
            if (yazarkasaEslemeIstegi) return;
            if (yazarkasaService.GetType() != typeof(DummyYazarkasaService))
            {
                yazarkasaEslemeIstegi = true;
                var result = yazarkasaService.Start();
                if (result != null && result.Success)
                {
                    message = "Yazarkasa bağlantısı kuruldu";
                    ActiveSession.YazarkasaEslestirildi = true;
                }
                else
                {
                    message = result?.ErrorMessage;
                }

                yazarkasaEslemeIstegi = false;
            }
            else
            {
                message = "Yazarkasa kullanılmıyor";
            }
        }

        /// <summary>
        /// Called from the sync timer. It skips while an attempt runs or once paired. The register
        /// call runs on a pool thread, and the continuation clears the flag after success or
        /// failure.
        /// </summary>
        private async void OkcEslestirmeAsync()
        {
            if (yazarkasaEslemeIstegi) return;
            if (ActiveSession.YazarkasaEslestirildi) return;
            if (yazarkasaService.GetType() != typeof(DummyYazarkasaService))
            {
                await Task.Run(() =>
                {
                    yazarkasaEslemeIstegi = true;
                    pnlStatusBar.SendOkcMessage("Yazarkasa bağlantısı kontrol ediliyor", DXSkinColors.ForeColors.Warning);
                    var result = yazarkasaService.Start();
                    if (result == null || !result.Success)
                    {
                        pnlStatusBar.SendOkcMessage(string.IsNullOrEmpty(result?.ErrorMessage) ? "Yazarkasa ile bağlantı kurulamadı!" : result.ErrorMessage, DXSkinColors.FillColors.Danger);
                    }
                    else
                    {
                        ActiveSession.YazarkasaEslestirildi = true;
                        pnlStatusBar.SendOkcMessage("Yazarkasa bağlantısı kuruldu", DXSkinColors.FillColors.Success);
                    }
                }).ContinueWith(task =>
                {
                    yazarkasaEslemeIstegi = false;
                });
            }
            else
            {
                pnlStatusBar.SendOkcMessage("Yazarkasa kullanılmıyor", DXSkinColors.FillColors.Primary);
            }
        }

        /// <summary>
        /// Central product entry. The input is "[miktar*]barkod": "3*ABC" gives quantity 3 and
        /// barcode "ABC", and a non-numeric prefix gives 1. Delete mode removes a line. Otherwise
        /// the product is looked up, and an unknown code is retried through ParseBarkod. The
        /// refresh at the end runs unless a path returned early.
        /// </summary>
        private void UrunBul(string input, decimal fiyat = -1, int referansId = 0, bool fiyatSorgu = true/*grid'den fiyat güncellerken modal açtırmak için false gönderilmeli */,
                             bool iade = false, decimal tutar = 0, bool paketUrun = false, decimal paketKdv = 0, decimal _miktar = 1, bool parkEvrak = false, LineItemDto line = null, int aktifSatir = -1)
        {
            if (string.IsNullOrEmpty(input)) return;
            // Return mode comes from the parameter or from the active document type.
            iade = iade || AktifBelgeTuru == EvrakTipleri.IADE;
            var barkod = input;
            var miktar = _miktar;
            var miktarText = false;
            var tutarText = false;

            if (input.IndexOf('*') > -1)
            {
                var index = input.IndexOf('*');
                miktar = input.Substring(0, index).IsNumeric() ? input.Substring(0, index).ToDecimal() : 1;
                barkod = input.Substring(index + 1);
                miktarText = true;
            }

            // An amount passed in turns into quantity once the price is known: 30 at a price of 12
            // gives 2.5.
            if (tutar > 0)
            {
                tutarText = true;
            }

            // Delete mode removes the matching quantity from the focused row's line, logs it as
            // Tip 0, checks the discount limit (clearing discounts when over), empties the grid
            // when the last line goes and recalculates promotions.
            if (AktifFonksiyon == Fonksiyonlar.SatirSil)
            {
                var line_no = pnlGrid.GetRow<LineItemDto>(pnlGrid.FocusedRowHandle).No;
                var silinenSatir = pnlGrid.SatirSil(barkod, miktar, line_no);
                pnlGrid.RefreshData(-1);
                AktifFonksiyon = Fonksiyonlar.SatirEkle;
                IndirimKontrol(0, IndirimKontrolTip.SatirSil);
                if (silinenSatir != null)
                    dataServis.IptalEkle(new[]
                                             {
                                                 new IptalHareket
                                                     {
                                                         Birim = silinenSatir.Birim,
                                                         Kullanici = AktifKasiyer != null ? AktifKasiyer.UzunAdi : "",
                                                         Miktar = silinenSatir.Miktar,
                                                         MusteriUnvani = (AktifMusteri != null
                                                                              ? string.Concat(AktifMusteri.Soyadi, " ",
                                                                                              AktifMusteri.Adi)
                                                                              : ""),
                                                         StokAdi = silinenSatir.StokAdi,
                                                         Barkodu = silinenSatir.Barkod,
                                                         Tarih = DateTime.Now,
                                                         Tip = 0
                                                     }
                                             });

                pnlStokBilgi.Clear();
                if (pnlGrid.Evrak.Lines.Count == 0)
                    pnlGrid.ClearAll();
                PromosyonHesapla();
            }
            else
            {

                // Lookup uses the customer Id (0 without one), the return flag, the price list and
                // the document currency.
                var stok = dataServis.GetUrun(barkod, AktifMusteri?.Id ?? 0, iade, fiyatListeNo, ExchangeType);
                if (stok != null)
                {
                    if (tutarText && stok.Fiyat != 0)
                    {
                        miktar = tutar / stok.Fiyat;
                    }
                    // Stopped and passive products are refused before any dialog opens.
                    if (stok.SatisiDursun)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Ürünün satışı durdurulmuş !" });
                        return;
                    }
                    if (stok.Pasif)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Ürün pasif durumda , satış yapamazsınız !" });
                        return;
                    }
                    // A weighed product without a typed quantity reads the scale. -1 means the
                    // scale is not stable and the product is refused. 0 keeps the current
                    // quantity. A positive weight becomes the quantity.
                    if (!miktarText && stok.TartilanUrun)
                    {
                        var agirlikVerisi = TeraziHelper.GetAgirlikVeri();

                        if (agirlikVerisi == -1)
                        {
                            frmMesajDialog.ShowError(new[] { "Uyarı", "Terazi sabitlenmemiş !" });
                            return;
                        }
                        if (agirlikVerisi > 0)
                            miktar = agirlikVerisi;
                    }

                    var stokSeriNo = "";

                    // For serial-tracked products, the quantity is the number of chosen serials,
                    // joined with ';': two serials give 2 and "S1;S2". Cancelling adds nothing.
                    if (stok.DetayTakipSekli == DetayTakipSekilleri.SeriNo)
                    {
                        var frm = new frmSeriNoGiris
                        {
                            SeriNolar = dataServis.GetStokSeriNoList(stok.StokKodu)
                        };
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            miktar = frm.Result.Count;
                            stokSeriNo = String.Join(";", frm.Result);
                        }
                        else return;
                    }

                    // Lot-tracked products without a parti code need a lot choice; cancelling adds
                    // nothing.
                    if ((stok.DetayTakipSekli == DetayTakipSekilleri.Lot || stok.DetayTakipSekli==DetayTakipSekilleri.LotYZ) && string.IsNullOrEmpty(stok.PartiKodu))
                    {
                        var frm = new frmPartiLotGiris(stok.StokKodu);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            stok.PartiKodu = frm.PartiLot.PartiKodu;
                            stok.LotNo = frm.PartiLot.LotNo;
                        }
                        else
                        {
                            frmMesajDialog.ShowError(new[]
                                                         { "Uyarı", "Parti lot seçimi zorunlu olduğundan ürün eklenmedi" });
                            return;
                        }
                    }

                    // Price is asked only for register-priced products when automatic price is off
                    // and fiyatSorgu is true; parked lines are asked only when
                    // BekleyenEvrakKasaFiyatSorguYapilsin is set. The form's KasadaFiyatBelirlenir
                    // is false when a discount matrix exists for this product and customer.
                    // Cancelling drops the product.
                    if (stok.KasadaFiyatBelirlenir && !SettingsManager.AppSettings.KasadaFiyatOtomatikGelsin && fiyatSorgu/*grid update ten geliyor ise*/ && (!parkEvrak || (parkEvrak && SettingsManager.AppSettings.BekleyenEvrakKasaFiyatSorguYapilsin)))
                    {
                        var frmInput = new frmInput(HizliSatis.Controls.frmInput.FormTipi.Fiyat);

                        frmInput.lblCaption.Text = "FİYAT GİRİŞİ";
                        frmInput.IndirimKontrol += () => true;
                        IskontoTanimDto iskontoTanimi = null;
                        if (!string.IsNullOrEmpty(stok.IskontoKodu))
                        {
                            iskontoTanimi = dataServis.GetIskontoMatris(stok.IskontoKodu,
                                AktifMusteri != null ? AktifMusteri.IskontoKodu : "", AktifMusteri?.OdemePlanNo ?? 0);
                        }

                        frmInput.KasadaFiyatBelirlenir = iskontoTanimi == null;

                        frmInput.ResultFiyat = fiyat > -1 ? fiyat : stok.Fiyat;
                        frmInput.ResultValue = miktar;
                        if (frmInput.ShowDialog() == DialogResult.OK)
                        {
                            stok.Fiyat = frmInput.ResultFiyat;
                            miktar = frmInput.ResultValue;
                            if (frmInput.FiyatDegisti &&
                                SettingsManager.AuthoritySettings.FiyatDegisikligiYapabilir == AuthorityTypes.Evet)
                            {
                                if (frmMesajDialog.ShowConfirmDialog(new[] { "Onay", "Fiyat ERP'de güncellensin mi?" }) == DialogResult.Yes)
                                {
                                    apiService.FiyatGuncelle(stok.StokKodu, stok.BirimNo,
                                        frmInput.ResultFiyat, stok.UrunFiyat.DepoNo);
                                    syncServis.ImportFiyat();
                                }
                            }
                        }
                        else
                        {
                            frmMesajDialog.ShowInfo(new[] { "Bilgi", "Ürün iptal edilecektir..." });
                            return;
                        }
                    }

                    if (AktifFonksiyon == Fonksiyonlar.SatirEkle)
                    {
                        // Parked lines are added as saved, keeping their fields, after the checks
                        // and dialogs above. The early return skips the price-list reset and the
                        // final refresh.
                        if (parkEvrak)
                        {
                            aktifSatir = pnlGrid.AddRow(line);
                            pnlGrid.RefreshData(aktifSatir);
                            return;
                        }

                        // In controlled return mode no new product can be added; those lines are
                        // added before the switch to IADE.
                        if (AktifBelgeTuru == EvrakTipleri.IADE &&
                            SettingsManager.AppSettings.IadeIslemTipi == IadeIslemTipleri.Kontrollü)
                        {
                            frmMesajDialog.ShowError(new[] { "Uyarı", "Kontrollü iade işleminde ürün eklenemez !" });
                            return;
                        }

                        // A zero price is refused unless an explicit price was passed; -1 means
                        // none was passed, so a passed 0 is accepted.
                        if (stok.Fiyat > 0 || fiyat > -1)
                        {
                            IskontoTanimDto iskontoTanimi = null;
                            // Package products skip the discount matrix and use the given VAT
                            // rate.
                            if (!string.IsNullOrEmpty(stok.IskontoKodu) && !paketUrun)
                            {
                                iskontoTanimi = dataServis.GetIskontoMatris(stok.IskontoKodu,
                                    AktifMusteri != null ? AktifMusteri.IskontoKodu : "", AktifMusteri?.OdemePlanNo ?? 0);
                            }

                            aktifSatir = pnlGrid.AddRow(new LineItemDto
                            {
                                Barkod = stok.Barkod,
                                Birim = stok.Birim,
                                Fiyat = (fiyat > -1 ? fiyat : stok.Fiyat),
                                Miktar = miktar,
                                StokAdi = stok.StokAdi,
                                KdvOrani = paketUrun ? paketKdv : stok.Kdv,
                                StokId = stok.Id,
                                IskontoYapilamaz = stok.IskontoYapilamaz,
                                SeriNolar = stokSeriNo,
                                BirimKatsayi = stok.BirimKatsayi,
                                ReferansId = referansId,
                                KasadaFiyatBelirlenir = stok.KasadaFiyatBelirlenir,
                                MatrisIskonto = iskontoTanimi,
                                IskontoKodu = stok.IskontoKodu,
                                BirimNo = stok.BirimNo,
                                StokKodu = stok.StokKodu,
                                PaketUrun = paketUrun,
                                GekapKodu = stok.GekapKodu,
                                GekapKonusu = stok.GekapKonusu,
                                DovizCinsi = stok.UrunFiyat.DovizCinsi,
                                DovizAdi = ExchangeHelper.GetExchangeName(stok.UrunFiyat.DovizCinsi),
                                DovizFiyati = stok.DovizFiyati,
                                DovizKur = stok.DovizKuru,
                                PartiKodu = stok.PartiKodu,
                                LotNo = stok.LotNo,
                                KdvDep = stok.KdvDep,
                                Tarih = DateTime.Today,
                                DepoNo = stok.UrunFiyat.DepoNo,
                                FiyatListeNo = fiyatListeNo == -1 ? SettingsManager.AppSettings.FiyatListeNo : fiyatListeNo
                            });
                            // Promotions are recalculated only for normal sale lines. The display
                            // shows the price, and the recovery snapshot is rewritten.
                            if (!paketUrun && !iade) PromosyonHesapla();
                            lcdHelper.Write(fiyat > -1 ? fiyat : stok.Fiyat);
                            SonEvrakYaz();
                        }
                        else
                            frmMesajDialog.ShowError(new[] { "Uyarı", "Satış fiyatı sıfır !" });
                    }
                    // The click sound plays for every found product that reaches this point.
                    playSimpleSound();

                }
                else
                {
                    // An unknown code may be a barcode that carries content; a match is retried as
                    // "miktar*code" with its price or amount. A failed retry repeats the parse on
                    // the shorter code.
                    var barkodData = ParseBarkod(barkod); //barkodu miktara göre parse ediyor
                    if (barkodData != null)
                    {
                        UrunBul((barkodData.Miktar > 0 ? barkodData.Miktar.ToString() + "*" : "") + barkodData.Barkod, barkodData.Fiyat > 0 ? barkodData.Fiyat : -1m, tutar: barkodData.Tutar);
                    }
                    else
                    {
                        pnlStokBilgi.Clear();
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Ürün Bulunamadı !" });
                    }
                }
            }
            // The chosen price list lasts for one product unless it is pinned.
            if (!fiyatListeNoSabitle) fiyatListeNo = -1;
            pnlStokBilgi.ClearInput();
            pnlGrid.RefreshData(aktifSatir);
        }

        private void PromosyonHesapla(bool odemeAlindi = false, bool metinDegissin = true)
        {
            LineItemDto bosSatir = new LineItemDto();
            if (AktifBelgeTuru == EvrakTipleri.IADE && !bosSatir.KasadaFiyatBelirlenir) return;

            if (SettingsManager.AppSettings.PromosyonVar)
            {
                decimal promosyonFark = 0;
                // Package lines are excluded. Promotions are cleared, recomputed by the service
                // for the customer and current payments, and line totals are recalculated.
                var satirListesi = pnlGrid.Evrak.Lines.Where(s => !s.PaketUrun).ToList(); //paket ürünler promosyon almıyor
                pnlGrid.ClearPromotions();
                promotionService.Hesapla(satirListesi, _aktifMusteri != null ? _aktifMusteri.Kodu : "", pnlGrid.Evrak.Payments, odemeAlindi, ref promosyonFark);
                pnlGrid.CalcLines();
                // The banner covers payment-type promotions. For each promotion code the first
                // entry is used. The promotion is skipped when any current payment has a different
                // type than required: a cash-only promotion with a card payment is skipped.
                if (metinDegissin)
                {
                    var odemeTipliSatirlar = pnlGrid.Lines.SelectMany(s => s.Promosyonlar, (t, r) => new { t.Fiyat, t.Promosyonlar, r.OdemeTipineBagliPromosyon, r.Promosyon, r.UygulananAdet })
                        .Where(s => s.OdemeTipineBagliPromosyon).ToList();

                    var toolTip = "";
                    var odemeTipliFark = 0m;

                    var promosyonlar = odemeTipliSatirlar.Select(s => s.Promosyon.Kodu).Distinct().ToList();

                    foreach (var odemeTipliPromosyonKodu in promosyonlar)
                    {
                        var promosyon = odemeTipliSatirlar.FirstOrDefault(s => s.Promosyon.Kodu == odemeTipliPromosyonKodu);
                        if (promosyon != null)
                        {
                            var ayarlanan = promosyon.Promosyon;
                            var icerik = "<image=idea> Ödemenizi ";
                            var odemeSekli = false;

                            if (ayarlanan.OdemeTipiNakit)
                            {
                                if (pnlGrid.PaymentList.Any(s => s.OdemeTipi != PaymentTypes.NAKIT))
                                {
                                    icerik = "";
                                    continue;
                                }
                                else
                                {
                                    icerik += "<b>Nakit olarak </b>";
                                    odemeSekli = true;
                                }
                            }

                            if (ayarlanan.OdemeTipiKrediKarti)
                            {
                                if (pnlGrid.PaymentList.Any(s => s.OdemeTipi != PaymentTypes.BANKA_KREDI_KARTI))
                                {
                                    icerik = "";
                                    continue;
                                }
                                else
                                {
                                    if (odemeSekli)
                                    {
                                        icerik += " ya da ";
                                    }
                                    icerik += "<b>Kredi Kartınızla</b> ";
                                }
                            }

                            if (ayarlanan.OdemeTipiYemekFisi)
                            {
                                if (pnlGrid.PaymentList.Any(s => s.OdemeTipi != PaymentTypes.YEMEK_KARTI))
                                {
                                    icerik = "";
                                    continue;
                                }
                                else
                                {
                                    if (odemeSekli)
                                    {
                                        icerik += " ya da ";
                                    }
                                    icerik += " <b>Yemek Çekinizle</b> ";
                                }
                            }

                            // Value estimate. TUTAR is a percentage of the receipt total or a
                            // fixed amount. Other types depend on the applied count: a 10 percent
                            // unit-price promotion with count 3 and price 20 gives 6.
                            var islemTutari = 0m;
                            if (ayarlanan.PromosyonTipi == PromosyonTipleri.TUTAR)
                                islemTutari = (ayarlanan.AltPromosyonTipi == AltPromosyonTipleri.TUTAR_UZERINDEN_YUZDE ? pnlGrid.FisToplami * (ayarlanan.Deger / 100) : ayarlanan.Deger);
                            else
                            {
                                var adet = promosyon.UygulananAdet;
                                switch (ayarlanan.AltPromosyonTipi)
                                {
                                    case AltPromosyonTipleri.BIRIM_FIYAT:
                                        islemTutari = adet * ayarlanan.Deger;
                                        break;
                                    case AltPromosyonTipleri.BIRIM_FIYAT_UZERINDEN_YUZDE:
                                        islemTutari = adet * promosyon.Fiyat * (ayarlanan.Deger / 100);
                                        break;
                                    case AltPromosyonTipleri.AYNI_UCRETLI_ADET_BASINA:
                                        islemTutari = adet * promosyon.Fiyat;
                                        break;
                                    case AltPromosyonTipleri.SONRAKI_ALISVERIS:
                                        break;
                                    default:
                                        break;
                                }

                            }

                            odemeTipliFark += islemTutari; // goster
                            // DevExpress HTML-like markup tags format the banner text.
                            icerik += $" yapın,<color=255, 0, 0> \"{ayarlanan.Aciklama}{string.Format("\" </color>promosyonundan yararlanın. Kazancınız : {0:n2} ₺", islemTutari)}";
                            toolTip += icerik + Environment.NewLine;
                        }
                    }

                    // Suggestions are shown as separate alert windows.
                    if (SettingsManager.AppSettings.PromosyonOner)
                    {
                        var oneriler = promotionService.PromosyonOner(pnlGrid.Evrak.Lines.Where(s => !s.PaketUrun).ToList(), _aktifMusteri != null ? _aktifMusteri.Kodu : "", pnlGrid.Evrak.Payments, odemeAlindi);
                        if (oneriler != null && oneriler.Any())
                        {
                            foreach (var oneri in oneriler)
                            {
                                var img = Properties.Resources.suggestion_32x32;
                                alertControl1.Show(this, "<b>Promosyon Öneri</b>", (oneri.Oneri), oneri.OdemeSarti, img, oneri.GrupKodu);
                            }
                        }
                    }

                    // The summary shows the total gain and the net amount: receipt total minus
                    // discounts minus gain. The banner is cleared when no payment-type promotion
                    // applies.
                    toolTip += string.Format("<image=paid>Toplam Kazanç : <size=13> <b>{0:n2} ₺ </b></size>, Net Ödenmesi Gereken :<size=13> <b> {1} ₺</b></size>", odemeTipliFark, (pnlGrid.FisToplami - pnlGrid.ToplamIndirim - odemeTipliFark));
                    if (promosyonlar.Count == 0)
                    {
                        pnlGrid.SetPromotionText("");
                    }
                    else
                    {
                        pnlGrid.SetPromotionText(toolTip);
                    }
                }
            }
        }
        /// <summary>
        /// Sums every payment-type promotion entry, not one per code. TUTAR uses the entry's
        /// IndirimTutari. Other types use the count formula only when both the count and
        /// IndirimTutari are positive: same-price-per-unit with count 2 and price 15 gives 30.
        /// </summary>
        private decimal OdemeTipliPromosyonDegeri()
        {
            var odemeTipliSatirlar = pnlGrid.Lines.SelectMany(s => s.Promosyonlar, (t, r) => new { t.Fiyat, t.Promosyonlar, r.OdemeTipineBagliPromosyon, r.Promosyon, r.UygulananAdet, r.IndirimTutari })
                        .Where(s => s.OdemeTipineBagliPromosyon).ToList();
            var odemeTipliFark = 0m;

            if (odemeTipliSatirlar.Any())
            {
                foreach (var promosyon in odemeTipliSatirlar)
                {
                    if (promosyon != null)
                    {
                        var ayarlanan = promosyon.Promosyon;
                        var islemTutari = 0m;
                        if (ayarlanan.PromosyonTipi == PromosyonTipleri.TUTAR)
                            islemTutari = promosyon.IndirimTutari; // the line's share of the promotion's amount or percentage
                        else
                        {
                            var adet = promosyon.UygulananAdet;
                            //Sonraki alışverişe özel promosyonlar kullanıldığında promosyonun uygulanan tutarı kadar ödeme tipi iskontosu düzeltilmeli
                            if (adet > 0 && promosyon.IndirimTutari > 0)
                            {
                                switch (ayarlanan.AltPromosyonTipi)
                                {
                                    case AltPromosyonTipleri.BIRIM_FIYAT:
                                        islemTutari = adet * ayarlanan.Deger;
                                        break;
                                    case AltPromosyonTipleri.BIRIM_FIYAT_UZERINDEN_YUZDE:
                                        islemTutari = adet * promosyon.Fiyat * (ayarlanan.Deger / 100);
                                        break;
                                    case AltPromosyonTipleri.AYNI_UCRETLI_ADET_BASINA:
                                        islemTutari = adet * promosyon.Fiyat;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        odemeTipliFark += islemTutari;
                    }
                }
                return odemeTipliFark;
            }
            else
                return 0;
        }
        #endregion

        /// <summary>
        /// The role is looked up by the active user. Without a role, service-authorized users pass
        /// and others are refused with a message. Evet passes and Hayir refuses. Any other value
        /// asks for a password that must match one of the service-authorized cashiers. Functions
        /// without a case keep Evet.
        /// </summary>
        private bool YetkiKontrol(Functions islem)
        {
            var retVal = true;
            var izinVerilen = AuthorityTypes.Evet;
            // The cashier list is loaded on every call and used only for the password prompt.
            var kasiyerler = dataServis.GetKasiyerList();

            var authority = SettingsManager.UserRoles.FirstOrDefault(s => s.UserId == SettingsManager.ActiveUserId)?.Role.Authority;

            if (authority == null && !LogonHelper.User.SrvYetkilisi)
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Yetki/Rol tanımı yapılmamış lütfen yetkileri kontrol ediniz!" });
                return false;
            }
            else if (authority == null && LogonHelper.User.SrvYetkilisi)
            {
                return true;
            }
            
            switch (islem)
            {
                case Functions.SATIR_SIL:
                    izinVerilen = authority.SatirSilebilir;
                    break;
                case Functions.IPTAL:
                    izinVerilen = authority.BelgeIptalEdebilir;
                    break;
                case Functions.SATIR_DUZELT:
                    // Line editing is allowed only when the role has a positive maximum discount
                    // rate.
                    izinVerilen = authority.MaksIskontoOrani > 0 ? authority.IndirimYapabilir : AuthorityTypes.Hayir;
                    break;
                case Functions.URUN_BUL:
                    izinVerilen = authority.StokAramaYapabilir;
                    break;
                case Functions.RAPORLAR:
                    izinVerilen = authority.RaporGorebilir;
                    break;
                case Functions.KASA_HAREKET_EKLE:
                case Functions.KASA_HAREKETLERI_RAPORU:
                    izinVerilen = authority.KasaGirisCikisYapabilir;
                    break;
                case Functions.KAPAT_DUZELT:
                    izinVerilen = authority.IndirimSilebilir;
                    break;
                case Functions.KASA_ODEME:
                    izinVerilen = authority.KasaOdemeYapabilir;
                    break;
                case Functions.KASA_TAHSILAT:
                    izinVerilen = authority.KasaTahsilatYapabilir;
                    break;
                case Functions.YAZARKASA_PB_ISLEM_IPTAL:
                    izinVerilen = authority.YazarkasaIslemIptalEdebilir;
                    break;
                case Functions.KASA_ODEME_TIPI_DUZENLE:
                    izinVerilen = authority.OdemeTipiTanimlayabilir;
                    break;
                case Functions.ANA_LISTEYI_DUZENLE:
                    izinVerilen = authority.FonksiyonListesiDuzenleyebilir;
                    break;
                case Functions.HIZLI_TUS_DUZENLE:
                    izinVerilen = authority.PluDuzenleyebilir;
                    break;
                case Functions.EKRAN_DUZENI_DEGISTIR:
                    izinVerilen = authority.DizaynDegistirebilir;
                    break;
                case Functions.SENK_ZAMAN_SIFIRLAMA:
                    izinVerilen = authority.SenkronSifirlayabilir;
                    break;
                case Functions.IADE_YAP:
                    izinVerilen = authority.IadeYapabilir;
                    break;
                case Functions.KASA_TABLETIM_OZELLIKLERI:
                    izinVerilen = authority.YeniUrunTanimiYapabilir;
                    break;
                case Functions.EVRAK_BEKLEMEYE_AL:
                    izinVerilen = authority.EvrakBeklemeyeAlabilir;
                    break;
                case Functions.ANA_MENU:
                    // The main menu is open to service-authorized cashiers; every other cashier is
                    // asked for a password.
                    if (AktifKasiyer.SrvYetkilisi)
                    {
                        izinVerilen = AuthorityTypes.Evet;
                        break;
                    }
                    izinVerilen = AuthorityTypes.Her_Zaman_Sor;
                    break;
            }

            if (izinVerilen == AuthorityTypes.Evet)
                retVal = true;
            else if (izinVerilen == AuthorityTypes.Hayir) //yetkisiz
            {
                retVal = false;
            }
            else
            {
                var frmInput = new frmInput(HizliSatis.Controls.frmInput.FormTipi.Sifre);
                frmInput.lblCaption.Text = "ŞİFRE GİRİŞİ";

                frmInput.CheckValues = kasiyerler.Where(x => x.SrvYetkilisi).Select(x => x.Sifre).ToList();

                if (frmInput.ShowDialog() != DialogResult.OK)
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        #region EvrakListe
        /// <summary>
        /// The design is chosen by document type; both cash-box types share one design, and an
        /// unknown type gives an empty name. Cash-box documents come from GetKasaEvrak, others from
        /// GetDocument. The report's own printer, else the default printer, gets EvrakBaskiSayisi
        /// copies (at least 1); with neither, the print dialog opens once.
        /// </summary>
        private void EvrakYazdir(int evrakId, string evrakTip)
        {
            SplashScreenManager.ShowFluentSplashScreen("Fiş yazdırılıyor", "Lütfen bekleyiniz...", null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, null, false, false, false);
            var dizaynAdi = "";
            switch (evrakTip)
            {
                case "Fiş":
                    dizaynAdi = SettingsManager.AppSettings.SatisEvrakDizaynAdi;
                    break;
                case "Fatura":
                    dizaynAdi = SettingsManager.AppSettings.FaturaEvrakDizaynAdi;
                    break;
                case "İade":
                    dizaynAdi = SettingsManager.AppSettings.IadeEvrakDizaynAdi;
                    break;
                case "Kasa Tahsilat":
                    dizaynAdi = SettingsManager.AppSettings.KasaEvrakDizaynAdi;
                    break;
                case "Kasa Tediye":
                    dizaynAdi = SettingsManager.AppSettings.KasaEvrakDizaynAdi;
                    break;
            }

            var tasarimYolu = IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", dizaynAdi + ".frm");

            if (File.Exists(tasarimYolu))
            {
                BindingSource document = (evrakTip.StartsWith("Kasa") ? DocumentPrint.GetKasaEvrak(evrakId) : DocumentPrint.GetDocument(evrakId));
                if (document != null)
                {
                    var report = new XtraReport();
                    report.LoadLayout(tasarimYolu);
                    report.DataSource = document;
                    report.ShowPrintMarginsWarning = false;
                    report.PrintingSystem.ShowMarginsWarning = false;
                    report.ShowPrintStatusDialog = false;
                    //<YazdirmaArayuzu>
                    try
                    {
                        var evrakYazici = string.IsNullOrEmpty(report.PrinterName) ? SettingsManager.AppSettings.VarsayilanYazici : report.PrinterName;
                        if (!string.IsNullOrEmpty(evrakYazici))
                        {
                            int baskiAdet = SettingsManager.AppSettings.EvrakBaskiSayisi > 0 ? SettingsManager.AppSettings.EvrakBaskiSayisi : 1;
                            for (int i = 0; i < baskiAdet; i++)
                            {
                                report.Print(evrakYazici);
                            }
                        }
                        else
                            report.PrintDialog();
                    }
                    catch (Exception exc)
                    {
                        SplashScreenManager.CloseForm(false);
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılamadı !", exc.Message });
                    }
                }
                else
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılacak evrak okunamadı !" });
                    SplashScreenManager.CloseForm(false);

                }
                //</YazdirmaArayuzu>
            }
            else
            {
                SplashScreenManager.CloseForm(false);
                frmMesajDialog.ShowError(new[] { "Uyarı", "Evrak tasarımı bulunamadı !" });
            }
            // The splash is closed on every path, including the ones that already closed it before
            // a message.
            SplashScreenManager.CloseForm(false);
        }


        /// <summary>
        /// Same flow as EvrakYazdir with the exchange-receipt design. The copy count comes from the
        /// caller, and EvrakKayit makes it at least 1.
        /// </summary>
        private void DegisimFisiYazdir(int evrakId, int baskiSayisi)
        {
            SplashScreenManager.ShowFluentSplashScreen("Fiş yazdırılıyor", "Lütfen bekleyiniz...", null, null, 50, default(Color), FluentLoadingIndicatorType.Default, null, null, null, false, false, false);

            var dizaynAdi = SettingsManager.AppSettings.DegisimFisiDizaynAdi;

            var tasarimYolu = IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", dizaynAdi + ".frm");

            if (File.Exists(tasarimYolu))
            {
                var document = DocumentPrint.GetDegisimFisi(evrakId);
                if (document != null)
                {
                    var report = new XtraReport();
                    report.LoadLayout(tasarimYolu);
                    report.DataSource = document;
                    report.ShowPrintMarginsWarning = false;
                    report.PrintingSystem.ShowMarginsWarning = false;
                    report.ShowPrintStatusDialog = false;
                    //<YazdirmaArayuzu>
                    try
                    {
                        var evrakYazici = string.IsNullOrEmpty(report.PrinterName) ? SettingsManager.AppSettings.VarsayilanYazici : report.PrinterName;
                        if (!string.IsNullOrEmpty(evrakYazici))
                        {
                            for (int i = 0; i < baskiSayisi; i++)
                            {
                                report.Print(evrakYazici);
                            }
                        }
                        else
                            report.PrintDialog();
                    }
                    catch (Exception exc)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılamadı !", exc.Message });
                    }
                }
                else
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılacak evrak okunamadı !" });
                }
                //</YazdirmaArayuzu>
            }
            else
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Evrak tasarımı bulunamadı !" });
            }
            SplashScreenManager.CloseForm(false);
        }
        #endregion

        #region barkod
        /// <summary>
        /// The first parameter whose Flag is a prefix of the input decides; a shorter input returns
        /// null. The content is its digits divided by Bolen and multiplied by Carpan, with 0
        /// treated as 1. Code length 7, content length 5, content "01500", Bolen 1000 and MIKTAR
        /// give quantity 1.5. Only the field chosen by Icerik is set.
        /// </summary>
        private BarkodParseDto ParseBarkod(string input)
        {
            BarkodParseDto retVal = null;
            var parametreler = dataServis.GetBarkodParametreleri();
            foreach (var p in parametreler)
            {
                if (input.StartsWith(p.Flag.ToString()))
                {
                    if (input.Length >= p.KodUzunluk + p.IcerikUzunluk)
                    {
                        retVal = new BarkodParseDto
                        {
                            Barkod = input.Substring(0, p.KodUzunluk)
                        };
                        var icerik = Convert.ToDecimal(input.Substring(p.KodUzunluk, p.IcerikUzunluk)) / (p.Bolen > 0 ? p.Bolen : 1) * (p.Carpan > 0 ? p.Carpan : 1);
                        retVal.Miktar = p.Icerik == BarkodIcerik.MIKTAR ? icerik : 0;
                        retVal.Fiyat = p.Icerik == BarkodIcerik.FIYAT ? icerik : 0;
                        retVal.Tutar = p.Icerik == BarkodIcerik.TUTAR ? icerik : 0;
                    }
                    break;
                }
            }
            return retVal;
        }
        #endregion
        /// <summary>
        /// Saves the grid document as PARK followed by a yyyyMMddHHmmss stamp. A previously loaded
        /// parked file is deleted, so re-parking replaces it. The optional printed slip carries the
        /// same PARK code as its barcode, so entering it on the input line reloads the document.
        /// </summary>
        private void Parket()
        {
            var now = DateTime.Now;
            var evrak = pnlGrid.Evrak;
            evrak.BelgeNo = "";
            evrak.EvrakTipi = AktifBelgeTuru;
            evrak.KullaniciId = AktifKasiyer.No;
            evrak.Musteri = AktifMusteri;
            evrak.SaticiId = AktifSaticiId;
            evrak.Tarih = now;
            if (!string.IsNullOrEmpty(ParkFileName))
            {
                DocSuspensionHelper.Instance.ParkSil(ParkFileName);
                ParkFileName = "";
            }
            DocSuspensionHelper.Instance.Save(evrak, ("PARK" + now.ToString("yyyyMMddHHmmss") + ".json"));

            var askiFis = new AskiBilgiFisiDto
            {
                Barkodu = "PARK" + now.ToString("yyyyMMddHHmmss"),
                Musteri = AktifMusteri?.Soyadi + " " + AktifMusteri?.Adi,
                Saat = now.ToString("HH:mm"),
                Tarih = now.ToString("dd.MM.yyyy"),
                EvrakToplami = (evrak.Lines.Sum(x => x.KdvDahilNetToplam)).ToString("#,##0.00")
            };

            foreach (var item in evrak.Lines)
            {
                askiFis.Detaylar.Add(new AskiDetayDto
                {
                    Barkod = item.Barkod,
                    Birim = item.Birim,
                    Fiyat = item.Fiyat,
                    Indirim = item.IndirimToplam,
                    Miktar = item.Miktar,
                    StokAdi = item.StokAdi,
                    Tutar = item.Tutar
                });
            }
            var bs = new BindingSource(askiFis, "");
            if (SettingsManager.AppSettings.BeklemeyeAlınanEvrakYazdırılsın)
            {
                var printLayoutName = SettingsManager.AppSettings.BekleyenEvrakDizaynAdi;
                var template = IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", printLayoutName + ".prk");
                var report = new rpAskiFis();
                // Without the template file, the report keeps its built-in layout.
                if (File.Exists(template))
                {
                    report.LoadLayout(template);
                }
                report.DataSource = bs;
                if (bs != null)
                {
                    try
                    {
                        var yazici = SettingsManager.AppSettings.VarsayilanYazici;
                        if (!string.IsNullOrEmpty(yazici))
                            report.Print(yazici);
                        else
                            report.PrintDialog();
                    }
                    catch (Exception exc)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılamadı !", exc.Message });
                    }
                }
                else
                {
                    frmMesajDialog.ShowError(new[] { "Uyarı", "Yazdırılacak evrak okunamadı !" });
                    SplashScreenManager.CloseForm(false);

                }
            }
        }

        /// <summary>
        /// Recovery snapshot: the document is stamped with the current state and evrak.json is
        /// replaced. SonEvrakYukle reads it back at the next start.
        /// </summary>
        private void SonEvrakYaz()
        {
            var now = DateTime.Now;
            var evrak = pnlGrid.Evrak;
            evrak.BelgeNo = "";
            evrak.EvrakTipi = AktifBelgeTuru;
            evrak.KullaniciId = AktifKasiyer.No;
            evrak.Musteri = AktifMusteri;
            evrak.SaticiId = AktifSaticiId;
            evrak.Tarih = now;
            LastDocumentHelper.Instance.ParkSil("evrak.json");
            LastDocumentHelper.Instance.Save(evrak, ("evrak.json"));

        }
        /// <summary>
        /// Resets per-document state. The salesperson is kept when PlasiyerSabitle is on. The
        /// default customer is set again, which may ask for a currency. The recovery snapshot and
        /// any loaded parked file are removed.
        /// </summary>
        private void YeniEvrak()
        {
            lcdHelper.Clear();
            if (SettingsManager.AppSettings.EvrakTip == EvrakTip.FİŞ)
            {
                AktifBelgeTuru = EvrakTipleri.FİŞ;
                pnlStokBilgi.SetBelgeText("Fiş");
            }
            else if (SettingsManager.AppSettings.EvrakTip == EvrakTip.FATURA)
            {
                AktifBelgeTuru = EvrakTipleri.FATURA;
                pnlStokBilgi.SetBelgeText("Fatura");
            }

            AktifFonksiyon = Fonksiyonlar.SatirEkle;
            EArsivMusteri = null;
            if (SettingsManager.AppSettings.PlasiyerSabitle == false)
            {
                AktifSaticiId = 0;
                pnlStatusBar.Satici = "";
            }

            pnlGrid.ClearAll();
            pnlStokBilgi.Clear();
            pnlStokBilgi.ClearInput();
            pnlStatusBar.Kasiyer = AktifKasiyer;
            pnlStatusBar.CariBakiye = null;
            fiyatListeNo = -1;

            AktifMusteri = dataServis.GetMusteri(SettingsManager.AppSettings.PesinCariKodu);
            pnlStatusBar.SetSiraNo();
            LastDocumentHelper.Instance.ParkSil("evrak.json");
            if (!string.IsNullOrEmpty(ParkFileName))
            {
                DocSuspensionHelper.Instance.ParkSil(ParkFileName);
                ParkFileName = "";
            }

            if (yazarkasaService is IProfiloService profiloService)
            {
                profiloService.Prepare();
            }

            pnlGrid.SetPromotionText("");
            YazarkasaFisGonderildi = false;
        }

        /// <summary>
        /// Saved lines are replayed through UrunBul with their saved prices and no price prompt, so
        /// current product data and promotions apply. The customer and the type are set before the
        /// lines.
        /// </summary>
        private void SonEvrakYukle()
        {
            if (LastDocumentHelper.Instance.Exists("evrak.json"))
            {
                var result = frmMesajDialog.ShowConfirmDialog(new[] { "Onay", "Fişiniz yarım kaldı, devam etmek ister misiniz ?" });
                if (result == DialogResult.Yes)
                {
                    var evrak = LastDocumentHelper.Instance.Get<EvrakDto>("evrak.json");
                    AktifMusteri = evrak.Musteri;
                    BelgeTuruAyarla(evrak.EvrakTipi);
                    foreach (var item in evrak.Lines)
                    {
                        UrunBul((item.Miktar + "*" + item.Barkod), item.Fiyat, fiyatSorgu: false);
                    }
                    pnlGrid.RefreshData();

                }
            }
        }

        /// <summary>Sets the active document type and shows it on the input line.</summary>
        private void BelgeTuruAyarla(EvrakTipleri tur)
        {
            AktifBelgeTuru = tur;
            pnlStokBilgi.SetBelgeText(tur == EvrakTipleri.FİŞ ? "Fiş" : tur == EvrakTipleri.FATURA ? "Fatura" : "İade");
        }

        /// <summary>
        /// Lines are added as saved through parkEvrak, and the customer is set after them.
        /// ParkFileName is remembered so the parked file is deleted once the document is finished
        /// or parked again.
        /// </summary>
        private void ParkEvrakYukle(string barkod)
        {
            var dosyaAdi = barkod + ".json";
            if (DocSuspensionHelper.Instance.Exists(dosyaAdi))
            {
                var evrak = DocSuspensionHelper.Instance.Get<EvrakDto>(dosyaAdi);
                ParkFileName = dosyaAdi;
                BelgeTuruAyarla(evrak.EvrakTipi);
                foreach (var item in evrak.Lines)
                {
                    UrunBul((item.Miktar + "*" + item.Barkod), item.Fiyat, fiyatSorgu: false, parkEvrak: true, line: item);
                }
                AktifMusteri = evrak.Musteri;
                pnlStokBilgi.ClearInput();

            }
        }
        #region Odeme

        /// <summary>
        /// Register payments are cancelled by index, 0 to n-1, for the number of successful
        /// payments. Then payments are removed from the grid, promotions are recalculated and add
        /// mode returns.
        /// </summary>
        private void BelgeGeriDon()
        {
            //gönderilmiş ödemeleri iptal et !

            for (int i = 0; i < pnlGrid.Evrak.Payments.Count(s => s.Basarili); i++)
            {
                yazarkasaService.OdemeIptalEt((ushort)i);
            }

            pnlStokBilgi.Clear();
            pnlStokBilgi.ClearInput();
            pnlGrid.OdemeSil();
            PromosyonHesapla();
            AktifFonksiyon = Fonksiyonlar.SatirEkle;
        }
        #endregion

        #region BackUpCleanUp
        /// <summary>
        /// Deletes backups created before today minus BackUpDelete days; with 7, files older than
        /// midnight seven days ago go.
        /// </summary>
        private void BackUpCleanUp()
        {
            if (SettingsManager.AppSettings.BackUpCleanUp)
            {
                var yol = IOHelper.Combine(IOHelper.GetAppPath(), "BackUp");
                if (!Directory.Exists(yol)) return;
                var backUpFiles = Directory.GetFiles(yol);

                foreach (var file in backUpFiles)
                {
                    var info = new FileInfo(file);

                    if (info.CreationTime < DateTime.Today.AddDays(-SettingsManager.AppSettings.BackUpDelete))
                        info.Delete();
                }
            }
        }
        #endregion
        #region Pluv2
        /// <summary>
        /// Rebuilds the PLU tiles with "+" first. Removing and re-adding the same local function
        /// keeps a single key handler across reloads. A hotkey matching a PLU's Ctrl, Alt and key
        /// clicks its tile in the current department.
        /// </summary>
        private void LoadPluButtons()
        {
            tileHizliTus.Groups[0].Items.Clear();
            tileHizliTus.Groups[0].Items.Add(tileHizliTusEkle);
            #region HizliTusKeyBoard
            void HizliTusKeyUp(object sender, KeyEventArgs e)
            {
                var button = UIHelper.QatHelper.PluButtonList.FirstOrDefault(s => s.Ctrl == e.Control && s.Alt == e.Alt && s.KeyCode == e.KeyCode.ToString());
                if (button != null)
                {
                    var item = (TileItem)tileHizliTus.Groups[0].Items.FirstOrDefault(s => s.Tag is PluKeyDto p && p.Key == button.Key);
                    if (item != null) item.PerformItemClick();
                }
            }


            tileHizliTus.KeyUp -= HizliTusKeyUp;
            tileHizliTus.KeyUp += HizliTusKeyUp;
            #endregion
            if (ActiveTile == null) return;
            // Only the active department's PLUs are shown.
            foreach (PluKeyDto button in UIHelper.QatHelper.PluButtonList.Where(s => s.DepartmentId == ((PluDepartmentKeyDto)ActiveTile.Tag).Id).ToList())
            {
                var item = new TileItem
                {
                    AppearanceItem =
                    {
                        Normal = { BorderColor = Color.FromArgb(23, 107, 209) }
                    },
                    BorderVisibility =TileItemBorderVisibility.Always,
                    Tag = button
                };
                // Text height is 100 without an image, otherwise a third of the tile size, leaving
                // room for the picture.
                var text = new TileItemElement
                {
                    Text = (SettingsManager.AppSettings.UrunFiyatiHizliTustaGorunsun ? button.DisplayName + "\n" + button.Price.ToString() + "₺" : button.DisplayName),
                    StretchHorizontal = true,
                    TextAlignment = (string.IsNullOrEmpty(button.Image) ? TileItemContentAlignment.MiddleCenter : TileItemContentAlignment.BottomCenter),
                    Height = (string.IsNullOrEmpty(button.Image) ? 100 : tileHizliTus.ItemSize / 3),
                    Appearance =
                    {
                        Normal =
                        {
                            BackColor = Color.FromArgb(210, 23, 107, 209),
                            Font =
                                String.IsNullOrWhiteSpace(button.FontName) ? item.Appearance.Font : new Font(button.FontName, button.FontSize),
                            ForeColor = Color.White, TextOptions = {Trimming = DevExpress.Utils.Trimming.None}
                        }
                    }
                };
                item.Elements.Add(text);
                if (!string.IsNullOrEmpty(button.Image))
                {
                    var image = new TileItemElement()
                    {
                        Text = "",
                        ImageScaleMode = TileItemImageScaleMode.ZoomInside,
                        Image = Core.Helper.ImageHelper.ConvertToImage(button.Image)
                    };
                    item.Elements.Add(image);
                }
                if (string.IsNullOrEmpty(button.Image))
                {
                    // Tiles without an image use the button's font at size 14.
                    item.Appearance.SetValue("Font", new Font(button.FontName, 14));
                }

                tileHizliTus.Groups[0].Items.Add(item);
                // Clicking a tile uses the typed text as quantity, with a trailing '*' removed:
                // "3" or "3*" gives "3*barcode"; empty input adds the barcode alone.
                item.ItemClick += (sender, e) =>
                   {
                       var miktar = pnlStokBilgi.GetText().Trim().TrimEnd('*');
                       UrunBul((miktar != "" ? miktar + "*" : "") + button.Barcode);
                   };
                item.CheckedChanged += TileItem_CheckedChanged;
            }
        }

        /// <summary>
        /// On the first load, cached PLU prices are refreshed for the current customer and saved.
        /// The department tiles are rebuilt with "+" first.
        /// </summary>
        public void LoadDepartmentButtons(bool firstLoad = false)
        {
            if (firstLoad)
            {
                if (SettingsManager.AppSettings.UrunFiyatiHizliTustaGorunsun)
                {
                    var buttons = UIHelper.QatHelper.PluButtonList;

                    foreach (var button in buttons)
                    {
                        var result = dataServis.GetUrun(button.Barcode, AktifMusteri != null ? AktifMusteri.Id : 0, false, fiyatListeNo, 0);
                        if (result != null)
                            button.Price = result.Fiyat;
                    }

                    LayoutHelper.Save(buttons, "QuickAccessMenu.json");
                }
            }

            tileDepartman.Groups[0].Items.Clear();
            tileDepartman.Groups[0].Items.Add(tileDepartmanEkle);
            foreach (var department in UIHelper.QatHelper.DepartmentList)
            {
                var checkItem = new TileBarItem()
                {
                    ItemSize = TileBarItemSize.Wide,
                    Text = department.DisplayName,
                    TextAlignment = TileItemContentAlignment.MiddleCenter,
                    Tag = department
                };
                checkItem.AppearanceItem.Normal.Font = (String.IsNullOrWhiteSpace(department.FontName) ? tileDepartman.AppearanceItem.Normal.Font : new Font(department.FontName, department.FontSize));

                checkItem.ItemClick += (sender, e) =>
                {
                    TileBarItem item = (TileBarItem)sender;
                    if (item.Tag.ToString() == "Add") return;
                    ActiveTile = item;
                };
                tileDepartman.Groups[0].Items.Add(checkItem);
            }
            if (firstLoad)
            {
                if (UIHelper.QatHelper.DepartmentList.Count > 0)
                {
                    // Index 1 is the first real department, because index 0 is the "+" tile.
                    ActiveTile = (TileBarItem)tileDepartman.Groups[0].Items[1];
                }
            }
        }

        /// <summary>
        /// The "+" tiles never stay checked.
        /// </summary>
        private void tileHizliTusEkle_CheckedChanged(object sender, TileItemEventArgs e)
        {
            e.Item.Checked = false;
        }

        private void tileDepartmanEkle_CheckedChanged(object sender, TileItemEventArgs e)
        {
            e.Item.Checked = false;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two input modes UrunBul switches between.
        /// </summary>
        private enum Fonksiyonlar
        {
            SatirEkle = 0,
            SatirSil = 1
        }

        /// <summary>
        /// Tells IndirimKontrol which message to show and whether to clear discounts.
        /// </summary>
        public enum IndirimKontrolTip
        {
            None = 0,
            SatirEkle = 1,
            SatirDuzelt = 2,
            SatirSil = 3,
            FiyatDegisiklik = 4
        }

        private System.ComponentModel.IContainer components = null;
        private HizliSatis.Controls.ucxPinpad pnlPinpad;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private HizliSatis.Controls.ucxFuncPad pnlFonksiyon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private HizliSatis.Controls.ucxOdemePad pnlOdeme;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private HizliSatis.Controls.ucxStokBilgi pnlStokBilgi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private HizliSatis.Controls.ucxStatusBar pnlStatusBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Timer evrakTimer;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraBars.Navigation.TileBar tileDepartman;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroup2;
        private DevExpress.XtraBars.Navigation.TileBarItem tileDepartmanEkle;
        private DevExpress.XtraEditors.PanelControl pnlHizliTus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TileControl tileHizliTus;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileHizliTusEkle;
        private System.Windows.Forms.Timer saatTimer;
        public HizliSatis.Controls.ucxGrid pnlGrid;
        public System.Windows.Forms.Timer syncTimer;

        /// <summary>
        /// Designer layout: panels inside layoutControl1, tiles, timers and alert. It wires Load,
        /// the tile, timer and alert handlers; the constructor and FrmMain_Load subscribe the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pnlHizliTus = new DevExpress.XtraEditors.PanelControl();
            this.tileHizliTus = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileHizliTusEkle = new DevExpress.XtraEditors.TileItem();
            this.tileDepartman = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileBarGroup2 = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileDepartmanEkle = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.pnlStatusBar = new HizliSatis.Controls.ucxStatusBar();
            this.pnlStokBilgi = new HizliSatis.Controls.ucxStokBilgi();
            this.pnlOdeme = new HizliSatis.Controls.ucxOdemePad();
            this.pnlFonksiyon = new HizliSatis.Controls.ucxFuncPad();
            this.pnlGrid = new HizliSatis.Controls.ucxGrid();
            this.pnlPinpad = new HizliSatis.Controls.ucxPinpad();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.syncTimer = new System.Windows.Forms.Timer(this.components);
            this.evrakTimer = new System.Windows.Forms.Timer(this.components);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.saatTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHizliTus)).BeginInit();
            this.pnlHizliTus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.pnlHizliTus);
            this.layoutControl1.Controls.Add(this.pnlStatusBar);
            this.layoutControl1.Controls.Add(this.pnlStokBilgi);
            this.layoutControl1.Controls.Add(this.pnlOdeme);
            this.layoutControl1.Controls.Add(this.pnlFonksiyon);
            this.layoutControl1.Controls.Add(this.pnlGrid);
            this.layoutControl1.Controls.Add(this.pnlPinpad);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0,0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 469, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1684, 835);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pnlHizliTus
            // 
            this.pnlHizliTus.Controls.Add(this.tileHizliTus);
            this.pnlHizliTus.Controls.Add(this.tileDepartman);
            this.pnlHizliTus.Location = new System.Drawing.Point(4, 59);
            this.pnlHizliTus.Name = "pnlHizliTus";
            this.pnlHizliTus.Size = new System.Drawing.Size(586, 731);
            this.pnlHizliTus.TabIndex = 13;
            // 
            // tileHizliTus
            // 
            this.tileHizliTus.AllowDrag = false;
            this.tileHizliTus.AllowDragTilesBetweenGroups = false;
            this.tileHizliTus.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(107)))), ((int)(((byte)(209)))));
            this.tileHizliTus.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileHizliTus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileHizliTus.Groups.Add(this.tileGroup2);
            this.tileHizliTus.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileHizliTus.IndentBetweenGroups = 10;
            this.tileHizliTus.IndentBetweenItems = 5;
            this.tileHizliTus.ItemCheckMode = DevExpress.XtraEditors.TileItemCheckMode.Single;
            this.tileHizliTus.ItemPadding = new System.Windows.Forms.Padding(0);
            this.tileHizliTus.Location = new System.Drawing.Point(2, 59);
            this.tileHizliTus.MaxId = 5;
            this.tileHizliTus.Name = "tileHizliTus";
            this.tileHizliTus.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileHizliTus.Padding = new System.Windows.Forms.Padding(5);
            this.tileHizliTus.RowCount = 100;
            this.tileHizliTus.Size = new System.Drawing.Size(582, 670);
            this.tileHizliTus.TabIndex = 0;
            this.tileHizliTus.Text = "tileControl1";
            this.tileHizliTus.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tileHizliTus.Click += new System.EventHandler(this.TileHizliTus_Click);
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileHizliTusEkle);
            this.tileGroup2.Name = "tileGroup2";
            // 
            // tileHizliTusEkle
            // 
            this.tileHizliTusEkle.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tileHizliTusEkle.AppearanceItem.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 45F);
            this.tileHizliTusEkle.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileHizliTusEkle.AppearanceItem.Normal.Options.UseFont = true;
            this.tileHizliTusEkle.BorderVisibility = DevExpress.XtraEditors.TileItemBorderVisibility.Always;
            tileItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "+";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileHizliTusEkle.Elements.Add(tileItemElement1);
            this.tileHizliTusEkle.Id = 0;
            this.tileHizliTusEkle.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileHizliTusEkle.Name = "tileHizliTusEkle";
            this.tileHizliTusEkle.Tag = "Add";
            this.tileHizliTusEkle.CheckedChanged += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileHizliTusEkle_CheckedChanged);
            this.tileHizliTusEkle.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileHizliTusEkle_ItemClick);
            // 
            // tileDepartman
            // 
            this.tileDepartman.Dock = System.Windows.Forms.DockStyle.Top;
            this.tileDepartman.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileDepartman.Groups.Add(this.tileBarGroup2);
            this.tileDepartman.IndentBetweenGroups = 5;
            this.tileDepartman.IndentBetweenItems = 5;
            this.tileDepartman.ItemCheckMode = DevExpress.XtraEditors.TileItemCheckMode.Single;
            this.tileDepartman.ItemPadding = new System.Windows.Forms.Padding(0);
            this.tileDepartman.ItemSize = 50;
            this.tileDepartman.Location = new System.Drawing.Point(2, 2);
            this.tileDepartman.MaxId = 13;
            this.tileDepartman.Name = "tileDepartman";
            this.tileDepartman.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tileDepartman.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.Hidden;
            this.tileDepartman.ShowGroupText = false;
            this.tileDepartman.Size = new System.Drawing.Size(582, 57);
            this.tileDepartman.TabIndex = 12;
            this.tileDepartman.Text = "tileBar3";
            this.tileDepartman.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tileDepartman.WideTileWidth = 120;
            this.tileDepartman.Click += new System.EventHandler(this.TileDepartman_Click);
            // 
            // tileBarGroup2
            // 
            this.tileBarGroup2.Items.Add(this.tileDepartmanEkle);
            this.tileBarGroup2.Name = "tileBarGroup2";
            // 
            // tileDepartmanEkle
            // 
            this.tileDepartmanEkle.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tileDepartmanEkle.AppearanceItem.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F);
            this.tileDepartmanEkle.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileDepartmanEkle.AppearanceItem.Normal.Options.UseFont = true;
            this.tileDepartmanEkle.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement2.Text = "+";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileDepartmanEkle.Elements.Add(tileItemElement2);
            this.tileDepartmanEkle.Id = 1;
            this.tileDepartmanEkle.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileDepartmanEkle.Name = "tileDepartmanEkle";
            this.tileDepartmanEkle.Tag = "Add";
            this.tileDepartmanEkle.CheckedChanged += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDepartmanEkle_CheckedChanged);
            this.tileDepartmanEkle.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileDepartmanEkle_ItemClick);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.CariBakiye = null;
            this.pnlStatusBar.DovizCinsi = null;
            this.pnlStatusBar.Kasiyer = null;
            this.pnlStatusBar.Location = new System.Drawing.Point(4, 794);
            this.pnlStatusBar.Musteri = null;
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(1676, 37);
            this.pnlStatusBar.TabIndex = 9;
            // 
            // pnlStokBilgi
            // 
            this.pnlStokBilgi.Location = new System.Drawing.Point(4, 4);
            this.pnlStokBilgi.MaximumSize = new System.Drawing.Size(870, 55);
            this.pnlStokBilgi.Name = "pnlStokBilgi";
            this.pnlStokBilgi.Size = new System.Drawing.Size(586, 51);
            this.pnlStokBilgi.TabIndex = 8;
            // 
            // pnlOdeme
            // 
            this.pnlOdeme.Bankalar = null;
            this.pnlOdeme.Kasalar = null;
            this.pnlOdeme.Location = new System.Drawing.Point(594, 726);
            this.pnlOdeme.Name = "pnlOdeme";
            this.pnlOdeme.Payments = null;
            this.pnlOdeme.Size = new System.Drawing.Size(541, 64);
            this.pnlOdeme.TabIndex = 7;
            this.pnlOdeme.YazarKasaOdemeTipleri = null;
            // 
            // pnlFonksiyon
            // 
            this.pnlFonksiyon.FunctionList = null;
            this.pnlFonksiyon.Location = new System.Drawing.Point(1139, 4);
            this.pnlFonksiyon.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFonksiyon.Name = "pnlFonksiyon";
            this.pnlFonksiyon.Size = new System.Drawing.Size(541, 403);
            this.pnlFonksiyon.TabIndex = 6;
            // 
            // pnlGrid
            // 
            this.pnlGrid.AdresNo = 0;
            this.pnlGrid.IndirimIptal = false;
            this.pnlGrid.Location = new System.Drawing.Point(594, 4);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(541, 718);
            this.pnlGrid.TabIndex = 5;
            // 
            // pnlPinpad
            // 
            this.pnlPinpad.Location = new System.Drawing.Point(1139, 411);
            this.pnlPinpad.Name = "pnlPinpad";
            this.pnlPinpad.Size = new System.Drawing.Size(541, 379);
            this.pnlPinpad.TabIndex = 1;
            this.pnlPinpad.UseKeyboard = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1684, 835);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pnlGrid;
            this.layoutControlItem3.Location = new System.Drawing.Point(590, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(545, 722);
            this.layoutControlItem3.Text = "Fiş Satırları";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.pnlFonksiyon;
            this.layoutControlItem4.Location = new System.Drawing.Point(1135, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(545, 407);
            this.layoutControlItem4.Text = "Fonksiyon Paneli";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pnlPinpad;
            this.layoutControlItem1.CustomizationFormText = "Pinpad";
            this.layoutControlItem1.Location = new System.Drawing.Point(1135, 407);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(545, 383);
            this.layoutControlItem1.Text = "Pinpad";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.pnlOdeme;
            this.layoutControlItem5.CustomizationFormText = "Ödeme Paneli";
            this.layoutControlItem5.Location = new System.Drawing.Point(590, 722);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(545, 68);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.pnlStokBilgi;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(590, 55);
            this.layoutControlItem6.Text = "Stok Bilgi Paneli";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.pnlStatusBar;
            this.layoutControlItem7.CustomizationFormText = "Status Panel";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 790);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1680, 41);
            this.layoutControlItem7.Text = "Status Panel";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pnlHizliTus;
            this.layoutControlItem2.CustomizationFormText = "HizliTus";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(590, 735);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // syncTimer
            // 
            this.syncTimer.Interval = 1000;
            // 
            // evrakTimer
            // 
            this.evrakTimer.Interval = 60000;
            this.evrakTimer.Tick += new System.EventHandler(this.EvrakTimer_Tick);
            // 
            // alertControl1
            // 
            this.alertControl1.AllowHtmlText = true;
            this.alertControl1.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopRight;
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideVertical;
            this.alertControl1.ShowPinButton = false;
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.AlertControl1_BeforeFormShow);
            // 
            // saatTimer
            // 
            this.saatTimer.Enabled = true;
            this.saatTimer.Interval = 1000;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1684, 835);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.Text = "Hızlı Satış";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHizliTus)).EndInit();
            this.pnlHizliTus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
