/*
 * Shows a touch-screen search dialog. It lists products, customers, packages or sellers from the
 * data service and returns the picked record through public properties once DialogResult is OK.
 * Callers set FormTipi before showing the form, because Load and every search, pick and delete
 * branch switch on it. Typing in txtInput, from either keyboard, drives the search, and the arrow
 * keys and Enter move through and pick grid rows. For products the dialog also prints and designs
 * labels. It can also delete the focused record and its linked rows with direct SQL, and it saves
 * or restores one grid layout file per list type.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraSplashScreen;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HizliSatis.UI
{
    public partial class frmListe : DevExpress.XtraEditors.XtraForm
    {
        #region Field

        /// <summary>
        /// Both are resolved from the container in the constructor. Searches go through dataServis,
        /// while record lookups and delete statements go through _uow.
        /// </summary>
        IDataService dataServis;
        Core.DataAccess.IUnitOfWork _uow;
        /// <summary>
        /// Fonts for the row-style handler: the focused row is drawn at 14pt and every other row at
        /// 9pt.
        /// </summary>
        Font normalRow;
        Font focusedRow;
        /// <summary>
        /// Set in Load from settings (always true for sellers); when true, every edit of three or
        /// more characters runs a search.
        /// </summary>
        bool yazdikcaAra;
        /// <summary>
        /// True after Up/Down moved focus in a non-empty grid, so the next Enter picks a row
        /// instead of searching; any other key clears it.
        /// </summary>
        bool YonTusunaBasildi;

        /// <summary>
        /// Used only to read the customer balance when a customer is picked.
        /// </summary>
        private readonly ApiClient client = new ApiClient();
        #endregion

        public frmListe()
        {
            InitializeComponent();
            // The size below is half the working-area width and the height divided by 1.7. A
            // 1920x1040 area gives 960x612, and the minimum raises smaller screens to at least
            // 800x600.
            this.MinimumSize = new System.Drawing.Size(800, 600);

            Width = Screen.PrimaryScreen.WorkingArea.Width / 2;
            Height = Convert.ToInt32(Screen.PrimaryScreen.WorkingArea.Height / 1.7);

            // The on-screen keyboard reports keys here, and they are replayed into txtInput.
            pnlKeyboard.KeyboardKeyDown += PnlKeyboard_KeyDown;

            // The handlers read normalRow and focusedRow when they fire, so the fonts assigned at
            // the end of the constructor exist before the grid first paints.
            viewList.RowStyle += (s, e) =>
            {
                if (e.RowHandle == viewList.FocusedRowHandle)
                {
                    e.Appearance.Font = focusedRow;
                } else
                {
                    e.Appearance.Font = normalRow;
                }
            };
            // The focused row is 50px high and the others 20px, which gives a large touch target
            // under the cursor.
            viewList.CalcRowHeight += (s, e) =>
            {
                if (e.RowHandle == viewList.FocusedRowHandle)
                {
                    e.RowHeight = 50;
                } else e.RowHeight = 20;
            };

            // Row heights and fonts depend on which row is focused, so the layout is recalculated
            // and columns refitted on every focus move.
            viewList.FocusedRowChanged += (s, e) => {
                DevExpress.XtraGrid.Views.Grid.GridView view = s as DevExpress.XtraGrid.Views.Grid.GridView;
                view.LayoutChanged();
                view.BestFitColumns();
            };

            viewList.DoubleClick += GridView1_DoubleClick;

            dataServis = IocBuilder.Instance.Resolve<IDataService>();
            _uow = IocBuilder.Instance.Resolve<Core.DataAccess.IUnitOfWork>();
            this.FormClosed += FrmListe_FormClosed;
            // The delete button shows only when the logged-on user's SrvYetkilisi flag is set.
            btnDeleteRecord.Visible = LogonHelper.User.SrvYetkilisi;
            normalRow = new Font("Tahoma", 9f, FontStyle.Regular);
            focusedRow = new Font("Tahoma", 14f, FontStyle.Regular);
            Disposed += (s, e) => { normalRow.Dispose(); focusedRow.Dispose(); };
        }

        /// <summary>
        /// Saves the grid layout on close. The file name mapping must match LoadLayout, so that the
        /// file saved here is the one restored on the next search of the same list type.
        /// </summary>
        private void FrmListe_FormClosed(object sender, FormClosedEventArgs e)
        {
            string xmlFile = "ListPanel.xml";
            switch (FormTipi)
            {
                case FormTipleri.UrunListesi:
                    xmlFile = "ProductListPanel.xml";
                    break;
                case FormTipleri.MusteriListesi:
                    xmlFile = "CustomerListPanel.xml";
                    break;
                case FormTipleri.PaketListesi:
                    xmlFile = "PackageListPanel.xml";
                    break;
                case FormTipleri.Satici:
                    xmlFile = "SellerListPanel.xml";
                    break;
            }
            viewList.SaveLayoutToXml(IOHelper.Combine(IOHelper.GetAppPath(), "Layout", xmlFile));
        }

        private void GridView1_DoubleClick(object sender, EventArgs e)
        {
            Sec();
        }

        private void PnlKeyboard_KeyDown(string key)
        {
            // Klavye Focus Sorunsaldan dolayı Focus ı inputa veriyoruz.
            txtInput.Focus();
            // SendKeys delivers to the focused control, so the keystroke reaches txtInput and
            // raises the same KeyDown and EditValueChanged events as a physical key.
            SendKeys.Send(key);
        }

        /// <summary>
        /// Always searches with the current txtInput text for the active list type. Any exception
        /// from a search is caught and no message is shown, so the dialog stays open.
        /// </summary>
        void Ara(int startRowIndex = 0, int take = 100)
        {
            try
            {
                if (FormTipi == FormTipleri.UrunListesi)
                {
                    UrunAra(txtInput.Text,0,100);
                } else if (FormTipi == FormTipleri.PaketListesi)
                {
                    PaketAra(txtInput.Text);
                } else if (FormTipi == FormTipleri.MusteriListesi)
                {
                    CariAra(txtInput.Text);
                } else if (FormTipi == FormTipleri.Satici)
                {
                    SaticiAra(txtInput.Text);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }

        }

        private void frmListe_Load(object sender, EventArgs e)
        {
            // Binds the label design combo to settings and fills its items before anything else
            // runs.
            SetBinding();

            if (FormTipi == (FormTipleri.UrunListesi))
            {
                // Checkbox selection lets several products be picked at once. Sec then returns all
                // their barcodes.
                viewList.OptionsSelection.MultiSelect = true;
                viewList.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                viewList.ClearSelection();
            }

            if (FormTipi == FormTipleri.UrunListesi)
            {
                btnEtiket.Visible = true;
                lblEtiketDizayn.Visible = true;
                cmbEtiketDizayn.Visible = true;
                if (SettingsManager.AppSettings.DepoStokDurumu == OnayTip.Evet)
                {
                    btnEnvanter.Visible = true;
                }
                Text = "Ürün Listesi";

                if (SettingsManager.AppSettings.OtomatikAra)
                {

                    yazdikcaAra = true;
                }
            }
            else if (FormTipi == FormTipleri.PaketListesi)
            {
                btnEtiket.Visible = true;
                Text = "Paket Listesi";
            } else if (FormTipi == FormTipleri.MusteriListesi)
            {
                Text = "Müşteri Listesi";

                if (SettingsManager.AppSettings.OtomatikAra)
                {

                    yazdikcaAra = true;
                }
                if (SettingsManager.AppSettings.CariKayitYapar == OnayTip.Hayır)
                {
                    // Row 1 of the outer table is the 30px row holding the button strip, so
                    // collapsing it and hiding the strip also hides the delete button in this
                    // mode.
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                    flowLayoutPanel1.Visible = false;
                } else btnCari.Visible = true;
            } else // satıcı
            {
                Text = "Satıcı Listesi";
                yazdikcaAra = true;
            }
        }

        /// <summary>
        /// Columns are auto-created from the DTO, so "CariUnvani" must exist or the indexer yields
        /// no column. BestFitColumns runs before LoadLayout, so widths from a saved layout win over
        /// the fitted ones.
        /// </summary>
        void CariAra(string filtre)
        {
            gridList.DataSource = dataServis.ListCari(filtre);
            viewList.Columns["CariUnvani"].MinWidth = 300;
            addSummary();
            viewList.BestFitColumns();
            LoadLayout();
        }

        void SaticiAra(string filtre)
        {
            gridList.DataSource = dataServis.ListSatici(filtre);
            viewList.Columns["Adi"].MinWidth = 300;
            addSummary();
            viewList.BestFitColumns();
            LoadLayout();
        }

        /// <summary>
        /// Puts a row count in the footer of whatever column is first. For example, 1234 rows show
        /// as "Kayıt Sayısı: 1,234" with the culture's group separator.
        /// </summary>
        void addSummary()
        {
            viewList.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            viewList.Columns[0].SummaryItem.FieldName = viewList.Columns[0].FieldName;
            viewList.Columns[0].SummaryItem.DisplayFormat = "Kayıt Sayısı: {0:n0}";
            viewList.Columns[0].MinWidth = 100;
        }

        void PaketAra(string filtre)
        {
            gridList.DataSource = dataServis.ListPaket(filtre);
            viewList.Columns["PaketIsmi"].MinWidth = 300;
            viewList.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            formatColumn();
            addSummary();
            viewList.BestFitColumns();
            LoadLayout();
        }

        /// <summary>
        /// Shows an overlay while the stock list loads and binds it to the grid. The selection is
        /// cleared afterwards so Sec's checkbox list starts empty after each search.
        /// </summary>
        List<StokListItemDto> UrunAra(string filtre, int startRowIndex = 0, int take = 100)
        {
            IOverlaySplashScreenHandle ssh = SplashScreenManager.ShowOverlayForm(this);
            try
            {
                List<StokListItemDto> list = dataServis.ListStok(filtre);
                gridList.DataSource = list;
                viewList.Columns["StokAdi"].MinWidth = 300;
                viewList.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                formatColumn();
                addSummary();
                viewList.BestFitColumns();
                viewList.ClearSelection();
                LoadLayout();
                return list;
            }
            finally
            {
                SplashScreenManager.CloseOverlayForm(ssh);
            }
        }

        /// <summary>
        /// Restores the saved layout for this list type when its file exists. If the file cannot be
        /// restored, it is overwritten with the current layout so the next load reads a valid file.
        /// </summary>
        void LoadLayout()
        {
            var xmlFile = "ListPanel.xml";
            switch (FormTipi)
            {
                case FormTipleri.UrunListesi:
                    xmlFile = "ProductListPanel.xml";
                    break;
                case FormTipleri.MusteriListesi:
                    xmlFile = "CustomerListPanel.xml";
                    break;
                case FormTipleri.PaketListesi:
                    xmlFile = "PackageListPanel.xml";
                    break;
                case FormTipleri.Satici:
                    xmlFile = "SellerListPanel.xml";
                    break;
            }
            var serializedLayoutFile = IOHelper.Combine(IOHelper.GetAppPath(), "Layout", xmlFile);
            if (System.IO.File.Exists(serializedLayoutFile))
            {
                try
                {
                    viewList.RestoreLayoutFromXml(serializedLayoutFile);
                } catch (Exception)
                {
                    viewList.SaveLayoutToXml(IOHelper.Combine(IOHelper.GetAppPath(), "Layout", xmlFile));                    
                }
            }
        }

        /// <summary>
        /// Every decimal or double column shows two decimals with grouping, so 1234.5 becomes
        /// 1,234.50 in an invariant-style culture.
        /// </summary>
        void formatColumn()
        {
            foreach (GridColumn col in viewList.Columns)
            {
                if (col.ColumnType == typeof(decimal) || col.ColumnType == typeof(double))
                {
                    col.DisplayFormat.FormatType = FormatType.Numeric;
                    col.DisplayFormat.FormatString = "#,##0.00";
                }
            }
        }

        /// <summary>
        /// Focus is sent back to txtInput so typing, arrows and Enter keep working after the grid
        /// is touched.
        /// </summary>
        private void gridView1_GotFocus(object sender, EventArgs e)
        {
            txtInput.Focus();
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter after arrow navigation picks the focused row; Enter after typing runs a
                // search.
                if (YonTusunaBasildi)
                {
                    Sec();
                } else
                {
                    Ara();
                }
            } else if (e.KeyCode == Keys.Down)
            {
                RowDown();
                // Arrow keys only arm a pick when the grid has rows, so Enter on an empty list
                // still searches.
                YonTusunaBasildi = viewList.RowCount > 0 ? true : false;
                // Puts the caret at the end of the text with nothing selected, so further typing
                // appends to the filter.
                txtInput.Select(txtInput.Text.Length, 0);
            } else if (e.KeyCode == Keys.Up)
            {
                RowUp();
                YonTusunaBasildi = viewList.RowCount > 0 ? true : false;
                txtInput.Select(txtInput.Text.Length, 0);
            } else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            } else YonTusunaBasildi = false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil, and null stays null.
        /// </summary>
        static string SqlMetni(string deger)
        {
            return deger?.Replace("'", "''");
        }

        /// <summary>
        /// Fills the public result properties for the focused row and closes with OK. Nothing
        /// happens while no data row is focused, because FocusedRowHandle is negative then.
        /// </summary>
        void Sec()
        {
            if (viewList.FocusedRowHandle > -1)
            {
                if (FormTipi == FormTipleri.MusteriListesi)
                {
                    var dto = (CariDto)viewList.GetFocusedRow();
                    SelectedValue = dto.Kodu;
                    try
                    {
                        // The balance comes from a scalar SQL function keyed by the customer code.
                        // Any failure leaves CariBakiye null instead of blocking the pick.
                        CariBakiye = client.Query<CariBakiyeDto>($"Select dbo.fn_CariHesapBakiye('',0, '{SqlMetni(SelectedValue)}','','',null,2,0,0,0,0) as Bakiye", 0)?.FirstOrDefault();
                    } catch (Exception)
                    {
                        CariBakiye = null;
                    }

                    var adresler = dataServis.GetMusteriAdresler(SelectedValue);

                    // With two or more addresses the user picks one in a dialog. Otherwise the
                    // address number already on the grid row is used.
                    if (adresler != null && adresler.Count > 1)
                    {
                        var f = new frmCariAdresRehber(adresler);
                        f.ShowDialog();
                        AdresNo = f.Adres.No;

                    } else
                    {
                        AdresNo = dto.AdresNo;
                    }

                } else if (FormTipi == FormTipleri.UrunListesi)
                {
                    // Without checked rows, the focused barcode is appended. With checked rows,
                    // each barcode is followed by ";", so rows with barcodes A and B give "A;B;".
                    // SelectedValue starts null, and null plus a string yields the string.
                    var s = viewList.GetSelectedRows();
                    if (s.Length == 0)
                    {
                        SelectedValue += ((StokListItemDto)viewList.GetFocusedRow()).Barkodu;
                    } else
                    {
                        for (int i = 0; i < s.Length; i++)
                        {
                            var rowHandle = s[i];
                            if (rowHandle < 0)
                                continue;
                            SelectedValue += ((StokListItemDto)viewList.GetRow(s[i])).Barkodu + ";";
                        }
                    }

                } else if (FormTipi == FormTipleri.PaketListesi)
                {
                    var s = viewList.GetSelectedRows();
                    for (var i = 0; i < s.Length; i++)
                    {
                        var rowHandle = s[i];
                        // Negative handles are not data rows and are skipped.
                        if (rowHandle < 0)
                            continue;

                        SelectedValue += ((PaketItemDto)viewList.GetRow(s[i])).Kodu;
                    }

                } else if (FormTipi == FormTipleri.Satici)
                {

                    // The seller result joins id and name with a dash; id 7 and name Depo give
                    // "7-Depo".
                    var dto = (SaticiListItemDto) viewList.GetFocusedRow();
                    SelectedValue = dto.Id + "-" + dto.Adi;
                }

                // Reached for every list type once a row is focused, which ends ShowDialog for the
                // caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stops at the first row; handle 0 is the top data row.
        /// </summary>
        public void RowUp()
        {
            if (viewList.FocusedRowHandle > 0)
                viewList.FocusedRowHandle -= 1;
        }

        public void RowDown()
        {
            if (viewList.FocusedRowHandle < viewList.RowCount - 1)
                viewList.FocusedRowHandle += 1;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            RowUp();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            RowDown();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Ara();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Sec();
        }

        private void btnEtiket_Click(object sender, EventArgs e)
        {
            // Prints a label for the focused product only, whatever rows are checked.
            if (FormTipi == FormTipleri.UrunListesi && viewList.FocusedRowHandle > -1)
            {
                var barkod = ((StokListItemDto)viewList.GetFocusedRow()).Barkodu;
                EtiketYazdir(barkod);
            }
        }

        /// <summary>
        /// Loads the design named in settings from PrintLayout, binds it to the label data for the
        /// barcode, and prints it. Because the design combo is bound to the same setting, changing
        /// the combo changes which file is printed here.
        /// </summary>
        private void EtiketYazdir(string barkod)
        {
            string v_EtiketDizaynAdi = SettingsManager.AppSettings.EtiketDizaynAdi;
            string v_DosyaIsim = IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", v_EtiketDizaynAdi + ".etk");

            if (System.IO.File.Exists(v_DosyaIsim))
            {
                var bindingSource = DocumentPrint.GetLabel(barkod);
                if (bindingSource != null)
                {
                    XtraReport rpt = new XtraReport();
                    rpt.LoadLayout(v_DosyaIsim);
                    rpt.DataSource = bindingSource;
                    rpt.RollPaper = SettingsManager.AppSettings.VarsayilanYaziciSurekliKagit;
                    // On cut sheets, a page break becomes visible before every Nth data row after
                    // the first. With a setting of 4, breaks fall before rows 4, 8 and so on,
                    // giving four labels per page. The break is added to the first control of the
                    // first band, so the design must have a container there.
                    if (!rpt.RollPaper)
                    {
                        var pageBreak = new XRPageBreak();
                        pageBreak.ExpressionBindings.Add(new ExpressionBinding(nameof(XRPageBreak.BeforePrint), nameof(XRPageBreak.Visible),
                            "[DataSource.CurrentRowIndex]!=0 And [DataSource.CurrentRowIndex] % " + SettingsManager.AppSettings.VarsayilanYaziciFisSatirSayisi.ToString() + " = 0"));
                        rpt.Bands[0].Controls[0].Controls.Add(pageBreak);
                    }
                    try
                    {
                        string yaziciAdi = SettingsManager.AppSettings.EtiketYazici;
                        // A named label printer prints directly; with none set, the print dialog
                        // lets the user choose.
                        if (!string.IsNullOrEmpty(yaziciAdi))
                            rpt.Print(yaziciAdi);
                        else
                            rpt.PrintDialog();
                    }
                    catch (Exception ex)
                    {
                        frmMesajDialog.ShowError("Uyarı", "Yazdırılamadı !", ex.Message);
                    }
                }
                else
                    frmMesajDialog.ShowError("Uyarı", "Yazdırılacak veri okunamadı !");
            }
            else
                frmMesajDialog.ShowError("Uyarı", "Etiket tasarımı bulunamadı !");
        }

        /// <summary>
        /// With search-as-you-type on, three or more characters trigger a search: "ab" clears the
        /// grid and "abc" searches. With it off, every edit clears the grid until Enter or ARA is
        /// pressed.
        /// </summary>
        private void txtInput_EditValueChanged(object sender, EventArgs e)
        {
            if (yazdikcaAra && txtInput.Text.Length>2)
            {
                Ara();
            } else
            {
                gridList.DataSource = null;
            }
        }

        /// <summary>
        /// Opens the per-warehouse stock view for the focused product's stock code.
        /// </summary>
        private void btnEnvanter_Click(object sender, EventArgs e)
        {
            if (FormTipi == FormTipleri.UrunListesi && viewList.FocusedRowHandle > -1)
            {
                var stokKod = ((StokListItemDto)viewList.GetFocusedRow()).StokKodu;
                frmDepoDurum f = new frmDepoDurum();
                f.StokKodu = stokKod;
                f.ShowDialog();
            }
        }

        private void btnCari_Click(object sender, EventArgs e)
        {
            // A new customer needs the customer code structure from settings. The new customer's
            // code becomes the result, while CariBakiye and AdresNo are not filled on this path.
            if (!string.IsNullOrEmpty(SettingsManager.AppSettings.CariKodYapisi))
            {
                frmMusteri f = new frmMusteri();
                f.MusteriEkle = true;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SelectedValue = f.MusteriKodu;
                    DialogResult = DialogResult.OK;
                }
            } else
            {
                frmMesajDialog.ShowError("Uyarı", "Cari kod yapısı ayarlarda tanımlanmamış !", "Tanımlama yaptıktan sonra tekrar deneyiniz.");
            }
        }

        /// <summary>
        /// Read by Load and every branch, so it must be set before the form is shown.
        /// </summary>
        public FormTipleri FormTipi { get; set; }

        /// <summary>
        /// Its format depends on the list type: the customer code, barcodes each followed by ";"
        /// for checked products, joined package codes, or "id-name" for sellers.
        /// </summary>
        public string SelectedValue { get; set; }

        public HizliSatis.Core.Dto.CariBakiyeDto CariBakiye { get; set; }

        public int FiyatListeNo { get; set; }

        /// <summary>
        /// Filled only by a customer pick, from the chosen address or the grid row.
        /// </summary>
        public int AdresNo { get; set; }

        private void gridView1_LayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {

        }

        /// <summary>
        /// Dispatches to the delete for the active list type. The seller list has no branch, so the
        /// button does nothing there.
        /// </summary>
        private void btnDeleteRecord_Click(object sender, EventArgs e)
        {
            if (viewList.GetFocusedRow() == null)
            {
                frmMesajDialog.ShowError("Uyarı", "Lütfen en az 1 kayıt seçiniz!");
                return;
            }

            switch (FormTipi)
            {
                case FormTipleri.UrunListesi:
                    UrunSil();
                    break;
                case FormTipleri.MusteriListesi:
                    CariSil();
                    break;
                case FormTipleri.PaketListesi:
                    PaketSil();
                    break;
            }
        }

        /// <summary>
        /// Deletes the focused product after confirmation, child rows first and the Stok row last.
        /// The HareketPromosyon and Evrak deletes find their documents through Hareket rows for
        /// this stock, so they must run before Hareket is cleared, or their subqueries would match
        /// nothing.
        /// </summary>
        private void UrunSil()
        {
            DialogResult dialogResult = frmMesajDialog.ShowConfirmDialog("Uyarı", "Seçilen kayıt ve bağlı tüm hareketleri silinecektir,işlemi onaylıyor musunuz?");
            if (dialogResult != DialogResult.Yes)
                return;

            // The deleted stock code is kept apart from SelectedValue, which a later pick appends to.
            string stokKodu = ((StokListItemDto)viewList.GetFocusedRow()).StokKodu;
            Stok v_Stok = _uow.Stok.FindOne(s => s.Kodu == stokKodu);
            if (v_Stok == null)
                return;

            _uow.ExecuteQuery(string.Format("Delete From Barkod Where StokId ={0}", v_Stok.Id));
            _uow.ExecuteQuery(string.Format("Delete From Fiyat Where StokId ={0}", v_Stok.Id));
            _uow.ExecuteQuery(string.Format("Delete From HareketPromosyon Where EvrakId IN (Select EvrakId From Hareket Where StokId={0})", v_Stok.Id));
            _uow.ExecuteQuery(string.Format("Delete From Evrak Where Id IN (Select EvrakId From Hareket Where StokId={0})", v_Stok.Id));
            _uow.ExecuteQuery(string.Format("Delete From Hareket Where StokId={0}", v_Stok.Id));

            _uow.ExecuteQuery("Delete From PromosyonKriterUrun Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
            _uow.ExecuteQuery("Delete From PromosyonUrun Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
            _uow.ExecuteQuery("Delete From PartiLot Where StokKodu = '" + SqlMetni(v_Stok.Kodu) + "'");
            _uow.ExecuteQuery(string.Format("Delete From Stok Where Id ={0}", v_Stok.Id));

            // Re-runs the search only when there is filter text, so an empty filter leaves the old
            // rows on screen.
            if (!string.IsNullOrEmpty(txtInput.Text)) UrunAra(txtInput.Text,0,100);
        }

        /// <summary>
        /// Looks up the package definition by code and deletes Paket rows with that definition's
        /// Id.
        /// </summary>
        private void PaketSil()
        {
            DialogResult dialogResult = frmMesajDialog.ShowConfirmDialog("Uyarı", "Seçilen kayıt ve bağlı tüm hareketleri silinecektir,işlemi onaylıyor musunuz?");
            if (dialogResult != DialogResult.Yes)
                return;

            string paketKodu = ((PaketItemDto)viewList.GetFocusedRow()).Kodu;
            PaketTanim v_PaketTanim = _uow.PaketTanim.FindOne(s => s.Kodu == paketKodu);
            if (v_PaketTanim == null)
                return;

            _uow.ExecuteQuery(string.Format("Delete From Paket Where Id ={0}", v_PaketTanim.Id));
            if (!string.IsNullOrEmpty(txtInput.Text)) PaketAra(txtInput.Text);
        }

        /// <summary>
        /// Deletes the customer's addresses, and the payments and lines of its documents, before
        /// the documents themselves, because those two deletes select by Evrak rows. Cash and
        /// promotion rows are matched by customer code, and the Cari row goes last.
        /// </summary>
        private void CariSil()
        {
            DialogResult dialogResult = frmMesajDialog.ShowConfirmDialog("Uyarı", "Seçilen kayıt ve bağlı tüm hareketleri silinecektir,işlemi onaylıyor musunuz?");
            if (dialogResult != DialogResult.Yes)
                return;

            string cariKod = ((CariDto)viewList.GetFocusedRow()).Kodu;
            Cari v_Cari = _uow.Cariler.FindOne(s => s.Kodu == cariKod);
            if (v_Cari == null)
                return;

            _uow.ExecuteQuery(string.Format("Delete From Adres Where CariId={0}", v_Cari.Id));
            _uow.ExecuteQuery(string.Format("Delete From Odeme Where EvrakId IN (Select Id From Evrak Where MusteriId={0})", v_Cari.Id));
            _uow.ExecuteQuery(string.Format("Delete From Hareket Where EvrakId IN (Select Id From Evrak Where MusteriId={0})", v_Cari.Id));
            _uow.ExecuteQuery(string.Format("Delete From Evrak Where MusteriId={0}", v_Cari.Id));
            _uow.ExecuteQuery("Delete From KasaTahsilatTediye Where Id IN (Select Id From KasaTahsilatTediye Where CariKod='" + SqlMetni(v_Cari.Kodu) + "')");
            _uow.ExecuteQuery("Delete From PromosyonCari Where Id IN (Select Id From PromosyonCari Where CariKodu='" + SqlMetni(v_Cari.Kodu) + "')");

            _uow.ExecuteQuery(string.Format("Delete From Cari Where Id ={0}", v_Cari.Id));
            if (!string.IsNullOrEmpty(txtInput.Text)) CariAra(txtInput.Text);
        }

        /// <summary>
        /// Binds two ways with OnPropertyChanged, so picking or clearing a design writes
        /// EtiketDizaynAdi at once.
        /// </summary>
        void SetBinding()
        {
            var bindingSource = new BindingSource();
            bindingSource.DataSource = SettingsManager.AppSettings;
            cmbEtiketDizayn.DataBindings.Add(nameof(cmbEtiketDizayn.EditValue), bindingSource, "EtiketDizaynAdi", true, DataSourceUpdateMode.OnPropertyChanged);
            FillDizaynList();
        }

        /// <summary>
        /// Items are what IOHelper.GetFiles returns for *.etk in PrintLayout. EtiketYazdir and the
        /// edit button append ".etk" to the chosen value.
        /// </summary>
        public void FillDizaynList()
        {
            cmbEtiketDizayn.Properties.Items.Clear();
            cmbEtiketDizayn.Properties.Items.AddRange(IOHelper.GetFiles(IOHelper.GetAppPath(), "PrintLayout", "*.etk"));
        }

        /// <summary>
        /// Attaches EtiketSaveCommandHandler to each panel the designer loads. The designer's own
        /// SaveFile command is hidden before the report opens.
        /// </summary>
        private void mdiController2_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = (XRDesignPanel)sender;
            panel.AddCommandHandler(new EtiketSaveCommandHandler(panel));
        }

        private void cmbEtiketDizayn_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The indices follow the designer's button order: 0 is the dropdown, 1 is Plus (new
            // design), 2 is Ellipsis (edit the selected design) and 3 is Delete (clear the
            // choice).
            switch (e.Button.Index)
            {
                case 1:
                    {
                        // Ekle butonu
                        XtraReport report = new XtraReport();
                        // New designs start from sample label data so fields can be placed. The
                        // list is refilled after the designer closes so a newly saved file
                        // appears.
                        report.DataSource = DocumentPrint.GetSampleLabel();
                        XRDesignForm designForm = new XRDesignForm();
                        XRDesignMdiController mdiController = designForm.DesignMdiController;
                        mdiController.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None);
                        mdiController.DesignPanelLoaded += mdiController2_DesignPanelLoaded;
                        mdiController.OpenReport(report);
                        designForm.ShowDialog();
                        FillDizaynList();
                        mdiController.ActiveDesignPanel?.CloseReport();
                        designForm.Dispose();
                        report.Dispose();
                        break;
                    }

                case 2:
                    // Düzenle butonu
                    {
                        var editValue = (sender as ComboBoxEdit).EditValue;
                        if (editValue == null)
                            return;

                        var file = editValue.ToString();
                        if (string.IsNullOrEmpty(file))
                        {
                            XtraMessageBox.Show("Lütfen etiket tasarımı seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            XtraReport report = new XtraReport();
                            report.LoadLayout(IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", file + ".etk"));
                            // The Tag holds the design's file name with its extension.
                            report.Tag = file + ".etk";
                            report.DataSource = DocumentPrint.GetSampleLabel();
                            XRDesignForm designForm = new XRDesignForm();
                            XRDesignMdiController mdiController = designForm.DesignMdiController;
                            mdiController.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None);
                            mdiController.DesignPanelLoaded += mdiController2_DesignPanelLoaded;
                            mdiController.OpenReport(report);
                            designForm.ShowDialog();
                            FillDizaynList();
                            mdiController.ActiveDesignPanel?.CloseReport();
                            designForm.Dispose();
                            report.Dispose();
                        }

                        break;
                    }
                case 3:
                    (sender as ComboBoxEdit).EditValue = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each value picks the search, pick and delete branches and the layout file; any new value
        /// falls back to ListPanel.xml.
        /// </summary>
        public enum FormTipleri
        {
            UrunListesi = 0,
            MusteriListesi = 1,
            PaketListesi = 2,
            Satici = 3,
        }
    }
}
