/*
 * The first step of a new till's setup: the address of the ERP data service. Its button raises
 * InnerButtonClick; frmLogin then asks ucRegister for the databases at that address.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI.UserControls {
    public class ucApiUrl : XtraUserControl {
        public readonly TextBox txtApiUrl = Adim.Kutu();
        public readonly SimpleButton btnBaglan = Adim.Buton("BAĞLAN", Adim.Mavi);
        public readonly SimpleButton btnCikis = Adim.Buton("ÇIKIŞ", Adim.Gri);

        public event EventHandler InnerButtonClick;

        public ucApiUrl() {
            var sutun = Adim.Sutun(this, "Hızlı Satış Kurulumu");
            sutun.Controls.Add(Adim.Etiket("Veri servisinin adresi", null, null, 26));
            sutun.Controls.Add(txtApiUrl);
            sutun.Controls.Add(Adim.Satir(btnCikis, btnBaglan));
            btnBaglan.Click += (s, e) => InnerButtonClick?.Invoke(this, EventArgs.Empty);
            btnCikis.Click += (s, e) => FindForm()?.Close();
            txtApiUrl.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnBaglan.PerformClick(); };
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            txtApiUrl.Text = SettingsManager.AppSettings.ApiUrl;
        }
    }
}
