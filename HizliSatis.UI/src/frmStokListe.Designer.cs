namespace HizliSatis.UI
{
    partial class frmStokListe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStokListe));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.viewStok = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStokKodu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStokAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDovizCinsi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarkod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ımageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.htmlTemplate1 = new DevExpress.Utils.Html.HtmlTemplate();
            this.searchBox = new DevExpress.XtraEditors.HtmlContentControl();
            this.txtFiltre = new DevExpress.XtraEditors.TextEdit();
            this.gleSearchType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gleSearchField = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbEtiketDizayn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.hccKeyboard = new DevExpress.XtraEditors.HtmlContentControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.designBox = new DevExpress.XtraEditors.HtmlContentControl();
            this.priceButton = new DevExpress.XtraEditors.HtmlContentControl();
            this.htmlContentControl1 = new DevExpress.XtraEditors.HtmlContentControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ımageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBox)).BeginInit();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gleSearchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gleSearchField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEtiketDizayn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hccKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designBox)).BeginInit();
            this.designBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlContentControl1)).BeginInit();
            this.htmlContentControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 80);
            this.gridControl1.MainView = this.viewStok;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1029, 434);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStok});
            // 
            // viewStok
            // 
            this.viewStok.Appearance.HeaderPanel.Font = new System.Drawing.Font("Calibri", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.viewStok.Appearance.HeaderPanel.Options.UseFont = true;
            this.viewStok.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewStok.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.viewStok.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.viewStok.Appearance.Row.Font = new System.Drawing.Font("Calibri", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.viewStok.Appearance.Row.Options.UseFont = true;
            this.viewStok.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewStok.ColumnPanelRowHeight = 32;
            this.viewStok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colStokKodu,
            this.colStokAdi,
            this.colBirim,
            this.colFiyat,
            this.colDovizCinsi,
            this.colBarkod});
            this.viewStok.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewStok.GridControl = this.gridControl1;
            this.viewStok.Name = "viewStok";
            this.viewStok.OptionsBehavior.FocusLeaveOnTab = true;
            this.viewStok.OptionsFind.HighlightFindResults = false;
            this.viewStok.OptionsLayout.StoreDataSettings = false;
            this.viewStok.OptionsNavigation.AutoMoveRowFocus = false;
            this.viewStok.OptionsScrollAnnotations.ShowFocusedRow = DevExpress.Utils.DefaultBoolean.False;
            this.viewStok.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewStok.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewStok.OptionsSelection.MultiSelect = true;
            this.viewStok.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.viewStok.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.viewStok.OptionsView.EnableAppearanceEvenRow = true;
            this.viewStok.OptionsView.RowAutoHeight = true;
            this.viewStok.OptionsView.ShowGroupPanel = false;
            this.viewStok.OptionsView.ShowIndicator = false;
            this.viewStok.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewStok.RowHeight = 32;
            this.viewStok.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.viewStok_RowStyle);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colStokKodu
            // 
            this.colStokKodu.Caption = "Stok Kodu";
            this.colStokKodu.FieldName = "StokKodu";
            this.colStokKodu.Name = "colStokKodu";
            this.colStokKodu.OptionsColumn.AllowEdit = false;
            this.colStokKodu.Visible = true;
            this.colStokKodu.VisibleIndex = 1;
            this.colStokKodu.Width = 132;
            // 
            // colStokAdi
            // 
            this.colStokAdi.Caption = "Stok Adı";
            this.colStokAdi.FieldName = "StokAdi";
            this.colStokAdi.Name = "colStokAdi";
            this.colStokAdi.OptionsColumn.AllowEdit = false;
            this.colStokAdi.Visible = true;
            this.colStokAdi.VisibleIndex = 2;
            this.colStokAdi.Width = 434;
            // 
            // colBirim
            // 
            this.colBirim.AppearanceCell.Options.UseTextOptions = true;
            this.colBirim.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBirim.AppearanceHeader.Options.UseTextOptions = true;
            this.colBirim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBirim.Caption = "Birim";
            this.colBirim.FieldName = "Birim";
            this.colBirim.Name = "colBirim";
            this.colBirim.OptionsColumn.AllowEdit = false;
            this.colBirim.Visible = true;
            this.colBirim.VisibleIndex = 4;
            this.colBirim.Width = 81;
            // 
            // colFiyat
            // 
            this.colFiyat.AppearanceCell.Options.UseTextOptions = true;
            this.colFiyat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFiyat.AppearanceHeader.Options.UseTextOptions = true;
            this.colFiyat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFiyat.Caption = "Fiyat";
            this.colFiyat.DisplayFormat.FormatString = "n2";
            this.colFiyat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFiyat.FieldName = "Fiyat";
            this.colFiyat.Name = "colFiyat";
            this.colFiyat.OptionsColumn.AllowEdit = false;
            this.colFiyat.Visible = true;
            this.colFiyat.VisibleIndex = 5;
            this.colFiyat.Width = 64;
            // 
            // colDovizCinsi
            // 
            this.colDovizCinsi.AppearanceCell.Options.UseTextOptions = true;
            this.colDovizCinsi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDovizCinsi.AppearanceHeader.Options.UseTextOptions = true;
            this.colDovizCinsi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDovizCinsi.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colDovizCinsi.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colDovizCinsi.Caption = "Döviz Cinsi";
            this.colDovizCinsi.FieldName = "DovizCinsi";
            this.colDovizCinsi.Name = "colDovizCinsi";
            this.colDovizCinsi.OptionsColumn.AllowEdit = false;
            this.colDovizCinsi.Visible = true;
            this.colDovizCinsi.VisibleIndex = 6;
            this.colDovizCinsi.Width = 76;
            // 
            // colBarkod
            // 
            this.colBarkod.Caption = "Barkod";
            this.colBarkod.FieldName = "Barkodu";
            this.colBarkod.Name = "colBarkod";
            this.colBarkod.OptionsColumn.AllowEdit = false;
            this.colBarkod.Visible = true;
            this.colBarkod.VisibleIndex = 3;
            this.colBarkod.Width = 223;
            // 
            // ımageCollection1
            // 
            this.ımageCollection1.ImageSize = new System.Drawing.Size(64, 64);
            this.ımageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ımageCollection1.ImageStream")));
            this.ımageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.ımageCollection1.Images.SetKeyName(0, "delete");
            this.ımageCollection1.Images.SetKeyName(1, "choose");
            this.ımageCollection1.Images.SetKeyName(2, "trash-white");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.apply_32x32, "apply", typeof(global::HizliSatis.UI.Properties.Resources), 3, "apply_32x32");
            this.ımageCollection1.Images.SetKeyName(3, "apply");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.customer, "customer", typeof(global::HizliSatis.UI.Properties.Resources), 4);
            this.ımageCollection1.Images.SetKeyName(4, "customer");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.customerlocation_16x161, "customerlocation", typeof(global::HizliSatis.UI.Properties.Resources), 5, "customerlocation_16x161");
            this.ımageCollection1.Images.SetKeyName(5, "customerlocation");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.phone2_16x161, "phone2", typeof(global::HizliSatis.UI.Properties.Resources), 6, "phone2_16x161");
            this.ımageCollection1.Images.SetKeyName(6, "phone2");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.card_16x16, "card_16x16", typeof(global::HizliSatis.UI.Properties.Resources), 7);
            this.ımageCollection1.Images.SetKeyName(7, "card_16x16");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.customer_32x32, "customer2", typeof(global::HizliSatis.UI.Properties.Resources), 8, "customer_32x32");
            this.ımageCollection1.Images.SetKeyName(8, "customer2");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.home_16x161, "home", typeof(global::HizliSatis.UI.Properties.Resources), 9, "home_16x161");
            this.ımageCollection1.Images.SetKeyName(9, "home");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.card_16x161, "card", typeof(global::HizliSatis.UI.Properties.Resources), 10, "card_16x161");
            this.ımageCollection1.Images.SetKeyName(10, "card");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.keyboard2, "keyboard2", typeof(global::HizliSatis.UI.Properties.Resources), 11);
            this.ımageCollection1.Images.SetKeyName(11, "keyboard2");
            this.ımageCollection1.InsertImage(global::HizliSatis.UI.Properties.Resources.boproductgroup_32x321, "product", typeof(global::HizliSatis.UI.Properties.Resources), 12, "boproductgroup_32x321");
            this.ımageCollection1.Images.SetKeyName(12, "product");
            // 
            // htmlTemplate1
            // 
            this.htmlTemplate1.Name = "htmlTemplate1";
            this.htmlTemplate1.Styles = resources.GetString("htmlTemplate1.Styles");
            this.htmlTemplate1.Template = "<div class=\"container\">\r\n\t<div class=\"avatar-container\">\r\n\t\t<img src=\"customer\" cl" +
    "ass=\"avatar\">\r\n\t</div>\r\n\t<div><span>${CariUnvani}</span></div>\r\n\t\t<div><span>${Te" +
    "lefon}</span></div>\r\n</div>\r\n";
            // 
            // searchBox
            // 
            this.searchBox.Controls.Add(this.txtFiltre);
            this.searchBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.searchBox.HtmlImages = this.ımageCollection1;
            this.searchBox.HtmlTemplate.Styles = resources.GetString("searchBox.HtmlTemplate.Styles");
            this.searchBox.HtmlTemplate.Template = resources.GetString("searchBox.HtmlTemplate.Template");
            this.searchBox.Location = new System.Drawing.Point(3, 4);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(1013, 35);
            this.stackPanel1.SetStretched(this.searchBox, true);
            this.searchBox.TabIndex = 1;
            this.searchBox.ElementMouseClick += new DevExpress.Utils.Html.DxHtmlElementMouseEventHandler(this.searchBox_ElementMouseClick);
            // 
            // txtFiltre
            // 
            this.txtFiltre.EditValue = "";
            this.txtFiltre.Location = new System.Drawing.Point(6, 3);
            this.txtFiltre.Name = "txtFiltre";
            this.txtFiltre.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtFiltre.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFiltre.Properties.Appearance.Options.UseFont = true;
            this.txtFiltre.Properties.AutoHeight = false;
            this.txtFiltre.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFiltre.Properties.NullText = "Stok kodu,adı,barkod araması yap...";
            this.txtFiltre.Properties.NullValuePrompt = "Stok kodu,adı,barkod araması yap...";
            this.txtFiltre.Size = new System.Drawing.Size(624, 28);
            this.txtFiltre.TabIndex = 6;
            this.txtFiltre.TextChanged += new System.EventHandler(this.txtFiltre_TextChanged);
            this.txtFiltre.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFiltre_PreviewKeyDown);
            // 
            // gleSearchType
            // 
            this.gleSearchType.EditValue = "";
            this.gleSearchType.Location = new System.Drawing.Point(236, 3);
            this.gleSearchType.Name = "gleSearchType";
            this.gleSearchType.Properties.AllowMouseWheel = false;
            this.gleSearchType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gleSearchType.Properties.Appearance.Options.UseFont = true;
            this.gleSearchType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gleSearchType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.gleSearchType.Properties.AutoHeight = false;
            this.gleSearchType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions1.SvgImage = global::HizliSatis.UI.Properties.Resources.masterfilter;
            editorButtonImageOptions2.SvgImage = global::HizliSatis.UI.Properties.Resources.actions_addcircled;
            editorButtonImageOptions3.SvgImage = global::HizliSatis.UI.Properties.Resources.enablesearch;
            editorButtonImageOptions4.SvgImage = global::HizliSatis.UI.Properties.Resources.cancel;
            this.gleSearchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.gleSearchType.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gleSearchType.Properties.DisplayMember = "DisplayText";
            this.gleSearchType.Properties.NullText = "";
            this.gleSearchType.Properties.NullValuePrompt = "Filtre Tipi";
            this.gleSearchType.Properties.PopupSizeable = false;
            this.gleSearchType.Properties.PopupView = this.gridView1;
            this.gleSearchType.Properties.ValueMember = "Value";
            this.gleSearchType.Size = new System.Drawing.Size(220, 28);
            this.gleSearchType.TabIndex = 28;
            this.gleSearchType.EditValueChanged += new System.EventHandler(this.gleSearchType_EditValueChanged);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn1";
            this.gridColumn2.FieldName = "DisplayText";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gleSearchField
            // 
            this.gleSearchField.EditValue = "";
            this.gleSearchField.Location = new System.Drawing.Point(6, 3);
            this.gleSearchField.Name = "gleSearchField";
            this.gleSearchField.Properties.AllowMouseWheel = false;
            this.gleSearchField.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gleSearchField.Properties.Appearance.Options.UseFont = true;
            this.gleSearchField.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gleSearchField.Properties.AppearanceDropDown.Options.UseFont = true;
            this.gleSearchField.Properties.AutoHeight = false;
            this.gleSearchField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions5.SvgImage = global::HizliSatis.UI.Properties.Resources.masterfilter;
            editorButtonImageOptions6.SvgImage = global::HizliSatis.UI.Properties.Resources.actions_addcircled;
            editorButtonImageOptions7.SvgImage = global::HizliSatis.UI.Properties.Resources.enablesearch;
            editorButtonImageOptions8.SvgImage = global::HizliSatis.UI.Properties.Resources.cancel;
            this.gleSearchField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search, "", -1, true, false, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, true, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.gleSearchField.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gleSearchField.Properties.DisplayMember = "DisplayText";
            this.gleSearchField.Properties.NullText = "";
            this.gleSearchField.Properties.NullValuePrompt = "Filtre Alanı";
            this.gleSearchField.Properties.PopupSizeable = false;
            this.gleSearchField.Properties.PopupView = this.gridLookUpEdit1View;
            this.gleSearchField.Properties.ValueMember = "Value";
            this.gleSearchField.Size = new System.Drawing.Size(221, 28);
            this.gleSearchField.TabIndex = 27;
            this.gleSearchField.EditValueChanged += new System.EventHandler(this.gleSearchField_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridLookUpEdit1View.Appearance.Row.Options.UseFont = true;
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit1View.OptionsView.ShowIndicator = false;
            this.gridLookUpEdit1View.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "DisplayText";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // cmbEtiketDizayn
            // 
            this.cmbEtiketDizayn.Location = new System.Drawing.Point(6, 3);
            this.cmbEtiketDizayn.Name = "cmbEtiketDizayn";
            this.cmbEtiketDizayn.Properties.AllowMouseWheel = false;
            this.cmbEtiketDizayn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbEtiketDizayn.Properties.Appearance.Options.UseFont = true;
            this.cmbEtiketDizayn.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbEtiketDizayn.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbEtiketDizayn.Properties.AutoHeight = false;
            this.cmbEtiketDizayn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions9.SvgImage = global::HizliSatis.UI.Properties.Resources.masterfilter;
            editorButtonImageOptions10.SvgImage = global::HizliSatis.UI.Properties.Resources.actions_addcircled;
            editorButtonImageOptions11.SvgImage = global::HizliSatis.UI.Properties.Resources.enablesearch;
            editorButtonImageOptions12.SvgImage = global::HizliSatis.UI.Properties.Resources.cancel;
            this.cmbEtiketDizayn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, false, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search, "", -1, true, false, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, true, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cmbEtiketDizayn.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbEtiketDizayn.Properties.NullText = "Dizayn Seç..";
            this.cmbEtiketDizayn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbEtiketDizayn.Size = new System.Drawing.Size(175, 28);
            this.cmbEtiketDizayn.TabIndex = 26;
            this.cmbEtiketDizayn.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbEtiketDizayn_ButtonClick);
            // 
            // hccKeyboard
            // 
            this.hccKeyboard.Cursor = System.Windows.Forms.Cursors.Default;
            this.hccKeyboard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hccKeyboard.HtmlImages = this.ımageCollection1;
            this.hccKeyboard.HtmlTemplate.Styles = resources.GetString("hccKeyboard.HtmlTemplate.Styles");
            this.hccKeyboard.HtmlTemplate.Template = resources.GetString("hccKeyboard.HtmlTemplate.Template");
            this.hccKeyboard.Location = new System.Drawing.Point(0, 514);
            this.hccKeyboard.Name = "hccKeyboard";
            this.hccKeyboard.Size = new System.Drawing.Size(1029, 222);
            this.hccKeyboard.TabIndex = 3;
            this.hccKeyboard.Visible = false;
            this.hccKeyboard.ElementMouseClick += new DevExpress.Utils.Html.DxHtmlElementMouseEventHandler(this.hccKeyboard_ElementMouseClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.stackPanel2);
            this.panelControl1.Controls.Add(this.htmlContentControl1);
            this.panelControl1.Controls.Add(this.stackPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1029, 80);
            this.panelControl1.TabIndex = 4;
            // 
            // stackPanel2
            // 
            this.stackPanel2.Controls.Add(this.designBox);
            this.stackPanel2.Controls.Add(this.priceButton);
            this.stackPanel2.Location = new System.Drawing.Point(635, 0);
            this.stackPanel2.Name = "stackPanel2";
            this.stackPanel2.Size = new System.Drawing.Size(386, 40);
            this.stackPanel2.TabIndex = 11;
            // 
            // designBox
            // 
            this.designBox.Controls.Add(this.cmbEtiketDizayn);
            this.designBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.designBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.designBox.HtmlTemplate.Styles = resources.GetString("designBox.HtmlTemplate.Styles");
            this.designBox.HtmlTemplate.Template = "<div class=\"search-box\">\t\t\r\n\t<input name=\"cmbEtiketDizayn\" class=\"field-input\"/>\r\n" +
    "\t<div id=\"btnPrintLabel\" class=\"button bg-purple\">Etiket Yaz</div>\t\r\n</div>";
            this.designBox.Location = new System.Drawing.Point(3, 2);
            this.designBox.Name = "designBox";
            this.designBox.Size = new System.Drawing.Size(286, 35);
            this.designBox.TabIndex = 8;
            this.designBox.Click += new System.EventHandler(this.designBox_Click);
            this.designBox.ElementMouseClick += new DevExpress.Utils.Html.DxHtmlElementMouseEventHandler(this.designBox_ElementMouseClick);
            // 
            // priceButton
            // 
            this.priceButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.priceButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.priceButton.HtmlTemplate.Styles = resources.GetString("priceButton.HtmlTemplate.Styles");
            this.priceButton.HtmlTemplate.Template = "<div class=\"search-box\">\t\t\r\n\t<div id=\"btnChangePrice\" class=\"button bg-blue\" style=" +
    "\"font-size:13px\">Fiyat Değiştir</div>\t\r\n</div>";
            this.priceButton.Location = new System.Drawing.Point(295, 1);
            this.priceButton.Name = "priceButton";
            this.priceButton.Size = new System.Drawing.Size(97, 38);
            this.priceButton.TabIndex = 9;
            this.priceButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.priceButton_MouseClick);
            this.priceButton.ElementMouseClick += new DevExpress.Utils.Html.DxHtmlElementMouseEventHandler(this.priceButton_ElementMouseClick);
            // 
            // htmlContentControl1
            // 
            this.htmlContentControl1.Controls.Add(this.gleSearchType);
            this.htmlContentControl1.Controls.Add(this.gleSearchField);
            this.htmlContentControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.htmlContentControl1.HtmlTemplate.Styles = resources.GetString("htmlContentControl1.HtmlTemplate.Styles");
            this.htmlContentControl1.HtmlTemplate.Template = "<div class=\"filter-container\">\r\n\t<input name=\"gleSearchField\" class=\"field-input\" s" +
    "tyle=\"min-width:150px\" />\r\n\t<input name=\"gleSearchType\" class=\"field-input\" style=\"mi" +
    "n-width:150px\" />\t\r\n</div>";
            this.htmlContentControl1.Location = new System.Drawing.Point(5, 5);
            this.htmlContentControl1.Name = "htmlContentControl1";
            this.htmlContentControl1.Size = new System.Drawing.Size(459, 35);
            this.htmlContentControl1.TabIndex = 10;
            // 
            // stackPanel1
            // 
            this.stackPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stackPanel1.Controls.Add(this.searchBox);
            this.stackPanel1.Location = new System.Drawing.Point(2, 39);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(1019, 43);
            this.stackPanel1.TabIndex = 7;
            // 
            // frmStokListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 736);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.hccKeyboard);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.IconOptions.ShowIcon = false;
            this.Name = "frmStokListe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ÜRÜN LİSTESİ";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ımageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBox)).EndInit();
            this.searchBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gleSearchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gleSearchField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEtiketDizayn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hccKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.designBox)).EndInit();
            this.designBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priceButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlContentControl1)).EndInit();
            this.htmlContentControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.Utils.ImageCollection ımageCollection1;
        private DevExpress.Utils.Html.HtmlTemplate htmlTemplate1;
        private DevExpress.XtraEditors.HtmlContentControl searchBox;
        private DevExpress.XtraEditors.HtmlContentControl hccKeyboard;
        private DevExpress.XtraEditors.TextEdit txtFiltre;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView viewStok;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colStokKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colStokAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colBirim;
        private DevExpress.XtraGrid.Columns.GridColumn colFiyat;
        private DevExpress.XtraGrid.Columns.GridColumn colDovizCinsi;
        private DevExpress.XtraGrid.Columns.GridColumn colBarkod;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEtiketDizayn;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.GridLookUpEdit gleSearchField;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.HtmlContentControl designBox;
        private DevExpress.XtraEditors.GridLookUpEdit gleSearchType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.HtmlContentControl htmlContentControl1;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.HtmlContentControl priceButton;
    }
}
