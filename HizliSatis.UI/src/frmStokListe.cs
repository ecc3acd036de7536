/*
 * Shows the local product list in a grid and returns the picked product or products to the caller
 * through DialogResult.OK and the SelectedProduct and SelectedProducts properties. At load it
 * restores the saved grid layout, binds the product list from IDataService, and restores the
 * find-filter field and condition from AppSettings; the lookup handlers write any change back to
 * the settings and into the grid's find options. Typing in the filter box runs the grid's find
 * filter once it reaches three characters. Barcode labels print through an XtraReport loaded from
 * a design file in the PrintLayout folder. Price changes go to the central service and are then
 * pulled back with the sync service before the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrintingLinks;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Controls;
using HizliSatis.UI.Properties;
using HizliSatis.Service.Interfaces;
using HizliSatis.Service;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraSplashScreen;
using Stok = HizliSatis.Data.Entities.Stok;
using Image = System.Drawing.Image;
using Barkod = HizliSatis.Data.Entities.Barkod;

namespace HizliSatis.UI
{
    public partial class frmStokListe : XtraForm
    {
        /// <summary>
        /// Resolved in the constructor and resolved again by LoadData and by the empty-filter
        /// reload, so each reload uses a freshly resolved instance.
        /// </summary>
        private IDataService _dataService;
        /// <summary>
        /// Unit of work used only by DeleteProduct, for the Stok lookup and its raw delete
        /// statements.
        /// </summary>
        private IUnitOfWork _uow;

        /// <summary>
        /// Single result for the caller; Sec sets it from the focused row only when no checkbox
        /// rows are selected.
        /// </summary>
        public StokListItemDto SelectedProduct { get; set; }

        /// <summary>
        /// Pulls stock, barcode and price data into the local store; it is called before reloads so
        /// the grid shows current values.
        /// </summary>
        private ISyncService syncService { get; set; }
        
        /// <summary>
        /// Built anew on every read from the grid's checkbox selection, so the list is never shared
        /// between calls.
        /// </summary>
        public List<StokListItemDto> SelectedProducts
        {
            get
            {
                List<StokListItemDto> lstSelected = new List<StokListItemDto>();

                var indexes = viewStok.GetSelectedRows();

                // With no checked rows the focused row stands in, so the list always has one
                // entry, and that entry is null when no row is focused.
                if (indexes.Length == 0)
                {
                    lstSelected.Add(viewStok.GetFocusedRow() as StokListItemDto);
                }
                else
                {
                    for (int i = 0; i < indexes.Length; i++)
                    {
                        var row = indexes[i];
                        // Negative handles are group rows, which carry no StokListItemDto, so they
                        // are skipped.
                        if (row < 0) continue;
                        lstSelected.Add(viewStok.GetRow(indexes[i]) as StokListItemDto);
                    }
                }
            

                return lstSelected;
            }
        }


        /// <summary>
        /// Field initialisers run before the constructor body, so the API service is resolved
        /// before InitializeComponent.
        /// </summary>
        readonly IApiService apiService = IocBuilder.Instance.Resolve<IApiService>();
        public frmStokListe()
        {
            InitializeComponent();


            _dataService = IocBuilder.Instance.Resolve<IDataService>();
            _uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
            syncService = IocBuilder.Instance.Resolve<ISyncService>();

            // Only a screen smaller than 1366x768 in both directions opens maximised: 1280x720
            // does, but 1280x1024 does not, because its height is at least 768.
            var width = Screen.PrimaryScreen.Bounds.Width;
            var height = Screen.PrimaryScreen.Bounds.Height;

            if (width < 1366 && height <768) this.WindowState = FormWindowState.Maximized;
          
            SetBinding();

            
            Shown += (s, e) =>
            {
                // Posts the focus call so that it runs after the Shown processing finishes; the
                // filter box then has the caret when the user starts typing.
                this.BeginInvoke(new Action(() =>  
                {
                    txtFiltre.Focus();
                
                }));
            };

            Load += (s, e) =>
            {

                string layoutFile = Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "Layout", "ProductListPanel.xml");
                if (System.IO.File.Exists(layoutFile))
                {
                    // A layout file that cannot be read is overwritten with the current designer
                    // layout, so the next load starts from a readable file.
                    try
                    {
                        viewStok.RestoreLayoutFromXml(Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "Layout", "ProductListPanel.xml"));
                    }
                    catch (Exception)
                    {
                        viewStok.SaveLayoutToXml(Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "Layout", "ProductListPanel.xml"));
                    }
                }

               
              
                // LoadData returns null for an empty result, which leaves the grid with no rows.
                gridControl1.DataSource = LoadData();
                viewStok.OptionsView.ShowColumnHeaders = true;
                 

                var filter = DropDownFilterManager<ProductFilterType>.GetFilterFields();


                var filtertype = DropDownFilterManager<ProductFilterType>.GetFilterTypes();

                gleSearchField.Properties.DataSource = filter;
                gleSearchType.Properties.DataSource = filtertype;
                // Setting these values raises the EditValueChanged handlers, which copy them into
                // the grid's find condition and columns; the type is set before the field.
                gleSearchType.EditValue = SettingsManager.AppSettings.StokFiltreTipi;
                // A null stored field becomes an empty string, which the field handler still saves
                // and passes on as the find column list.
                gleSearchField.EditValue = SettingsManager.AppSettings.StokFiltreAlani == null ? "" : SettingsManager.AppSettings.StokFiltreAlani;

            };

          
           
            // Saves the column layout on every close, whatever the dialog result, so widths and
            // order persist to the next opening.
            this.FormClosed += (s, e) =>
            {
                viewStok.SaveLayoutToXml(Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "Layout", "ProductListPanel.xml"));
            };

            viewStok.RowClick += (s, e) =>
            {
                // Only a double click on a data row picks it; group rows have negative handles and
                // are ignored.
                if (e.Clicks == 2 && e.RowHandle > -1)
                    Sec();
            };

            // The same rule is checked again in priceButton_ElementMouseClick: a SrvYetkilisi
            // user, or FiyatDegisikligiYapabilir set to Evet, keeps the price
            // button.
            if (ActiveSession.ActiveUser.SrvYetkilisi || SettingsManager.AuthoritySettings.FiyatDegisikligiYapabilir == AuthorityTypes.Evet)
            {
               
            }
            else
            {
                priceButton.Visible = false;
            }
        }

        private void searchBox_ElementMouseClick(object sender, DevExpress.Utils.Html.DxHtmlElementMouseEventArgs e)
        {

            // Every button in the search box does nothing while the grid has no data source or no
            // rows.
            if (viewStok.DataSource != null && viewStok.RowCount !=0)
            {

               
            // With OtomatikAra on, the search button is ignored because txtFiltre_TextChanged
            // already filters while the user types.
            if (e.ElementId == "btnSearch" && !SettingsManager.AppSettings.OtomatikAra)
            {
                ApplyFilter();
            }

            if (e.ElementId == "btnKeyboard")
            {
                // Toggles the docked on-screen keyboard below the grid.
                hccKeyboard.Visible = !hccKeyboard.Visible;
            }

            if (e.ElementId == "btnOk")
            {
                Sec();
            }

            if (e.ElementId == "btnWareHouse")
            {
                // Opens the warehouse stock dialog for the focused row's stock code.
                var stokKodu = (viewStok.GetFocusedRow() as StokListItemDto).StokKodu;
                var frm= new frmDepoDurum();
                frm.StokKodu = stokKodu;
                frm.ShowDialog();
                frm.Dispose();
            }
            }
        }

        /// <summary>
        /// Confirms the choice and closes the modal form by setting DialogResult.
        /// </summary>
        void Sec()
        {


            var indexes = viewStok.GetSelectedRows();

            // The focused row becomes SelectedProduct only when no checkbox rows are selected.
            if (indexes.Length == 0)
            {
                SelectedProduct = viewStok.GetFocusedRow() as StokListItemDto;
            }
            if (SelectedProduct==null  && indexes.Length == 0)
            {
                frmMesajDialog.ShowError(new string[] { "Uyarı", "Lütfen bir kayıt seçiniz!" });
                return;
            }

            for (int i = 0; i < indexes.Length; i++)
            {
                var row = indexes[i];
                if (row < 0) continue;
                SelectedProducts.Add(viewStok.GetRow(indexes[i]) as StokListItemDto);
            }
            
            DialogResult = DialogResult.OK;
        }

        #region Methods

        /// <summary>
        /// Two-way binds the label design combo to AppSettings.EtiketDizaynAdi, so picking a design
        /// updates the setting at once through OnPropertyChanged; the combo's items are then filled
        /// from the design files.
        /// </summary>
        private void SetBinding()
        {
            BindingSource bsAppSetting = new BindingSource();
            bsAppSetting.DataSource = SettingsManager.AppSettings;

            cmbEtiketDizayn.DataBindings.Add("EditValue", bsAppSetting, "EtiketDizaynAdi", true, DataSourceUpdateMode.OnPropertyChanged);

            FillDizaynList();
        }

        /// <summary>
        /// Refills the combo with the design files found in PrintLayout; the designer handlers call
        /// it again after the design form closes, so new designs appear in the list.
        /// </summary>
        public void FillDizaynList()
        {
            cmbEtiketDizayn.Properties.Items.Clear();
            cmbEtiketDizayn.Properties.Items.AddRange(Core.Helper.IOHelper.GetFiles(Core.Helper.IOHelper.GetAppPath(), "PrintLayout", "*.etk").ToList());
        }

        /// <summary>
        /// Prints labels for one barcode with the design named in AppSettings. A missing design
        /// file, a null label data source and a print exception each end in a message dialog
        /// instead of an exception.
        /// </summary>
        void EtiketYazdir(string barkod)
        {
            string etiketDizayn = SettingsManager.AppSettings.EtiketDizaynAdi;

            string rprtFilePath = Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "PrintLayout", etiketDizayn + ".etk");

            if (File.Exists(rprtFilePath))
            {

                var labelDataSource = DocumentPrint.GetLabel(barkod);

                if (labelDataSource != null)
                {
                    var report = new XtraReport();
                    report.LoadLayout(rprtFilePath);
                    report.DataSource = labelDataSource;

                    // RollPaper follows the default-printer continuous paper setting; with sheet
                    // paper a page break is added to the first control of the first band.
                    report.RollPaper = SettingsManager.AppSettings.VarsayilanYaziciSurekliKagit;

                    if (!report.RollPaper)
                    {
                        var pageBreak = new XRPageBreak();
                        // The break shows on every data row whose index is a non-zero multiple of
                        // VarsayilanYaziciFisSatirSayisi: with 10, breaks come before rows 10, 20
                        // and 30, and never before row 0.
                        pageBreak.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[DataSource.CurrentRowIndex]!=0 And [DataSource.CurrentRowIndex] % " + SettingsManager.AppSettings.VarsayilanYaziciFisSatirSayisi.ToString() + " = 0"));

                        report.Bands[0].Controls[0].Controls.Add(pageBreak);
                    }

                    try
                    {
                        string yaziciAdi = SettingsManager.AppSettings.EtiketYazici;

                        // A configured label printer prints without a prompt; with no name the
                        // system print dialog lets the user choose.
                        if (!string.IsNullOrEmpty(yaziciAdi))
                        {
                            report.Print(yaziciAdi);
                        }
                        else
                        {
                            report.PrintDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        frmMesajDialog.ShowError(new string[] { "Uyarı", "Yazdırılamadı !", ex.Message });
                    }
                }
                else
                    frmMesajDialog.ShowError(new string[] { "Uyarı", "Yazdırılacak veri okunamadı !" });
            }
            else
                frmMesajDialog.ShowError(new string[] { "Uyarı", "Etiket tasarımı bulunamadı !" });

        }

        /// <summary>
        /// Lists local products matching the current filter box text, and returns null rather than
        /// an empty list.
        /// </summary>
        List<StokListItemDto> LoadData()
        {
            _dataService = IocBuilder.Instance.Resolve<IDataService>();
            List<StokListItemDto> liste = _dataService.ListStok(txtFiltre.Text);
            return liste.Count != 0 ? liste : null;
        }

        #endregion

        private void txtFiltre_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter applies the filter whether or not OtomatikAra is on.
            if (e.KeyCode == Keys.Return)
            {
                ApplyFilter();
              
            }
        }

        /// <summary>
        /// Asks for confirmation and then removes the focused product and its records with raw
        /// statements: barcodes, prices, the promotion rows and documents of its movements, the
        /// movements, the promotion and lot rows by stock code, and finally the Stok row.
        /// </summary>
        void DeleteProduct()
        {

            var dialogResult =
                   frmMesajDialog.ShowConfirmDialog(new string[] { "Uyarı", "Seçilen kayıt ve bağlı tüm hareketleri silinecektir,işlemi onaylıyor musunuz?" });

            if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                return;

            SelectedProduct = viewStok.GetFocusedRow() as StokListItemDto;

            var stok = _uow.Stok.FindOne(s => s.Kodu == SelectedProduct.StokKodu);

            if (stok == null)
            {
                return;
            }

            // Doubles any single quote in the stock code so it can sit inside the quoted literals
            // in the statements below.
            var stokKodu = stok.Kodu == null ? null : stok.Kodu.Replace("'", "''");

            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.Barkod)} Where {nameof(Data.Entities.Barkod.StokId)} ={stok.Id}");

            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.Fiyat)} Where {nameof(Data.Entities.Fiyat.StokId)} ={stok.Id}");
            // Promotion rows and documents are removed through a subquery on Hareket, so they must
            // run before Hareket is deleted, or the subqueries would find no movement rows.
            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.HareketPromosyon)} Where {nameof(Data.Entities.HareketPromosyon.EvrakId)} IN (Select {nameof(Data.Entities.Hareket.EvrakId)} From {nameof(Data.Entities.Hareket)} Where {nameof(Data.Entities.Hareket.StokId)}={stok.Id})");
            _uow.ExecuteQuery(
                  $"Delete From {nameof(Data.Entities.Evrak)} Where {nameof(Data.Entities.Evrak.Id)} IN (Select {nameof(Data.Entities.Hareket.EvrakId)} From {nameof(Data.Entities.Hareket)} Where {nameof(Data.Entities.Hareket.StokId)}={stok.Id})");

            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.Hareket)} Where {nameof(Data.Entities.Hareket.StokId)}={stok.Id}");
            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.PromosyonKriterUrun)} Where {nameof(Data.Entities.PromosyonKriterUrun.StokKodu)} = '{stokKodu}'");
            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.PromosyonUrun)} Where {nameof(Data.Entities.PromosyonUrun.StokKodu)} = '{stokKodu}'");
            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.PartiLot)} Where {nameof(Data.Entities.PartiLot.StokKodu)} = '{stokKodu}'");
            _uow.ExecuteQuery(
                $"Delete From {nameof(Data.Entities.Stok)} Where {nameof(Data.Entities.Stok.Id)} ={stok.Id}");

            gridControl1.DataSource = LoadData();
        }

        void OnButtonClick(object sender, DevExpress.Utils.Html.DxHtmlElementMouseEventArgs e)
        {
            if (e.ElementId == "btnSelect")
            {
                SelectedProduct = viewStok.GetFocusedRow() as StokListItemDto;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            if (e.ElementId == "btnDelete")
            {
                if (!LogonHelper.User.SrvYetkilisi)
                    frmMesajDialog.ShowError(new string[] { "Uyarı", "Bu işlemi yapma yetkiniz yok!" });
                else
                    DeleteProduct();
            }
        }

        private void hccKeyboard_ElementMouseClick(object sender, DevExpress.Utils.Html.DxHtmlElementMouseEventArgs e)
        {
            // Contains("button") also matches "action-button", so only elements with neither
            // class, or any element with an "img" class, send their Id as keystrokes.
            if ((!e.Element.ClassName.Contains("button") && !e.Element.ClassName.Contains("action-button")) || e.Element.ClassName.Contains("img"))
            {
                // SendKeys types into the focused control, so the filter box is focused first.
                txtFiltre.Focus();
                SendKeys.Send(e.Element.Id.ToString());
            }
        }

        private void cmbEtiketDizayn_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Plus button and opens the report designer on a new report bound to
            // sample label data.
            if (e.Button.Index == 1)
            {
                var report = new XtraReport();
                report.DataSource = DocumentPrint.GetSampleLabel();

                XRDesignForm frmDesign = new XRDesignForm();
                XRDesignMdiController mdiController2 = frmDesign.DesignMdiController;
                // The designer's own save command is hidden; saving goes through
                // EtiketSaveCommandHandler, which is attached in mdiController2_DesignPanelLoaded.
                mdiController2.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None); ;
                mdiController2.DesignPanelLoaded += new DesignerLoadedEventHandler(mdiController2_DesignPanelLoaded);
                mdiController2.OpenReport(report);
                frmDesign.ShowDialog();

                FillDizaynList();

                if (mdiController2.ActiveDesignPanel != null)
                {
                    mdiController2.ActiveDesignPanel.CloseReport();
                }
                frmDesign.Dispose();
                report.Dispose();
            }
            else if (e.Button.Index == 2)
            {
                // Index 2 is the Search button and opens the selected design for editing; a null
                // or empty selection stops before any file is loaded.
                if (cmbEtiketDizayn.EditValue == null)
                    return;
                string dzFileName = cmbEtiketDizayn.EditValue.ToString();

                if (String.IsNullOrEmpty(dzFileName))
                {
                    XtraMessageBox.Show("Lütfen etiket tasarımı seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                var report = new XtraReport();
                report.LoadLayout(Core.Helper.IOHelper.Combine(Core.Helper.IOHelper.GetAppPath(), "PrintLayout", dzFileName + ".etk"));
                // The Tag carries the design's file name along with the report inside the
                // designer.
                report.Tag = dzFileName + ".etk";
                report.DataSource = DocumentPrint.GetSampleLabel();

                XRDesignForm frmDesign = new XRDesignForm();
                XRDesignMdiController mdiController2 = frmDesign.DesignMdiController;
                mdiController2.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None); ;
                mdiController2.DesignPanelLoaded += new DesignerLoadedEventHandler(mdiController2_DesignPanelLoaded);
                mdiController2.OpenReport(report);
                frmDesign.ShowDialog();

                FillDizaynList();

                if (mdiController2.ActiveDesignPanel!=null)
                {
                    mdiController2.ActiveDesignPanel.CloseReport();
                }
                frmDesign.Dispose();
                report.Dispose();
            }
            else if (e.Button.Index == 3)
            {
                ((ComboBoxEdit)sender).EditValue = null;
            }

        }

        /// <summary>
        /// Runs for each design panel the designer loads and attaches EtiketSaveCommandHandler to it.
        /// </summary>
        private void mdiController2_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = (XRDesignPanel)sender;
            panel.AddCommandHandler(new EtiketSaveCommandHandler(panel));
        }

        private void viewStok_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

            // Colours only the focused row, with HighPriority so that the even-row appearance
            // cannot override it; the skin's Question colour is drawn at alpha 200 with white
            // text.
            if (e.RowHandle == viewStok.FocusedRowHandle)
            {
                e.HighPriority = true;
                e.Appearance.BackColor = Color.FromArgb(200, DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question);
                e.Appearance.ForeColor = Color.White;
            }
        }

        void ApplyFilter()
        {
            // Shows the three-letter warning only when gridView1, the search type popup view, has
            // no rows and the text is shorter than three characters; otherwise the filter always
            // runs.
            if (gridView1.RowCount==0 && txtFiltre.Text.Length < 3)
            {
                frmMesajDialog.ShowError(new string[] { "Uyarı", "En az 3 harf girmelisiniz" });
            }
            else { 
            // For the Like condition, spaces become wildcards and the text is wrapped in percent
            // signs: "red apple" becomes "%red%apple%".
            var filterText = SettingsManager.AppSettings.StokFiltreTipi == (int)DevExpress.Data.Filtering.FilterCondition.Like ? "%" + txtFiltre.Text.Replace(" ", "%") + "%" : txtFiltre.Text;

            viewStok.ApplyFindFilter(filterText);
            // Focuses the first row of the filtered result, so that Enter or the OK button picks
            // the top match.
            viewStok.FocusedRowHandle = 0;
            }
        }

        private void txtFiltre_TextChanged(object sender, EventArgs e)
        {
            // Automatic search works only with OtomatikAra on; otherwise filtering waits for Enter
            // or the search button.
            if(SettingsManager.AppSettings.OtomatikAra)
            {
                if (txtFiltre.Text.Length >= 3)
                {
                    ApplyFilter();
                }
                else
                {

                    // Below three characters an active find filter is cleared, and the first row
                    // is focused again.
                    if (!String.IsNullOrWhiteSpace(viewStok.FindFilterText))
                    {
                        viewStok.ClearFindFilter();
                        viewStok.FocusedRowHandle = 0;
                    }
                }

                // An empty box imports stock, barcodes and prices and then rebinds the full list,
                // so a cleared search also refreshes the local data.
                if (txtFiltre.Text.Length==0)
                {
                    syncService.ImportStok();
                    syncService.ImportBarkod();
                    syncService.ImportFiyat();
                    _dataService = IocBuilder.Instance.Resolve<IDataService>();
                    List<StokListItemDto> liste = _dataService.ListStok(txtFiltre.Text);
                    // Binds the list directly instead of through LoadData, so an empty result
                    // binds as an empty list rather than null.
                    gridControl1.DataSource = liste;
                }
            }

        }

        private void designBox_ElementMouseClick(object sender, DevExpress.Utils.Html.DxHtmlElementMouseEventArgs e)
        {
            if (e.ElementId == "btnPrintLabel")
            {
                // Prints only the focused row's barcode, even when several rows are checked.
                var item = viewStok.GetFocusedRow() as StokListItemDto;
                if (item == null) return;
                var barkod = item.Barkodu;

                EtiketYazdir(barkod);
            }
        }

        private void gleSearchField_EditValueChanged(object sender, EventArgs e)
        {

            // Saves the chosen find column to the settings file and applies it to the grid's find
            // filter.
            if (gleSearchField.EditValue == null) return;
            SettingsManager.AppSettings.StokFiltreAlani = gleSearchField.EditValue.ToString();
            SettingsManager.Save();
            viewStok.OptionsFind.FindFilterColumns = SettingsManager.AppSettings.StokFiltreAlani;
        }

        private void gleSearchType_EditValueChanged(object sender, EventArgs e)
        {
            // The stored integer is cast to FilterCondition, so the lookup values must match that
            // enum; the parser is set to And so that every typed word has to match.
            if (gleSearchType.EditValue == null) return;
            SettingsManager.AppSettings.StokFiltreTipi = Convert.ToInt32(gleSearchType.EditValue);
            SettingsManager.Save();
            viewStok.OptionsFind.ParserKind = DevExpress.Data.Filtering.FindPanelParserKind.And;
            viewStok.OptionsFind.Condition = (DevExpress.Data.Filtering.FilterCondition)SettingsManager.AppSettings.StokFiltreTipi;
        }

        private void designBox_Click(object sender, EventArgs e)
        {

        }

        private void priceButton_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void priceButton_ElementMouseClick(object sender, DevExpress.Utils.Html.DxHtmlElementMouseEventArgs e)
        {
            if (e.ElementId == "btnChangePrice")
            {

                // Rechecks the authority rule from the constructor at click time.
                if (ActiveSession.ActiveUser.SrvYetkilisi || SettingsManager.AuthoritySettings.FiyatDegisikligiYapabilir == AuthorityTypes.Evet)
                {
                    var item = (viewStok.GetFocusedRow() as StokListItemDto);
                    // The focused handle is kept so that focus can return to the same position
                    // after the grid is reloaded.
                    int focusedIndex = viewStok.FocusedRowHandle;

                    if (item != null)
                    {
                        var frmFiyatGir = new frmInput(frmInput.FormTipi.StokListFiyatGirisi);
                        frmFiyatGir.ResultFiyat = item.Fiyat;
                        if (frmFiyatGir.ShowDialog() == DialogResult.OK)
                        {

                            // An overlay covers the grid while the service call runs; the success and
                            // the failure path close it before their message is shown, an exception too.
                            var guncellemeDialog = SplashScreenManager.ShowOverlayForm(gridControl1);

                            try
                            {
                                // The result is a pair: Item1 reports success and Item2 carries the
                                // error text shown when it fails.
                                var updateFiyatResponse = apiService.FiyatGuncelle(item.StokKodu, item.BirimNo, frmFiyatGir.ResultFiyat, (int)item.DepoNo);
                            
                                if(updateFiyatResponse.Item1)
                                {
                                    // Pulls the new price back into the local store before reloading,
                                    // so the grid shows the updated value.
                                    syncService.ImportFiyat();
                                    gridControl1.DataSource = LoadData();
                                    viewStok.FocusedRowHandle = focusedIndex;
                                    SplashScreenManager.CloseOverlayForm(guncellemeDialog);
                                
                                    frmMesajDialog.ShowInfo(new string[] {"Bilgi", "Fiyat güncellendi."});
                                }
                                else
                                {
                                    SplashScreenManager.CloseOverlayForm(guncellemeDialog);
                                    frmMesajDialog.ShowError(new string[] { "Hata", updateFiyatResponse.Item2 });

                                }
                            }
                            catch
                            {
                                // A failed call, import or reload still takes the overlay off the grid.
                                SplashScreenManager.CloseOverlayForm(guncellemeDialog);
                                throw;
                            }


                           

                        }
                                
                }
                else
                {
                    frmMesajDialog.ShowError(new string[] { "Uyarı", "Lütfen bir kayıt seçiniz" });
                }
                }
            }
            
          
        }
    }
}
