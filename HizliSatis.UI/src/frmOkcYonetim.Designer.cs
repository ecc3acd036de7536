namespace HizliSatis.UI
{
    partial class frmOkcYonetim
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gridDepartman = new DevExpress.XtraGrid.GridControl();
            this.viewDepartman = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtDepartmanAdi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDepartmanKdvNo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repKdvOran = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDepartmanNo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnOkcGuncelle = new DevExpress.XtraEditors.SimpleButton();
            this.btnDepartmanYukle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridDepartman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepartman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartmanAdi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDepartmanKdvNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repKdvOran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDepartmanNo)).BeginInit();
            this.SuspendLayout();
            // 
            // gridDepartman
            // 
            this.gridDepartman.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDepartman.Location = new System.Drawing.Point(13, 41);
            this.gridDepartman.MainView = this.viewDepartman;
            this.gridDepartman.Name = "gridDepartman";
            this.gridDepartman.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDepartmanNo,
            this.repDepartmanKdvNo,
            this.repKdvOran,
            this.repPrice,
            this.txtDepartmanAdi});
            this.gridDepartman.Size = new System.Drawing.Size(775, 397);
            this.gridDepartman.TabIndex = 12;
            this.gridDepartman.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDepartman});
            // 
            // viewDepartman
            // 
            this.viewDepartman.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4,
            this.colFiyat,
            this.gridColumn6});
            this.viewDepartman.GridControl = this.gridDepartman;
            this.viewDepartman.Name = "viewDepartman";
            this.viewDepartman.OptionsEditForm.FormCaptionFormat = "Departman Tanımlama";
            this.viewDepartman.OptionsView.EnableAppearanceEvenRow = true;
            this.viewDepartman.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Departman No";
            this.gridColumn1.FieldName = "DepartmanNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Departman Adı";
            this.gridColumn3.ColumnEdit = this.txtDepartmanAdi;
            this.gridColumn3.FieldName = "DepartmanAdi";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsEditForm.ColumnSpan = 2;
            this.gridColumn3.OptionsEditForm.UseEditorColRowSpan = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // txtDepartmanAdi
            // 
            this.txtDepartmanAdi.AutoHeight = false;
            this.txtDepartmanAdi.Name = "txtDepartmanAdi";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Yazarkasa Kdv No";
            this.gridColumn2.ColumnEdit = this.repDepartmanKdvNo;
            this.gridColumn2.FieldName = "KdvNo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // repDepartmanKdvNo
            // 
            this.repDepartmanKdvNo.AutoHeight = false;
            this.repDepartmanKdvNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDepartmanKdvNo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Index", "Sıra", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Oran")});
            this.repDepartmanKdvNo.DisplayMember = "Index";
            this.repDepartmanKdvNo.Name = "repDepartmanKdvNo";
            this.repDepartmanKdvNo.NullText = "";
            this.repDepartmanKdvNo.ValueMember = "Index";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Kdv Oranı";
            this.gridColumn4.ColumnEdit = this.repKdvOran;
            this.gridColumn4.DisplayFormat.FormatString = "N0";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "KdvOran";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // repKdvOran
            // 
            this.repKdvOran.AutoHeight = false;
            this.repKdvOran.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repKdvOran.MaskSettings.Set("mask", "d");
            this.repKdvOran.MaxLength = 2;
            this.repKdvOran.Name = "repKdvOran";
            this.repKdvOran.UseMaskAsDisplayFormat = true;
            // 
            // colFiyat
            // 
            this.colFiyat.AppearanceCell.Options.UseTextOptions = true;
            this.colFiyat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFiyat.AppearanceHeader.Options.UseTextOptions = true;
            this.colFiyat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFiyat.ColumnEdit = this.repPrice;
            this.colFiyat.FieldName = "Fiyat";
            this.colFiyat.Name = "colFiyat";
            this.colFiyat.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repPrice
            // 
            this.repPrice.AutoHeight = false;
            this.repPrice.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repPrice.MaskSettings.Set("mask", "n");
            this.repPrice.Name = "repPrice";
            this.repPrice.UseMaskAsDisplayFormat = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.ColumnEdit = this.repPrice;
            this.gridColumn6.FieldName = "Limit";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn6.OptionsEditForm.UseEditorColRowSpan = false;
            // 
            // repDepartmanNo
            // 
            this.repDepartmanNo.AutoHeight = false;
            this.repDepartmanNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDepartmanNo.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.repDepartmanNo.Name = "repDepartmanNo";
            // 
            // btnOkcGuncelle
            // 
            this.btnOkcGuncelle.Location = new System.Drawing.Point(206, 12);
            this.btnOkcGuncelle.Name = "btnOkcGuncelle";
            this.btnOkcGuncelle.Size = new System.Drawing.Size(173, 23);
            this.btnOkcGuncelle.TabIndex = 3;
            this.btnOkcGuncelle.Text = "Ökc Departman Güncelle";
            this.btnOkcGuncelle.Click += new System.EventHandler(this.btnOkcGuncelle_Click);
            // 
            // btnDepartmanYukle
            // 
            this.btnDepartmanYukle.Location = new System.Drawing.Point(13, 12);
            this.btnDepartmanYukle.Name = "btnDepartmanYukle";
            this.btnDepartmanYukle.Size = new System.Drawing.Size(187, 23);
            this.btnDepartmanYukle.TabIndex = 4;
            this.btnDepartmanYukle.Text = "Departmanları Yeniden Yükle";
            this.btnDepartmanYukle.Click += new System.EventHandler(this.btnYukle_Click);
            // 
            // frmOkcYonetim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gridDepartman);
            this.Controls.Add(this.btnDepartmanYukle);
            this.Controls.Add(this.btnOkcGuncelle);
            this.IconOptions.SvgImage = global::HizliSatis.UI.Properties.Resources.printtitles;
            this.Name = "frmOkcYonetim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ökc Yönetim Ekranı";
            ((System.ComponentModel.ISupportInitialize)(this.gridDepartman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepartman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartmanAdi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDepartmanKdvNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repKdvOran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDepartmanNo)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridDepartman;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDepartman;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colFiyat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repDepartmanNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repDepartmanKdvNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repKdvOran;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtDepartmanAdi;
        private DevExpress.XtraEditors.SimpleButton btnOkcGuncelle;
        private DevExpress.XtraEditors.SimpleButton btnDepartmanYukle;
    }
}
