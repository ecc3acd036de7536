namespace HizliSatis.UI
{
    public partial class frmTest : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colStokKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colStokAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colBirim;
        private DevExpress.XtraGrid.Columns.GridColumn colFiyat;
        private DevExpress.XtraEditors.HtmlContentControl searchBox;
        private DevExpress.XtraEditors.TextEdit txtFiltre;
        private DevExpress.Utils.ImageCollection ımageCollection1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Tile.TileView tileView1;
        private DevExpress.XtraGrid.Columns.TileViewColumn colId;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn1;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn2;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn3;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn4;
        private DevExpress.XtraGrid.Columns.TileViewColumn colDovizCinsi;
        private DevExpress.XtraGrid.Columns.TileViewColumn colBarkod;
        private DevExpress.XtraGrid.Columns.TileViewColumn colSec;
        private System.ComponentModel.IContainer components = null;

        public frmTest()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTest));
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colStokKodu = new DevExpress.XtraGrid.Columns.GridColumn();
            colStokAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            colFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
            searchBox = new DevExpress.XtraEditors.HtmlContentControl();
            txtFiltre = new DevExpress.XtraEditors.TextEdit();
            ımageCollection1 = new DevExpress.Utils.ImageCollection(components);
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            tileView1 = new DevExpress.XtraGrid.Views.Tile.TileView();
            colId = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            colDovizCinsi = new DevExpress.XtraGrid.Columns.TileViewColumn();
            colBarkod = new DevExpress.XtraGrid.Columns.TileViewColumn();
            colSec = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchBox).BeginInit();
            searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtFiltre.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ımageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tileView1).BeginInit();
            SuspendLayout();
            // gridControl1
            // 
            gridControl1.Font = new System.Drawing.Font("Segoe UI Black", 24F);
            gridControl1.Location = new System.Drawing.Point(12, 91);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(1011, 234);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            gridView1.Appearance.Row.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            gridView1.Appearance.Row.Options.UseFont = true;
            gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gridView1.ColumnPanelRowHeight = 48;
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colStokKodu, colStokAdi, colBirim, colFiyat });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView1.RowHeight = 60;
            // 
            // colStokKodu
            // 
            colStokKodu.Caption = "Stok Kodu";
            colStokKodu.FieldName = "StokKodu";
            colStokKodu.Name = "colStokKodu";
            colStokKodu.Visible = true;
            colStokKodu.VisibleIndex = 0;
            // 
            // colStokAdi
            // 
            colStokAdi.Caption = "Stok Adı";
            colStokAdi.FieldName = "StokAdi";
            colStokAdi.Name = "colStokAdi";
            colStokAdi.Visible = true;
            colStokAdi.VisibleIndex = 1;
            // 
            // colBirim
            // 
            colBirim.Caption = "Birim";
            colBirim.FieldName = "Birim";
            colBirim.Name = "colBirim";
            colBirim.Visible = true;
            colBirim.VisibleIndex = 2;
            // 
            // colFiyat
            // 
            colFiyat.Caption = "Fiyat";
            colFiyat.FieldName = "Fiyat";
            colFiyat.Name = "colFiyat";
            colFiyat.Visible = true;
            colFiyat.VisibleIndex = 3;
            // 
            // searchBox
            // 
            searchBox.Controls.Add(txtFiltre);
            searchBox.Cursor = System.Windows.Forms.Cursors.Default;
            searchBox.HtmlTemplate.Styles = resources.GetString("searchBox.HtmlTemplate.Styles");
            searchBox.HtmlTemplate.Template = resources.GetString("searchBox.HtmlTemplate.Template");
            searchBox.Location = new System.Drawing.Point(12, 3);
            searchBox.Name = "searchBox";
            searchBox.Size = new System.Drawing.Size(805, 69);
            searchBox.TabIndex = 2;
            // 
            // txtFiltre
            // 
            txtFiltre.EditValue = "";
            txtFiltre.Location = new System.Drawing.Point(136, 16);
            txtFiltre.Name = "txtFiltre";
            txtFiltre.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtFiltre.Properties.Appearance.Options.UseFont = true;
            txtFiltre.Properties.AutoHeight = false;
            txtFiltre.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtFiltre.Properties.NullText = "Arama yap...";
            txtFiltre.Size = new System.Drawing.Size(539, 33);
            txtFiltre.TabIndex = 6;
            // 
            // ımageCollection1
            // 
            ımageCollection1.ImageSize = new System.Drawing.Size(64, 64);
            ımageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ımageCollection1.ImageStream");
            ımageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            ımageCollection1.Images.SetKeyName(0, "delete");
            ımageCollection1.Images.SetKeyName(1, "choose");
            ımageCollection1.Images.SetKeyName(2, "trash-white");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.apply_32x32, "apply", typeof(HizliSatis.UI.Properties.Resources), 3, "apply_32x32");
            ımageCollection1.Images.SetKeyName(3, "apply");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.customer, "customer", typeof(HizliSatis.UI.Properties.Resources), 4);
            ımageCollection1.Images.SetKeyName(4, "customer");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.customerlocation_16x161, "customerlocation", typeof(HizliSatis.UI.Properties.Resources), 5, "customerlocation_16x161");
            ımageCollection1.Images.SetKeyName(5, "customerlocation");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.phone2_16x161, "phone2", typeof(HizliSatis.UI.Properties.Resources), 6, "phone2_16x161");
            ımageCollection1.Images.SetKeyName(6, "phone2");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.card_16x16, "card_16x16", typeof(HizliSatis.UI.Properties.Resources), 7);
            ımageCollection1.Images.SetKeyName(7, "card_16x16");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.customer_32x32, "customer2", typeof(HizliSatis.UI.Properties.Resources), 8, "customer_32x32");
            ımageCollection1.Images.SetKeyName(8, "customer2");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.home_16x161, "home", typeof(HizliSatis.UI.Properties.Resources), 9, "home_16x161");
            ımageCollection1.Images.SetKeyName(9, "home");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.card_16x161, "card", typeof(HizliSatis.UI.Properties.Resources), 10, "card_16x161");
            ımageCollection1.Images.SetKeyName(10, "card");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.keyboard2, "keyboard2", typeof(HizliSatis.UI.Properties.Resources), 11);
            ımageCollection1.Images.SetKeyName(11, "keyboard2");
            ımageCollection1.InsertImage(HizliSatis.UI.Properties.Resources.boproductgroup_32x321, "product", typeof(HizliSatis.UI.Properties.Resources), 12, "boproductgroup_32x321");
            ımageCollection1.Images.SetKeyName(12, "product");
            // 
            // gridControl2
            // 
            gridControl2.Location = new System.Drawing.Point(12, 346);
            gridControl2.MainView = tileView1;
            gridControl2.Name = "gridControl2";
            gridControl2.Size = new System.Drawing.Size(1011, 180);
            gridControl2.TabIndex = 3;
            gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView1 });
            // 
            // tileView1
            // 
            tileView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tileView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colId, tileViewColumn1, tileViewColumn2, tileViewColumn3, tileViewColumn4, colDovizCinsi, colBarkod, colSec });
            tileView1.GridControl = gridControl2;
            tileView1.HtmlImages = ımageCollection1;
            tileView1.Name = "tileView1";
            tileView1.OptionsList.DrawItemSeparators = DevExpress.XtraGrid.Views.Tile.DrawItemSeparatorsMode.None;
            tileView1.OptionsTiles.AllowPressAnimation = false;
            tileView1.OptionsTiles.GroupTextPadding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            tileView1.OptionsTiles.IndentBetweenGroups = 0;
            tileView1.OptionsTiles.IndentBetweenItems = 0;
            tileView1.OptionsTiles.ItemBorderVisibility = DevExpress.XtraEditors.TileItemBorderVisibility.Never;
            tileView1.OptionsTiles.ItemPadding = new System.Windows.Forms.Padding(2);
            tileView1.OptionsTiles.ItemSize = new System.Drawing.Size(100, 90);
            tileView1.OptionsTiles.LayoutMode = DevExpress.XtraGrid.Views.Tile.TileViewLayoutMode.List;
            tileView1.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            tileView1.OptionsTiles.Padding = new System.Windows.Forms.Padding(0);
            tileView1.OptionsTiles.RowCount = 0;
            tileView1.OptionsTiles.StretchItems = true;
            tileView1.TileHtmlTemplate.Styles = resources.GetString("tileView1.TileHtmlTemplate.Styles");
            tileView1.TileHtmlTemplate.Template = resources.GetString("tileView1.TileHtmlTemplate.Template");
            // 
            // colId
            // 
            colId.Caption = "Id";
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.Visible = true;
            colId.VisibleIndex = 0;
            // 
            // tileViewColumn1
            // 
            tileViewColumn1.Caption = "Stok Kodu";
            tileViewColumn1.FieldName = "StokKodu";
            tileViewColumn1.Name = "tileViewColumn1";
            tileViewColumn1.Visible = true;
            tileViewColumn1.VisibleIndex = 1;
            // 
            // tileViewColumn2
            // 
            tileViewColumn2.Caption = "Stok Adı";
            tileViewColumn2.FieldName = "StokAdi";
            tileViewColumn2.Name = "tileViewColumn2";
            tileViewColumn2.Visible = true;
            tileViewColumn2.VisibleIndex = 2;
            // 
            // tileViewColumn3
            // 
            tileViewColumn3.Caption = "Birim";
            tileViewColumn3.FieldName = "Birim";
            tileViewColumn3.Name = "tileViewColumn3";
            tileViewColumn3.Visible = true;
            tileViewColumn3.VisibleIndex = 3;
            // 
            // tileViewColumn4
            // 
            tileViewColumn4.Caption = "Fiyat";
            tileViewColumn4.FieldName = "Fiyat";
            tileViewColumn4.Name = "tileViewColumn4";
            tileViewColumn4.Visible = true;
            tileViewColumn4.VisibleIndex = 4;
            // 
            // colDovizCinsi
            // 
            colDovizCinsi.Caption = "Döviz Cinsi";
            colDovizCinsi.FieldName = "DovizCinsi";
            colDovizCinsi.Name = "colDovizCinsi";
            colDovizCinsi.Visible = true;
            colDovizCinsi.VisibleIndex = 5;
            // 
            // colBarkod
            // 
            colBarkod.Caption = "Barkod";
            colBarkod.FieldName = "Barkodu";
            colBarkod.Name = "colBarkod";
            colBarkod.Visible = true;
            colBarkod.VisibleIndex = 6;
            // 
            // colSec
            // 
            colSec.Caption = "Seç";
            colSec.Name = "colSec";
            colSec.Visible = true;
            colSec.VisibleIndex = 7;
            // 
            // frmTest
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1074, 613);
            Controls.Add(gridControl2);
            Controls.Add(searchBox);
            Controls.Add(gridControl1);
            Name = "frmTest";
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchBox).EndInit();
            searchBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtFiltre.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ımageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)tileView1).EndInit();
            ResumeLayout(false);
        }
    }
}
