/*
 * The HelpDesk's sign-in form: shows whether the data service answered at start and asks for the
 * service (SRV) password before the main window (frmMain) opens. It stays hidden as the program's main form;
 * closing frmMain ends the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Helper;

namespace HizliSatis.HelpDesk.Forms {
    public class frmLogin : Form {
        public Label LblDataServiceStatus;
        public TextBox TxtPassword;
        public Button BtnLogin;

        public frmLogin() {
            Text = "HızlıSatış HelpDesk - Giriş";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(360, 170);

            LblDataServiceStatus = new Label {
                Location = new Point(20, 15), Size = new Size(320, 24),
                Text = ApplicationMessages.DataServiceStatus ? "Data servise bağlantı kuruldu" : "Data servise bağlanılamıyor!",
                ForeColor = ApplicationMessages.DataServiceStatus ? Color.Green : Color.Red
            };
            var lblPassword = new Label { Location = new Point(20, 55), Size = new Size(320, 20), Text = "Servis şifresi" };
            TxtPassword = new TextBox { Location = new Point(20, 78), Size = new Size(320, 24), UseSystemPasswordChar = true };
            BtnLogin = new Button { Location = new Point(240, 120), Size = new Size(100, 30), Text = "Giriş" };
            BtnLogin.Click += BtnLogin_Click;
            AcceptButton = BtnLogin;
            Controls.AddRange(new Control[] { LblDataServiceStatus, lblPassword, TxtPassword, BtnLogin });
        }

        void BtnLogin_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(TxtPassword.Text) || TxtPassword.Text != SettingsManager.AppSettings.SrvSifre) {
                MessageBox.Show("Şifre hatalı!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtPassword.SelectAll();
                TxtPassword.Focus();
                return;
            }
            Hide();
            try {
                // The till database is made on first use; make it before frmMain looks for db.sdf.
                using (Veritabani.Ac()) { }
                new frmMain().Show();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Show();
            }
        }
    }
}
