using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HizliSatis.UI
{
    public class frmDovizTipiSecim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public int Result = 0;

        public frmDovizTipiSecim(HizliSatis.Core.Dto.CariDto cariDto)
        {
            // This call is required by the designer.
            InitializeComponent();

            if (cariDto.DovizCinsi != 255)
            {
                btnDoviz.Text = Core.Helper.ExchangeHelper.GetExchangeName(cariDto.DovizCinsi);
                btnDoviz.Tag = cariDto.DovizCinsi;
            }
            else
                btnDoviz.Visible = false;

            if (cariDto.DovizCinsi1 != 255)
            {
                btnDoviz1.Text = Core.Helper.ExchangeHelper.GetExchangeName(cariDto.DovizCinsi1);
                btnDoviz1.Tag = cariDto.DovizCinsi1;
            }
            else
                btnDoviz1.Visible = false;

            if (cariDto.DovizCinsi2 != 255)
            {
                btnDoviz2.Text = Core.Helper.ExchangeHelper.GetExchangeName(cariDto.DovizCinsi2);
                btnDoviz2.Tag = cariDto.DovizCinsi2;
            }
            else
                btnDoviz2.Visible = false;
        }

        private void btnDoviz_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton buton = sender as DevExpress.XtraEditors.SimpleButton;
            Result = Convert.ToInt32(buton.Tag);
            this.Close();
        }

        /// <summary> 
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            btnDoviz1 = new DevExpress.XtraEditors.SimpleButton();
            btnDoviz2 = new DevExpress.XtraEditors.SimpleButton();
            btnDoviz = new DevExpress.XtraEditors.SimpleButton();
            separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            ((System.ComponentModel.ISupportInitialize)separatorControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new System.Drawing.Point(126, 15);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(239, 29);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "DÖVİZ TİPİ SEÇİMİ";
            // 
            // btnDoviz1
            // 
            btnDoviz1.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnDoviz1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            btnDoviz1.Appearance.Options.UseBackColor = true;
            btnDoviz1.Appearance.Options.UseFont = true;
            btnDoviz1.Location = new System.Drawing.Point(1, 83);
            btnDoviz1.Name = "btnDoviz1";
            btnDoviz1.Size = new System.Drawing.Size(242, 74);
            btnDoviz1.TabIndex = 5;
            btnDoviz1.Text = "DÖVİZ 1";
            btnDoviz1.Click += btnDoviz_Click;
            // 
            // btnDoviz2
            // 
            btnDoviz2.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            btnDoviz2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            btnDoviz2.Appearance.Options.UseBackColor = true;
            btnDoviz2.Appearance.Options.UseFont = true;
            btnDoviz2.Location = new System.Drawing.Point(3, 163);
            btnDoviz2.Name = "btnDoviz2";
            btnDoviz2.Size = new System.Drawing.Size(239, 74);
            btnDoviz2.TabIndex = 5;
            btnDoviz2.Text = "DÖVİZ 2";
            btnDoviz2.Click += btnDoviz_Click;
            // 
            // btnDoviz
            // 
            btnDoviz.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            btnDoviz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            btnDoviz.Appearance.Options.UseBackColor = true;
            btnDoviz.Appearance.Options.UseFont = true;
            btnDoviz.Location = new System.Drawing.Point(1, 3);
            btnDoviz.Name = "btnDoviz";
            btnDoviz.Size = new System.Drawing.Size(242, 74);
            btnDoviz.TabIndex = 5;
            btnDoviz.Text = "DÖVİZ";
            btnDoviz.Click += btnDoviz_Click;
            // 
            // separatorControl1
            // 
            separatorControl1.Location = new System.Drawing.Point(13, 50);
            separatorControl1.Name = "separatorControl1";
            separatorControl1.Size = new System.Drawing.Size(432, 23);
            separatorControl1.TabIndex = 9;
            // 
            // stackPanel1
            // 
            stackPanel1.Controls.Add(btnDoviz);
            stackPanel1.Controls.Add(btnDoviz1);
            stackPanel1.Controls.Add(btnDoviz2);
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(120, 79);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new System.Drawing.Size(245, 242);
            stackPanel1.TabIndex = 10;
            // 
            // frmDovizTipiSecim
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(493, 373);
            Controls.Add(stackPanel1);
            Controls.Add(separatorControl1);
            Controls.Add(labelControl1);
            EnableAcrylicAccent = true;
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmDovizTipiSecim";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmOdemeSonlandirma";
            ((System.ComponentModel.ISupportInitialize)separatorControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDoviz1;
        private DevExpress.XtraEditors.SimpleButton btnDoviz2;
        private DevExpress.XtraEditors.SimpleButton btnDoviz;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
    }
}
