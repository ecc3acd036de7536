/*
 * Shows the terminal's ERP settings in read-only editors on two tabs, "Genel Ayarlar" and "Detay
 * Ayarlar". The constructor builds the controls and leaves loading to the Shown event. That
 * handler covers the form with an overlay, resolves the sync service, fetches the cash desk,
 * warehouse, cost centre and project lists only when online, calls GetERPSettings and then
 * LoadData. LoadData copies values from SettingsManager.AppSettings: offline it shows coded
 * settings as raw codes, online as the name of the matching list item. Nothing is written back.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HizliSatis.HelpDesk.Forms
{
    /// <summary>
    /// Borderless form with a shadow, centered on screen. Its three direct children are the heading
    /// label, the layout control holding every editor, and btnClose anchored top-right.
    /// </summary>
    public class frmErpInfo : XtraForm
    {
        /// <summary>
        /// Resolved in the Shown handler and null until then; LoadData needs it.
        /// </summary>
        private ISyncService syncServis;
        /// <summary>
        /// These four lists hold Item3 of the sync service's results and are filled only when
        /// online. Offline they stay null and LoadData shows the stored codes instead. Because they
        /// are public, another caller can also set them.
        /// </summary>
        public List<LookupItem> kasaList;
        /// <summary>
        /// Matched by Value against DepoNo in LoadData.
        /// </summary>
        public List<LookupItem> depoList;
        /// <summary>
        /// Matched by Value against SrmMerkezi in LoadData.
        /// </summary>
        public List<LookupItem> srmList;
        /// <summary>
        /// Matched by Value against ProjeKodu in LoadData.
        /// </summary>
        public List<LookupItem> projeList;

        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null and the form is being
        /// disposed explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        /// <summary>
        /// Sits above the tab group in the root layout, so Kasa No stays visible whichever tab is
        /// selected.
        /// </summary>
        private TextEdit txtKasaNo;
        private TextEdit txtPerakendeCari;
        private TextEdit txtAnaKasaKodu;
        private TextEdit txtKasaKodu;
        private TextEdit txtDepo;
        private TextEdit txtSrmMerkezi;
        private TextEdit txtProjeKodu;
        private TextEdit txtFiyatListeNo;
        private TextEdit txtEvrakSeri;
        private TextEdit txtFisDizayni;
        private TextEdit txtFaturaSeri;
        private TextEdit txtFaturaDizayn;
        private TextEdit txtIadeEvrakSeri;
        private TextEdit txtIadeEvrakDizayn;
        private TextEdit txtSMuhEvrakSeri;
        private ComboBoxEdit txtIadeCalismaTipi;
        private CheckEdit chkCariKayit;
        private TextEdit txtCariKodYapisi;
        private TextEdit txtYeniCariMuhKod;
        private CheckEdit chkSatirBirlestir;
        private TextEdit txtBaskiSayisi;
        private TextEdit txtFisLimiti;
        private CheckEdit chkBilgiFisi;
        private TextEdit txtEvrakSonlandirmaSekli;
        private CheckEdit chkEArsivKasa;
        private TextEdit txtEArsivFisLimiti;
        private TextEdit txtFaturaEvrakSeri;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Holds the two tab pages. layoutControlGroup1, "Genel Ayarlar", is the page selected when
        /// the form opens.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        /// <summary>
        /// Fills the space below the last row of the "Detay Ayarlar" tab, so the rows above keep
        /// their height.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Heading "ERP AYARLARI :" drawn with a line, placed above the layout control.
        /// </summary>
        private LabelControl labelControl1;

        /// <summary>
        /// Loading waits for Shown, so the form is already on screen when the overlay is laid over
        /// it.
        /// </summary>
        public frmErpInfo()
        {
            // Must run before the Shown handler is attached and raised, because LoadData writes
            // into the editors created here.
            InitializeComponent();
            // Shown is raised only the first time the form is displayed. A later refresh would
            // have to call LoadData directly, and the four lists would then keep whatever they
            // held from this first load.
            this.Shown += (s, e) =>
            {
                // The returned handle is kept because CloseOverlayForm in the finally block needs
                // it to remove this overlay.
                var overlayHandle = DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(this);
                try
                {
                    // Resolved here rather than in the constructor, so the container is only used once
                    // the form is shown.
                    syncServis = IocBuilder.Instance.Resolve<ISyncService>();
                    // LoadData reads IsOffline again. If it turned online between the two checks, the
                    // lists would still be null and those editors would stay empty.
                    if (!LogonHelper.IsOffline)
                    {
                        // The null-conditional leaves a list null when the service call itself
                        // returns null. LoadData then treats that list as having no match and
                        // leaves its editor empty.
                        kasaList = syncServis.GetKasaList(false)?.Item3;
                        depoList = syncServis.GetDepoList(false)?.Item3;
                        srmList = syncServis.GetSrmList(true)?.Item3;
                        projeList = syncServis.GetProjeList(true)?.Item3;
                    }
                    // Called for its effect before LoadData; its return value is not used.
                    syncServis.GetERPSettings();
                    // LoadData catches its own exceptions, so a failure while filling editors
                    // never reaches the catch below.
                    LoadData();
                }
                catch (System.Exception ex)
                {
                    // Reached for failures in resolving the service, fetching the lists or calling
                    // GetERPSettings. In those cases LoadData is not run, so every editor keeps
                    // its designer state.
                    XtraMessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Closed also when a call above throws, so the form is never left covered.
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(overlayHandle);
                }
            };
        }
        /// <summary>
        /// Requires syncServis to be set. If it is called before Shown, the first line throws, the
        /// error is shown, and no editor is filled. A failure partway through also shows the error
        /// and leaves the later editors as they were.
        /// </summary>
        public void LoadData()
        {
            // One try block covers every assignment, so the first exception stops all the lines
            // after it.
            try
            {
                // Fetched on every call; the customer is matched below by DisplayName rather than
                // Name.
                var cariList = syncServis.GetMusteri(false)?.Item3;
                // Online, a code is looked up by Value. If AnaKasaKodu is "K01" and kasaList holds
                // an item with Value "K01", its Name is shown. If nothing matches or the list is
                // null, the result is null and the editor stays empty. The next four lines work
                // the same way with their own lists.
                txtAnaKasaKodu.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.AnaKasaKodu : kasaList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.AnaKasaKodu)?.Name;
                // Both cash desk settings are looked up in the same kasaList. Two different codes
                // can therefore show two names from one list.
                txtKasaKodu.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.NakitKasaKodu : kasaList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.NakitKasaKodu)?.Name;
                // Offline the stored DepoNo is shown as it is. For example, "01" stays "01"
                // instead of being replaced by a warehouse name.
                txtDepo.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.DepoNo : depoList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.DepoNo)?.Name;
                // Uses srmList, the list fetched with true in the Shown handler.
                txtSrmMerkezi.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.SrmMerkezi : srmList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.SrmMerkezi)?.Name;
                txtProjeKodu.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.ProjeKodu : projeList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.ProjeKodu)?.Name;

                // These settings are shown as stored in both modes, with no lookup.
                txtKasaNo.Text = SettingsManager.AppSettings.KasaNo.ToString();
                txtEvrakSeri.Text = SettingsManager.AppSettings.EvrakSeri;
                // The editor named txtFaturaSeri carries EArsivSerisi and appears under the label
                // "e-Arşiv Serisi" on the "Detay Ayarlar" tab.
                txtFaturaSeri.Text = SettingsManager.AppSettings.EArsivSerisi;
                txtFaturaDizayn.Text = SettingsManager.AppSettings.FaturaEvrakDizaynAdi;
                // Converted with ToString, so the editor shows the number as text with no
                // formatting of its own.
                txtFiyatListeNo.Text = SettingsManager.AppSettings.FiyatListeNo.ToString();

                // Online, a null cariList or a code with no matching Value leaves the customer
                // editor empty. Offline the raw PesinCariKodu is shown instead.
                txtPerakendeCari.Text = LogonHelper.IsOffline ? SettingsManager.AppSettings.PesinCariKodu : cariList?.FirstOrDefault(s => s.Value == SettingsManager.AppSettings.PesinCariKodu)?.DisplayName;
                // Shown under the label "Sonradan Muhasebeleşen Evrak Serisi".
                txtSMuhEvrakSeri.Text = SettingsManager.AppSettings.SMuhEvrakSeri;
                // Each checkbox is ticked only on an exact match with the named enum member; every
                // other value leaves it clear.
                chkCariKayit.Checked = SettingsManager.AppSettings.CariKayitYapar == OnayTip.Evet;
                chkBilgiFisi.Checked = SettingsManager.AppSettings.BilgiFisiYazdirmaSorgu == OnayTip.Evet;
                // The compared property is named SatirBirlesirilsin and the enum member
                // Satir_Birlestirilsin. Both are used exactly as declared.
                chkSatirBirlestir.Checked = SettingsManager.AppSettings.SatirBirlesirilsin == SatirBirlestirmeTipleri.Satir_Birlestirilsin;
                txtCariKodYapisi.Text = SettingsManager.AppSettings.CariKodYapisi;
                txtYeniCariMuhKod.Text = SettingsManager.AppSettings.YeniCariMuhKod;
                // Printed with the default ToString, so 2 shows as "2" with no separators.
                txtBaskiSayisi.Text = SettingsManager.AppSettings.EvrakBaskiSayisi.ToString();
                // "n2" uses the current culture. For example, 1500 shows as "1,500.00" under an
                // English culture.
                txtFisLimiti.Text = SettingsManager.AppSettings.FisLimiti.ToString("n2");

                // Any value other than Kaydet, including ones added later, shows as "Kaydet ve
                // Yazdır".
                txtEvrakSonlandirmaSekli.Text = SettingsManager.AppSettings.EvrakSonlandirmaTipi == EvrakSonlandirmaTipleri.Kaydet ? "Kaydet" : "Kaydet ve Yazdır";
                // Ticked only when EArsivKasa equals the Olsun member.
                chkEArsivKasa.Checked = SettingsManager.AppSettings.EArsivKasa == EArsivKasa.Olsun;
                // Appears on the "Detay Ayarlar" tab under "Fatura Evrak Serisi", the second row
                // after the receipt series.
                txtFaturaEvrakSeri.Text = SettingsManager.AppSettings.FaturaEvrakSeri;
                txtIadeEvrakSeri.Text = SettingsManager.AppSettings.IadeEvrakSeri;
            }
            catch (System.Exception ex)
            {
                // When LoadData runs from the Shown handler, this box appears while the overlay is
                // still up. The overlay closes only after LoadData returns to the handler.
                XtraMessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the designer container's components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, as on the finalizer path, the container is left alone and only
            // the base class cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, whatever the disposing flag, so the form's own handles and controls
            // are released by XtraForm.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Every editor is ReadOnly and the checkboxes are also
        /// disabled, so the screen cannot change a value. btnClose has DialogResult.Cancel, so
        /// clicking it closes the form when it is shown modally. The three design editors sit in
        /// HiddenItems and are not placed in either tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new SimpleButton();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.txtKasaNo = new TextEdit();
            this.txtPerakendeCari = new TextEdit();
            this.txtAnaKasaKodu = new TextEdit();
            this.txtKasaKodu = new TextEdit();
            this.txtDepo = new TextEdit();
            this.txtSrmMerkezi = new TextEdit();
            this.txtProjeKodu = new TextEdit();
            this.txtFiyatListeNo = new TextEdit();
            this.txtFisDizayni = new TextEdit();
            this.txtFaturaDizayn = new TextEdit();
            this.txtIadeEvrakDizayn = new TextEdit();
            this.txtEvrakSeri = new TextEdit();
            this.txtFaturaSeri = new TextEdit();
            this.txtIadeEvrakSeri = new TextEdit();
            this.txtSMuhEvrakSeri = new TextEdit();
            this.txtIadeCalismaTipi = new ComboBoxEdit();
            this.chkCariKayit = new CheckEdit();
            this.txtCariKodYapisi = new TextEdit();
            this.txtYeniCariMuhKod = new TextEdit();
            this.chkSatirBirlestir = new CheckEdit();
            this.txtBaskiSayisi = new TextEdit();
            this.txtFisLimiti = new TextEdit();
            this.chkBilgiFisi = new CheckEdit();
            this.txtEvrakSonlandirmaSekli = new TextEdit();
            this.chkEArsivKasa = new CheckEdit();
            this.txtEArsivFisLimiti = new TextEdit();
            this.txtFaturaEvrakSeri = new TextEdit();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKasaNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerakendeCari.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnaKasaKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKasaKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrmMerkezi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjeKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiyatListeNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFisDizayni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaDizayn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeEvrakDizayn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvrakSeri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaSeri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeEvrakSeri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMuhEvrakSeri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeCalismaTipi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCariKayit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCariKodYapisi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYeniCariMuhKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSatirBirlestir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaskiSayisi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFisLimiti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBilgiFisi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvrakSonlandirmaSekli.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEArsivKasa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEArsivFisLimiti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaEvrakSeri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.Appearance.Font = new Font("Verdana", 15F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.btnClose.ImageOptions.Image = global::HizliSatis.HelpDesk.Properties.Resources.cancel_32;
            this.btnClose.ImageOptions.Location = ImageLocation.TopLeft;
            this.btnClose.Location = new Point(801, 5);
            this.btnClose.Margin = new Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnClose.ShowFocusRectangle = DefaultBoolean.False;
            this.btnClose.Size = new Size(31, 44);
            this.btnClose.TabIndex = 10;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.txtKasaNo);
            this.layoutControl3.Controls.Add(this.txtFisDizayni);
            this.layoutControl3.Controls.Add(this.txtFaturaDizayn);
            this.layoutControl3.Controls.Add(this.txtIadeEvrakDizayn);
            this.layoutControl3.Controls.Add(this.txtPerakendeCari);
            this.layoutControl3.Controls.Add(this.txtAnaKasaKodu);
            this.layoutControl3.Controls.Add(this.txtKasaKodu);
            this.layoutControl3.Controls.Add(this.txtDepo);
            this.layoutControl3.Controls.Add(this.txtSrmMerkezi);
            this.layoutControl3.Controls.Add(this.txtProjeKodu);
            this.layoutControl3.Controls.Add(this.txtFiyatListeNo);
            this.layoutControl3.Controls.Add(this.txtEvrakSeri);
            this.layoutControl3.Controls.Add(this.txtFaturaSeri);
            this.layoutControl3.Controls.Add(this.txtIadeEvrakSeri);
            this.layoutControl3.Controls.Add(this.txtSMuhEvrakSeri);
            this.layoutControl3.Controls.Add(this.txtIadeCalismaTipi);
            this.layoutControl3.Controls.Add(this.chkCariKayit);
            this.layoutControl3.Controls.Add(this.txtCariKodYapisi);
            this.layoutControl3.Controls.Add(this.txtYeniCariMuhKod);
            this.layoutControl3.Controls.Add(this.chkSatirBirlestir);
            this.layoutControl3.Controls.Add(this.txtBaskiSayisi);
            this.layoutControl3.Controls.Add(this.txtFisLimiti);
            this.layoutControl3.Controls.Add(this.chkBilgiFisi);
            this.layoutControl3.Controls.Add(this.txtEvrakSonlandirmaSekli);
            this.layoutControl3.Controls.Add(this.chkEArsivKasa);
            this.layoutControl3.Controls.Add(this.txtEArsivFisLimiti);
            this.layoutControl3.Controls.Add(this.txtFaturaEvrakSeri);
            this.layoutControl3.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem31,
            this.layoutControlItem33});
            this.layoutControl3.Location = new Point(6, 44);
            this.layoutControl3.Margin = new Padding(4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1061, 365, 812, 500);
            this.layoutControl3.Root = this.layoutControlGroup7;
            this.layoutControl3.Size = new Size(831, 466);
            this.layoutControl3.TabIndex = 11;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // txtKasaNo
            // 
            this.txtKasaNo.Location = new Point(313, 12);
            this.txtKasaNo.Margin = new Padding(4);
            this.txtKasaNo.Name = "txtKasaNo";
            this.txtKasaNo.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtKasaNo.Properties.Appearance.Options.UseFont = true;
            this.txtKasaNo.Properties.ReadOnly = true;
            this.txtKasaNo.Size = new Size(506, 24);
            this.txtKasaNo.StyleController = this.layoutControl3;
            this.txtKasaNo.TabIndex = 5;
            // 
            // txtPerakendeCari
            // 
            this.txtPerakendeCari.Location = new Point(325, 78);
            this.txtPerakendeCari.Margin = new Padding(4);
            this.txtPerakendeCari.Name = "txtPerakendeCari";
            this.txtPerakendeCari.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtPerakendeCari.Properties.Appearance.Options.UseFont = true;
            this.txtPerakendeCari.Properties.ReadOnly = true;
            this.txtPerakendeCari.Size = new Size(482, 24);
            this.txtPerakendeCari.StyleController = this.layoutControl3;
            this.txtPerakendeCari.TabIndex = 6;
            // 
            // txtAnaKasaKodu
            // 
            this.txtAnaKasaKodu.Location = new Point(325, 106);
            this.txtAnaKasaKodu.Margin = new Padding(4);
            this.txtAnaKasaKodu.Name = "txtAnaKasaKodu";
            this.txtAnaKasaKodu.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtAnaKasaKodu.Properties.Appearance.Options.UseFont = true;
            this.txtAnaKasaKodu.Properties.ReadOnly = true;
            this.txtAnaKasaKodu.Size = new Size(482, 24);
            this.txtAnaKasaKodu.StyleController = this.layoutControl3;
            this.txtAnaKasaKodu.TabIndex = 7;
            // 
            // txtKasaKodu
            // 
            this.txtKasaKodu.Location = new Point(325, 134);
            this.txtKasaKodu.Margin = new Padding(4);
            this.txtKasaKodu.Name = "txtKasaKodu";
            this.txtKasaKodu.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtKasaKodu.Properties.Appearance.Options.UseFont = true;
            this.txtKasaKodu.Properties.ReadOnly = true;
            this.txtKasaKodu.Size = new Size(482, 24);
            this.txtKasaKodu.StyleController = this.layoutControl3;
            this.txtKasaKodu.TabIndex = 8;
            // 
            // txtDepo
            // 
            this.txtDepo.Location = new Point(325, 162);
            this.txtDepo.Margin = new Padding(4);
            this.txtDepo.Name = "txtDepo";
            this.txtDepo.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtDepo.Properties.Appearance.Options.UseFont = true;
            this.txtDepo.Properties.ReadOnly = true;
            this.txtDepo.Size = new Size(482, 24);
            this.txtDepo.StyleController = this.layoutControl3;
            this.txtDepo.TabIndex = 9;
            // 
            // txtSrmMerkezi
            // 
            this.txtSrmMerkezi.Location = new Point(325, 190);
            this.txtSrmMerkezi.Margin = new Padding(4);
            this.txtSrmMerkezi.Name = "txtSrmMerkezi";
            this.txtSrmMerkezi.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtSrmMerkezi.Properties.Appearance.Options.UseFont = true;
            this.txtSrmMerkezi.Properties.ReadOnly = true;
            this.txtSrmMerkezi.Size = new Size(482, 24);
            this.txtSrmMerkezi.StyleController = this.layoutControl3;
            this.txtSrmMerkezi.TabIndex = 10;
            // 
            // txtProjeKodu
            // 
            this.txtProjeKodu.Location = new Point(325, 218);
            this.txtProjeKodu.Margin = new Padding(4);
            this.txtProjeKodu.Name = "txtProjeKodu";
            this.txtProjeKodu.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtProjeKodu.Properties.Appearance.Options.UseFont = true;
            this.txtProjeKodu.Properties.ReadOnly = true;
            this.txtProjeKodu.Size = new Size(482, 24);
            this.txtProjeKodu.StyleController = this.layoutControl3;
            this.txtProjeKodu.TabIndex = 11;
            // 
            // txtFiyatListeNo
            // 
            this.txtFiyatListeNo.Location = new Point(325, 246);
            this.txtFiyatListeNo.Margin = new Padding(4);
            this.txtFiyatListeNo.Name = "txtFiyatListeNo";
            this.txtFiyatListeNo.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtFiyatListeNo.Properties.Appearance.Options.UseFont = true;
            this.txtFiyatListeNo.Properties.ReadOnly = true;
            this.txtFiyatListeNo.Size = new Size(482, 24);
            this.txtFiyatListeNo.StyleController = this.layoutControl3;
            this.txtFiyatListeNo.TabIndex = 12;
            // 
            // txtFisDizayni
            // 
            this.txtFisDizayni.Location = new Point(261, 399);
            this.txtFisDizayni.Margin = new Padding(4);
            this.txtFisDizayni.Name = "txtFisDizayni";
            this.txtFisDizayni.Properties.ReadOnly = true;
            this.txtFisDizayni.Size = new Size(536, 22);
            this.txtFisDizayni.StyleController = this.layoutControl3;
            this.txtFisDizayni.TabIndex = 14;
            // 
            // txtFaturaDizayn
            // 
            this.txtFaturaDizayn.Location = new Point(261, 428);
            this.txtFaturaDizayn.Margin = new Padding(4);
            this.txtFaturaDizayn.Name = "txtFaturaDizayn";
            this.txtFaturaDizayn.Properties.ReadOnly = true;
            this.txtFaturaDizayn.Size = new Size(536, 22);
            this.txtFaturaDizayn.StyleController = this.layoutControl3;
            this.txtFaturaDizayn.TabIndex = 16;
            // 
            // txtIadeEvrakDizayn
            // 
            this.txtIadeEvrakDizayn.Location = new Point(261, 458);
            this.txtIadeEvrakDizayn.Margin = new Padding(4);
            this.txtIadeEvrakDizayn.Name = "txtIadeEvrakDizayn";
            this.txtIadeEvrakDizayn.Properties.ReadOnly = true;
            this.txtIadeEvrakDizayn.Size = new Size(536, 22);
            this.txtIadeEvrakDizayn.StyleController = this.layoutControl3;
            this.txtIadeEvrakDizayn.TabIndex = 18;
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Location = new Point(325, 78);
            this.txtEvrakSeri.Margin = new Padding(4);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtEvrakSeri.Properties.Appearance.Options.UseFont = true;
            this.txtEvrakSeri.Properties.ReadOnly = true;
            this.txtEvrakSeri.Size = new Size(482, 24);
            this.txtEvrakSeri.StyleController = this.layoutControl3;
            this.txtEvrakSeri.TabIndex = 13;
            // 
            // txtFaturaSeri
            // 
            this.txtFaturaSeri.Location = new Point(325, 162);
            this.txtFaturaSeri.Margin = new Padding(4);
            this.txtFaturaSeri.Name = "txtFaturaSeri";
            this.txtFaturaSeri.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtFaturaSeri.Properties.Appearance.Options.UseFont = true;
            this.txtFaturaSeri.Properties.ReadOnly = true;
            this.txtFaturaSeri.Size = new Size(482, 24);
            this.txtFaturaSeri.StyleController = this.layoutControl3;
            this.txtFaturaSeri.TabIndex = 15;
            // 
            // txtIadeEvrakSeri
            // 
            this.txtIadeEvrakSeri.Location = new Point(325, 134);
            this.txtIadeEvrakSeri.Margin = new Padding(4);
            this.txtIadeEvrakSeri.Name = "txtIadeEvrakSeri";
            this.txtIadeEvrakSeri.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtIadeEvrakSeri.Properties.Appearance.Options.UseFont = true;
            this.txtIadeEvrakSeri.Properties.ReadOnly = true;
            this.txtIadeEvrakSeri.Size = new Size(482, 24);
            this.txtIadeEvrakSeri.StyleController = this.layoutControl3;
            this.txtIadeEvrakSeri.TabIndex = 17;
            // 
            // txtSMuhEvrakSeri
            // 
            this.txtSMuhEvrakSeri.Location = new Point(325, 218);
            this.txtSMuhEvrakSeri.Margin = new Padding(4);
            this.txtSMuhEvrakSeri.Name = "txtSMuhEvrakSeri";
            this.txtSMuhEvrakSeri.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtSMuhEvrakSeri.Properties.Appearance.Options.UseFont = true;
            this.txtSMuhEvrakSeri.Properties.ReadOnly = true;
            this.txtSMuhEvrakSeri.Size = new Size(482, 24);
            this.txtSMuhEvrakSeri.StyleController = this.layoutControl3;
            this.txtSMuhEvrakSeri.TabIndex = 20;
            // 
            // txtIadeCalismaTipi
            // 
            this.txtIadeCalismaTipi.Location = new Point(325, 190);
            this.txtIadeCalismaTipi.Margin = new Padding(4);
            this.txtIadeCalismaTipi.Name = "txtIadeCalismaTipi";
            this.txtIadeCalismaTipi.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtIadeCalismaTipi.Properties.Appearance.Options.UseFont = true;
            this.txtIadeCalismaTipi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIadeCalismaTipi.Properties.ReadOnly = true;
            this.txtIadeCalismaTipi.Size = new Size(482, 24);
            this.txtIadeCalismaTipi.StyleController = this.layoutControl3;
            this.txtIadeCalismaTipi.TabIndex = 19;
            // 
            // chkCariKayit
            // 
            this.chkCariKayit.Enabled = false;
            this.chkCariKayit.Location = new Point(325, 246);
            this.chkCariKayit.Margin = new Padding(4);
            this.chkCariKayit.Name = "chkCariKayit";
            this.chkCariKayit.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.chkCariKayit.Properties.Appearance.Options.UseFont = true;
            this.chkCariKayit.Properties.Caption = "";
            this.chkCariKayit.Properties.ReadOnly = true;
            this.chkCariKayit.Size = new Size(482, 19);
            this.chkCariKayit.StyleController = this.layoutControl3;
            this.chkCariKayit.TabIndex = 22;
            // 
            // txtCariKodYapisi
            // 
            this.txtCariKodYapisi.Location = new Point(325, 269);
            this.txtCariKodYapisi.Margin = new Padding(4);
            this.txtCariKodYapisi.Name = "txtCariKodYapisi";
            this.txtCariKodYapisi.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtCariKodYapisi.Properties.Appearance.Options.UseFont = true;
            this.txtCariKodYapisi.Properties.ReadOnly = true;
            this.txtCariKodYapisi.Size = new Size(482, 24);
            this.txtCariKodYapisi.StyleController = this.layoutControl3;
            this.txtCariKodYapisi.TabIndex = 23;
            // 
            // txtYeniCariMuhKod
            // 
            this.txtYeniCariMuhKod.Location = new Point(325, 297);
            this.txtYeniCariMuhKod.Margin = new Padding(4);
            this.txtYeniCariMuhKod.Name = "txtYeniCariMuhKod";
            this.txtYeniCariMuhKod.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtYeniCariMuhKod.Properties.Appearance.Options.UseFont = true;
            this.txtYeniCariMuhKod.Properties.ReadOnly = true;
            this.txtYeniCariMuhKod.Size = new Size(482, 24);
            this.txtYeniCariMuhKod.StyleController = this.layoutControl3;
            this.txtYeniCariMuhKod.TabIndex = 23;
            // 
            // chkSatirBirlestir
            // 
            this.chkSatirBirlestir.Enabled = false;
            this.chkSatirBirlestir.Location = new Point(325, 325);
            this.chkSatirBirlestir.Margin = new Padding(4);
            this.chkSatirBirlestir.Name = "chkSatirBirlestir";
            this.chkSatirBirlestir.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.chkSatirBirlestir.Properties.Appearance.Options.UseFont = true;
            this.chkSatirBirlestir.Properties.Caption = "";
            this.chkSatirBirlestir.Properties.ReadOnly = true;
            this.chkSatirBirlestir.Size = new Size(482, 19);
            this.chkSatirBirlestir.StyleController = this.layoutControl3;
            this.chkSatirBirlestir.TabIndex = 22;
            // 
            // txtBaskiSayisi
            // 
            this.txtBaskiSayisi.Location = new Point(325, 348);
            this.txtBaskiSayisi.Margin = new Padding(4);
            this.txtBaskiSayisi.Name = "txtBaskiSayisi";
            this.txtBaskiSayisi.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtBaskiSayisi.Properties.Appearance.Options.UseFont = true;
            this.txtBaskiSayisi.Properties.ReadOnly = true;
            this.txtBaskiSayisi.Size = new Size(482, 24);
            this.txtBaskiSayisi.StyleController = this.layoutControl3;
            this.txtBaskiSayisi.TabIndex = 23;
            // 
            // txtFisLimiti
            // 
            this.txtFisLimiti.Location = new Point(325, 274);
            this.txtFisLimiti.Margin = new Padding(4);
            this.txtFisLimiti.Name = "txtFisLimiti";
            this.txtFisLimiti.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtFisLimiti.Properties.Appearance.Options.UseFont = true;
            this.txtFisLimiti.Properties.ReadOnly = true;
            this.txtFisLimiti.Size = new Size(482, 24);
            this.txtFisLimiti.StyleController = this.layoutControl3;
            this.txtFisLimiti.TabIndex = 23;
            // 
            // chkBilgiFisi
            // 
            this.chkBilgiFisi.Enabled = false;
            this.chkBilgiFisi.Location = new Point(325, 376);
            this.chkBilgiFisi.Margin = new Padding(4);
            this.chkBilgiFisi.Name = "chkBilgiFisi";
            this.chkBilgiFisi.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.chkBilgiFisi.Properties.Appearance.Options.UseFont = true;
            this.chkBilgiFisi.Properties.Caption = "";
            this.chkBilgiFisi.Properties.ReadOnly = true;
            this.chkBilgiFisi.Size = new Size(482, 19);
            this.chkBilgiFisi.StyleController = this.layoutControl3;
            this.chkBilgiFisi.TabIndex = 22;
            // 
            // txtEvrakSonlandirmaSekli
            // 
            this.txtEvrakSonlandirmaSekli.Location = new Point(325, 399);
            this.txtEvrakSonlandirmaSekli.Margin = new Padding(4);
            this.txtEvrakSonlandirmaSekli.Name = "txtEvrakSonlandirmaSekli";
            this.txtEvrakSonlandirmaSekli.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtEvrakSonlandirmaSekli.Properties.Appearance.Options.UseFont = true;
            this.txtEvrakSonlandirmaSekli.Properties.ReadOnly = true;
            this.txtEvrakSonlandirmaSekli.Size = new Size(482, 24);
            this.txtEvrakSonlandirmaSekli.StyleController = this.layoutControl3;
            this.txtEvrakSonlandirmaSekli.TabIndex = 23;
            // 
            // chkEArsivKasa
            // 
            this.chkEArsivKasa.Enabled = false;
            this.chkEArsivKasa.Location = new Point(325, 330);
            this.chkEArsivKasa.Margin = new Padding(4);
            this.chkEArsivKasa.Name = "chkEArsivKasa";
            this.chkEArsivKasa.Properties.Caption = "";
            this.chkEArsivKasa.Properties.ReadOnly = true;
            this.chkEArsivKasa.Size = new Size(482, 19);
            this.chkEArsivKasa.StyleController = this.layoutControl3;
            this.chkEArsivKasa.TabIndex = 24;
            // 
            // txtEArsivFisLimiti
            // 
            this.txtEArsivFisLimiti.Location = new Point(325, 302);
            this.txtEArsivFisLimiti.Margin = new Padding(4);
            this.txtEArsivFisLimiti.Name = "txtEArsivFisLimiti";
            this.txtEArsivFisLimiti.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtEArsivFisLimiti.Properties.Appearance.Options.UseFont = true;
            this.txtEArsivFisLimiti.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtEArsivFisLimiti.Properties.MaskSettings.Set("mask", "n");
            this.txtEArsivFisLimiti.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.txtEArsivFisLimiti.Properties.ReadOnly = true;
            this.txtEArsivFisLimiti.Properties.UseMaskAsDisplayFormat = true;
            this.txtEArsivFisLimiti.Size = new Size(482, 24);
            this.txtEArsivFisLimiti.StyleController = this.layoutControl3;
            this.txtEArsivFisLimiti.TabIndex = 23;
            // 
            // txtFaturaEvrakSeri
            // 
            this.txtFaturaEvrakSeri.Location = new Point(325, 106);
            this.txtFaturaEvrakSeri.Margin = new Padding(4);
            this.txtFaturaEvrakSeri.Name = "txtFaturaEvrakSeri";
            this.txtFaturaEvrakSeri.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.txtFaturaEvrakSeri.Properties.Appearance.Options.UseFont = true;
            this.txtFaturaEvrakSeri.Properties.ReadOnly = true;
            this.txtFaturaEvrakSeri.Size = new Size(482, 24);
            this.txtFaturaEvrakSeri.StyleController = this.layoutControl3;
            this.txtFaturaEvrakSeri.TabIndex = 17;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.txtFisDizayni;
            this.layoutControlItem29.Location = new Point(0, 312);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new Size(590, 24);
            this.layoutControlItem29.Text = "Fiş Dizaynı";
            this.layoutControlItem29.TextSize = new Size(241, 16);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.txtFaturaDizayn;
            this.layoutControlItem31.Location = new Point(0, 336);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new Size(590, 24);
            this.layoutControlItem31.Text = "Fatura Dizaynı";
            this.layoutControlItem31.TextSize = new Size(241, 16);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.txtIadeEvrakDizayn;
            this.layoutControlItem33.Location = new Point(0, 360);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new Size(590, 24);
            this.layoutControlItem33.Text = "İade Evrak Dizaynı";
            this.layoutControlItem33.TextSize = new Size(241, 16);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.tabbedControlGroup1});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Size = new Size(831, 466);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.AppearanceItemCaption.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.layoutControlItem21.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem21.Control = this.txtKasaNo;
            this.layoutControlItem21.Location = new Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new Size(811, 28);
            this.layoutControlItem21.Text = "Kasa No";
            this.layoutControlItem21.TextSize = new Size(297, 16);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.AppearanceItemCaption.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.tabbedControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.tabbedControlGroup1.AppearanceTabPage.Header.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.tabbedControlGroup1.AppearanceTabPage.Header.Options.UseFont = true;
            this.tabbedControlGroup1.Location = new Point(0, 28);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new Size(811, 418);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup3});
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem62,
            this.layoutControlItem32,
            this.layoutControlItem30,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.emptySpaceItem1});
            this.layoutControlGroup3.Location = new Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(787, 368);
            this.layoutControlGroup3.Text = "Detay Ayarlar";
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.txtEvrakSeri;
            this.layoutControlItem28.Location = new Point(0, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new Size(787, 28);
            this.layoutControlItem28.Text = "Fiş Evrak Serisi";
            this.layoutControlItem28.TextSize = new Size(297, 16);
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.txtFaturaEvrakSeri;
            this.layoutControlItem62.ControlAlignment = ContentAlignment.TopLeft;
            this.layoutControlItem62.CustomizationFormText = "İade Evrak Serisi";
            this.layoutControlItem62.Location = new Point(0, 28);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new Size(787, 28);
            this.layoutControlItem62.Text = "Fatura Evrak Serisi";
            this.layoutControlItem62.TextSize = new Size(297, 16);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.txtIadeEvrakSeri;
            this.layoutControlItem32.Location = new Point(0, 56);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new Size(787, 28);
            this.layoutControlItem32.Text = "İade Evrak Serisi";
            this.layoutControlItem32.TextSize = new Size(297, 16);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.txtFaturaSeri;
            this.layoutControlItem30.Location = new Point(0, 84);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new Size(787, 28);
            this.layoutControlItem30.Text = "e-Arşiv Serisi";
            this.layoutControlItem30.TextSize = new Size(297, 16);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.txtIadeCalismaTipi;
            this.layoutControlItem34.Location = new Point(0, 112);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new Size(787, 28);
            this.layoutControlItem34.Text = "İade Evrağı Çalışma Tipi";
            this.layoutControlItem34.TextSize = new Size(297, 16);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.txtSMuhEvrakSeri;
            this.layoutControlItem35.Location = new Point(0, 140);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new Size(787, 28);
            this.layoutControlItem35.Text = "Sonradan Muhasebeleşen Evrak Serisi";
            this.layoutControlItem35.TextSize = new Size(297, 16);
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.chkCariKayit;
            this.layoutControlItem43.Location = new Point(0, 168);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new Size(787, 23);
            this.layoutControlItem43.Text = "Cari Kayıt Yapabilir";
            this.layoutControlItem43.TextSize = new Size(297, 16);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.txtCariKodYapisi;
            this.layoutControlItem44.Location = new Point(0, 191);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new Size(787, 28);
            this.layoutControlItem44.Text = "Cari Kod Yapısı";
            this.layoutControlItem44.TextSize = new Size(297, 16);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.txtYeniCariMuhKod;
            this.layoutControlItem45.CustomizationFormText = "Cari Kod Yapısı";
            this.layoutControlItem45.Location = new Point(0, 219);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new Size(787, 28);
            this.layoutControlItem45.Text = "Yeni Cari Kart Muhasebe Kodu";
            this.layoutControlItem45.TextSize = new Size(297, 16);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.chkSatirBirlestir;
            this.layoutControlItem46.CustomizationFormText = "Cari Kayıt Yapabilir";
            this.layoutControlItem46.Location = new Point(0, 247);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new Size(787, 23);
            this.layoutControlItem46.Text = "Ana Ürün Kullanıldığında Satır Birleştirme";
            this.layoutControlItem46.TextSize = new Size(297, 16);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.txtBaskiSayisi;
            this.layoutControlItem47.CustomizationFormText = "Cari Kod Yapısı";
            this.layoutControlItem47.Location = new Point(0, 270);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new Size(787, 28);
            this.layoutControlItem47.Text = "Satış Evrağı Baskı Sayısı";
            this.layoutControlItem47.TextSize = new Size(297, 16);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.chkBilgiFisi;
            this.layoutControlItem49.CustomizationFormText = "Cari Kayıt Yapabilir";
            this.layoutControlItem49.Location = new Point(0, 298);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new Size(787, 23);
            this.layoutControlItem49.Text = "Bilgi Fişi Basımı Sorulsun";
            this.layoutControlItem49.TextSize = new Size(297, 16);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.txtEvrakSonlandirmaSekli;
            this.layoutControlItem50.CustomizationFormText = "Cari Kod Yapısı";
            this.layoutControlItem50.Location = new Point(0, 321);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new Size(787, 28);
            this.layoutControlItem50.Text = "Evrak Sonlandırma Şekli";
            this.layoutControlItem50.TextSize = new Size(297, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 349);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(787, 19);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem48,
            this.layoutControlItem60,
            this.layoutControlItem53});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(787, 368);
            this.layoutControlGroup1.Text = "Genel Ayarlar";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.txtPerakendeCari;
            this.layoutControlItem20.Location = new Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new Size(787, 28);
            this.layoutControlItem20.Text = "Perakende Satış Müşterisi";
            this.layoutControlItem20.TextSize = new Size(297, 16);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtAnaKasaKodu;
            this.layoutControlItem22.Location = new Point(0, 28);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new Size(787, 28);
            this.layoutControlItem22.Text = "Ana Kasa Kodu";
            this.layoutControlItem22.TextSize = new Size(297, 16);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.txtKasaKodu;
            this.layoutControlItem23.Location = new Point(0, 56);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new Size(787, 28);
            this.layoutControlItem23.Text = "Kasa Kodu";
            this.layoutControlItem23.TextSize = new Size(297, 16);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.txtDepo;
            this.layoutControlItem24.Location = new Point(0, 84);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new Size(787, 28);
            this.layoutControlItem24.Text = "Depo";
            this.layoutControlItem24.TextSize = new Size(297, 16);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.txtSrmMerkezi;
            this.layoutControlItem25.Location = new Point(0, 112);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new Size(787, 28);
            this.layoutControlItem25.Text = "Sorumluluk Merkezi Kodu";
            this.layoutControlItem25.TextSize = new Size(297, 16);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.txtProjeKodu;
            this.layoutControlItem26.Location = new Point(0, 140);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new Size(787, 28);
            this.layoutControlItem26.Text = "Proje Kodu";
            this.layoutControlItem26.TextSize = new Size(297, 16);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.txtFiyatListeNo;
            this.layoutControlItem27.Location = new Point(0, 168);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new Size(787, 28);
            this.layoutControlItem27.Text = "Fiyat Listesi Numarası";
            this.layoutControlItem27.TextSize = new Size(297, 16);
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.txtFisLimiti;
            this.layoutControlItem48.CustomizationFormText = "Cari Kod Yapısı";
            this.layoutControlItem48.Location = new Point(0, 196);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new Size(787, 28);
            this.layoutControlItem48.Text = "Fiş TL Limiti";
            this.layoutControlItem48.TextSize = new Size(297, 16);
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.txtEArsivFisLimiti;
            this.layoutControlItem60.ControlAlignment = ContentAlignment.TopLeft;
            this.layoutControlItem60.CustomizationFormText = "Cari Kod Yapısı";
            this.layoutControlItem60.Location = new Point(0, 224);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new Size(787, 28);
            this.layoutControlItem60.Text = "E-Arşiv Fiş Limiti";
            this.layoutControlItem60.TextSize = new Size(297, 16);
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.chkEArsivKasa;
            this.layoutControlItem53.Location = new Point(0, 252);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new Size(787, 116);
            this.layoutControlItem53.Text = "E-Arşiv Kasa";
            this.layoutControlItem53.TextSize = new Size(297, 16);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new Point(6, 11);
            this.labelControl1.Margin = new Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(779, 27);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "ERP AYARLARI :";
            // 
            // frmErpInfo
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 514);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.layoutControl3);
            this.Controls.Add(this.btnClose);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "frmErpInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Erp Ayarları";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtKasaNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerakendeCari.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnaKasaKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKasaKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrmMerkezi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjeKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiyatListeNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFisDizayni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaDizayn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeEvrakDizayn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvrakSeri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaSeri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeEvrakSeri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMuhEvrakSeri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIadeCalismaTipi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCariKayit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCariKodYapisi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYeniCariMuhKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSatirBirlestir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaskiSayisi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFisLimiti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBilgiFisi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvrakSonlandirmaSekli.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEArsivKasa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEArsivFisLimiti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaturaEvrakSeri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
