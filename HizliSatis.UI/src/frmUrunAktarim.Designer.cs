namespace HizliSatis.UI
{
    partial class frmUrunAktarim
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUrunAktarim));
            this.chkGrupSecim = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.wizUrunAktarim = new DevExpress.XtraWizard.WizardControl();
            this.pageGrupSecim = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pageUrunSecim = new DevExpress.XtraWizard.WizardPage();
            this.gridUrun = new DevExpress.XtraGrid.GridControl();
            this.viewUrun = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUrunEkle = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGrupSecim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizUrunAktarim)).BeginInit();
            this.wizUrunAktarim.SuspendLayout();
            this.pageGrupSecim.SuspendLayout();
            this.pageUrunSecim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUrun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUrunEkle)).BeginInit();
            this.SuspendLayout();
            // 
            // chkGrupSecim
            // 
            this.chkGrupSecim.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chkGrupSecim.Appearance.Options.UseFont = true;
            this.chkGrupSecim.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkGrupSecim.CheckMode = DevExpress.XtraEditors.CheckMode.Single;
            this.chkGrupSecim.CheckOnClick = true;
            this.chkGrupSecim.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkGrupSecim.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Ana grup", "", System.Windows.Forms.CheckState.Unchecked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Alt grup", "", 1),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Ana sağlayıcı", "", 2),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Üretici", "", 3),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Reyon", "", 4),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Ambalaj", "", 5),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Marka", "", 6),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Muhasebe grup", "", 7),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Sektör", "", 8),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Ürün sorumlusu", "", 9),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Kalite kontrol", "", 10),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Model", "", 11),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Sezon", "", 12),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Ana hammadde", "", 13),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Kategori", "", 14)});
            this.chkGrupSecim.Location = new System.Drawing.Point(0, 0);
            this.chkGrupSecim.Name = "chkGrupSecim";
            this.chkGrupSecim.Size = new System.Drawing.Size(206, 387);
            this.chkGrupSecim.TabIndex = 1;
            // 
            // wizUrunAktarim
            // 
            this.wizUrunAktarim.Appearance.AeroWizardTitle.Font = new System.Drawing.Font("Tahoma", 12F);
            this.wizUrunAktarim.Appearance.AeroWizardTitle.Options.UseFont = true;
            this.wizUrunAktarim.CancelText = "İ&ptal";
            this.wizUrunAktarim.Controls.Add(this.pageGrupSecim);
            this.wizUrunAktarim.Controls.Add(this.pageUrunSecim);
            this.wizUrunAktarim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizUrunAktarim.FinishText = "Bitir";
            this.wizUrunAktarim.HelpText = "&Yardım";
            this.wizUrunAktarim.ImageOptions.Layout = System.Windows.Forms.ImageLayout.None;
            this.wizUrunAktarim.Name = "wizUrunAktarim";
            this.wizUrunAktarim.NavigationMode = DevExpress.XtraWizard.NavigationMode.Stacked;
            this.wizUrunAktarim.NextText = "&İleri >";
            this.wizUrunAktarim.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pageGrupSecim,
            this.pageUrunSecim});
            this.wizUrunAktarim.PreviousText = "< &Geri";
            this.wizUrunAktarim.Size = new System.Drawing.Size(847, 554);
            this.wizUrunAktarim.Text = "Ürün aktarım sihirbazı";
            this.wizUrunAktarim.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizUrunAktarim.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizUrunAktarim_CancelClick);
            this.wizUrunAktarim.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizUrunAktarim_FinishClick);
            this.wizUrunAktarim.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizUrunAktarim_NextClick);
            // 
            // pageGrupSecim
            // 
            this.pageGrupSecim.Controls.Add(this.chkGrupSecim);
            this.pageGrupSecim.IntroductionText = "";
            this.pageGrupSecim.Name = "pageGrupSecim";
            this.pageGrupSecim.ProceedText = "Devam etmek için \'ileri\' düğmesine basın...";
            this.pageGrupSecim.Size = new System.Drawing.Size(806, 387);
            this.pageGrupSecim.Text = "Ürün aktarımı yapmak istediğiniz grubu seçiniz.";
            // 
            // pageUrunSecim
            // 
            this.pageUrunSecim.Controls.Add(this.gridUrun);
            this.pageUrunSecim.Name = "pageUrunSecim";
            this.pageUrunSecim.Size = new System.Drawing.Size(806, 387);
            this.pageUrunSecim.Text = "Aktarmak istediğiniz alt grupları seçiniz. Ürün detayında seçim yapmak için + but" +
    "onuna basınız";
            // 
            // gridUrun
            // 
            this.gridUrun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUrun.Location = new System.Drawing.Point(0, 0);
            this.gridUrun.MainView = this.viewUrun;
            this.gridUrun.Name = "gridUrun";
            this.gridUrun.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUrunEkle});
            this.gridUrun.Size = new System.Drawing.Size(806, 387);
            this.gridUrun.TabIndex = 0;
            this.gridUrun.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewUrun});
            // 
            // viewUrun
            // 
            this.viewUrun.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.viewUrun.Appearance.HeaderPanel.Options.UseFont = true;
            this.viewUrun.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.viewUrun.GridControl = this.gridUrun;
            this.viewUrun.Name = "viewUrun";
            this.viewUrun.OptionsView.ShowDetailButtons = false;
            this.viewUrun.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.Caption = "Alt Grup Kodu";
            this.gridColumn1.FieldName = "Kod";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 191;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.Caption = "Alt Grup Adı";
            this.gridColumn2.FieldName = "Isim";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 212;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridColumn3.AppearanceCell.Options.UseFont = true;
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Seçilen Ürünler";
            this.gridColumn3.FieldName = "Aciklama";
            this.gridColumn3.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 130;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "İşlem";
            this.gridColumn4.ColumnEdit = this.repUrunEkle;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 236;
            // 
            // repUrunEkle
            // 
            this.repUrunEkle.AutoHeight = false;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            editorButtonImageOptions1.SvgImage = global::HizliSatis.UI.Properties.Resources.actions_addcircled;
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(24, 24);
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 11F);
            serializableAppearanceObject1.Options.UseFont = true;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            editorButtonImageOptions2.SvgImage = global::HizliSatis.UI.Properties.Resources.bo_validation;
            editorButtonImageOptions2.SvgImageSize = new System.Drawing.Size(24, 24);
            serializableAppearanceObject5.Font = new System.Drawing.Font("Tahoma", 11F);
            serializableAppearanceObject5.Options.UseFont = true;
            this.repUrunEkle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Ürün Seç", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Tümünü Seç", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repUrunEkle.Name = "repUrunEkle";
            this.repUrunEkle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // frmUrunAktarim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 554);
            this.Controls.Add(this.wizUrunAktarim);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmUrunAktarim.IconOptions.Icon")));
            this.Name = "frmUrunAktarim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ürün Aktarım";
            ((System.ComponentModel.ISupportInitialize)(this.chkGrupSecim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizUrunAktarim)).EndInit();
            this.wizUrunAktarim.ResumeLayout(false);
            this.pageGrupSecim.ResumeLayout(false);
            this.pageUrunSecim.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUrun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUrun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUrunEkle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckedListBoxControl chkGrupSecim;
        private DevExpress.XtraWizard.WizardControl wizUrunAktarim;
        private DevExpress.XtraWizard.WelcomeWizardPage pageGrupSecim;
        private DevExpress.XtraWizard.WizardPage pageUrunSecim;
        private DevExpress.XtraGrid.GridControl gridUrun;
        private DevExpress.XtraGrid.Views.Grid.GridView viewUrun;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repUrunEkle;
    }
}
