// The till's sign-in form as Program starts it: the setup wizard of a new till, and a cashier's sign-in, refusal and unlock.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;
using HizliSatis.UI;
using HizliSatis.UI.UserControls;
using Xunit;

namespace HizliSatis.Tests {
    /// <summary>
    /// These tests drive frmLogin through its controls with PerformClick and set values in code, so
    /// no user input is needed.
    /// </summary>
    public class TillLoginTests {
        /// <summary>
        /// Parca reads the private instance field of frmLogin whose name is exactly the control's
        /// type name, for example the field "ucLogin" for type ucLogin. If no such field exists,
        /// GetField returns null and the call throws.
        /// </summary>
        static T Parca<T>(frmLogin f) => (T)typeof(frmLogin).GetField(typeof(T).Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        [Fact]
        public void FirstStart_WalksUrlRegisterWelcome_AndTheRestartRegistersTheTill() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                // The form is opened with false for a normal sign-in. With true, as further down,
                // it becomes the lock screen, where the cashier cannot be changed.
                using (var frm = new frmLogin(false)) {
                    frm.Show();
                    var url = Parca<ucApiUrl>(frm);
                    var register = Parca<ucRegister>(frm);
                    var welcome = Parca<ucWelcomePage>(frm);
                    // A fresh settings file, with no registration done, opens the wizard on the
                    // URL page.
                    Assert.True(url.Visible);
                    url.txtApiUrl.Text = SettingsManager.AppSettings.ApiUrl;
                    url.btnBaglan.PerformClick();
                    Assert.True(register.Visible);
                    // The database list comes from the server behind the entered URL, and
                    // ORNEK_FIRMA must already be selected.
                    Assert.Equal("ORNEK_FIRMA", register.lstVeritabani.SelectedItem);
                    register.btnKaydet.PerformClick();
                    Assert.True(welcome.Visible);
                    // Indexes 0 and 1 select K01 and K02, as the final assertion of this test
                    // confirms. The retail customer is picked by value rather than by position.
                    welcome.cmbAnaKasa.SelectedIndex = 0;
                    welcome.cmbNakitKasa.SelectedIndex = 1;
                    welcome.cmbDepo.SelectedIndex = 0;
                    welcome.cmbPesinCari.SelectedItem = welcome.cmbPesinCari.Items.Cast<LookupItem>().Single(i => i.Value == "PESIN");
                    // Without frmLogin's handler, whose Application.Restart would restart the test runner.
                    welcome.FinishSetupButtonClick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), frm, "UcWelcomePage_FinishSetupButtonClick");
                    welcome.btnTamamla.PerformClick();
                    // Success shows on the wizard control's own DialogResult, since frmLogin's
                    // finish handler was removed.
                    Assert.Equal(DialogResult.OK, welcome.DialogResult);
                }

                // Clearing the settings makes the next read build them again from the saved file,
                // as a restart would.
                SettingsManager.AppSettings = null;
                using (var frm = new frmLogin(false)) {
                    frm.Show();
                    // With setup finished, the form now opens on the cashier sign-in rather than
                    // on the wizard.
                    Assert.True(Parca<ucLogin>(frm).Visible);
                }
                var ayar = SettingsManager.AppSettings;
                // Both flags are nullable bools, so .Value also fails the test if either flag was
                // never written.
                Assert.True(ayar.KayitYapildi.Value && ayar.KurulumTamamlandi.Value);
                Assert.Equal(1, ayar.KasaNo);
                Assert.Equal("ORNEK_FIRMA", ayar.FirmaKodu);
                var satir = new ApiClient().Query<MikroHizliSatisAyarDto>("SELECT * FROM HIZLI_SATIS_KASA_AYARLARI").Single();
                Assert.Equal(SecurityHelper.GetMachineCode(), satir.hska_makine_id);
                // The tuple compares all five stored choices at once. The till number is cast to
                // int to match the type of the expected tuple.
                Assert.Equal(("K01", "K02", "PESIN", 1, 1), (satir.hska_ana_kasa_kodu, satir.hska_kasa_kodu, satir.hska_perakende_cari_kodu, satir.hska_depo_no, (int)satir.hska_kasa_no));
            }
        }

        [Fact]
        public void RegisteredTill_CashierSignsInWithTheRightPasswordOnly_AndUnlocksTheTill() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var ayar = SettingsManager.AppSettings;
                // Marking the till as registered and set up in the saved settings makes the form
                // skip the wizard and open on sign-in.
                ayar.KayitYapildi = ayar.KurulumTamamlandi = true;
                ayar.KasaNo = 1;
                SettingsManager.Save();
                using (var frm = new frmLogin(false)) {
                    frm.Show();
                    var login = Parca<ucLogin>(frm);
                    login.cmbKasiyer.Text = "KASIYER1";
                    login.txtSifre.Text = "9999";
                    login.btnGiris.PerformClick();
                    // A wrong password must leave the form without OK and with no signed-in
                    // cashier.
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                    Assert.Null(frm.Result);

                    login.txtSifre.Text = "1234";
                    login.btnGiris.PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal("KASIYER1", frm.Result.Adi);
                    // A successful sign-in publishes the same cashier object through LogonHelper
                    // and marks the session as online.
                    Assert.Same(frm.Result, LogonHelper.User);
                    Assert.False(LogonHelper.IsOffline);
                    // A successful online sign-in is also expected to leave one row with this tax
                    // number in the ERP's MUSTERI_PARAMETRELERI table.
                    Assert.Single(new ApiClient().Query<KasaNo>("SELECT 1 AS no FROM MUSTERI_PARAMETRELERI WHERE vergi_no = '1234567890'"));

                    // The lock screen is given the signed-in cashier as its Result, so only the
                    // password can be entered.
                    using (var kilit = new frmLogin(true) { Result = frm.Result }) {
                        kilit.Show();
                        var unlock = Parca<ucLogin>(kilit);
                        Assert.False(unlock.cmbKasiyer.Enabled);
                        unlock.txtSifre.Text = "1234";
                        unlock.btnGiris.PerformClick();
                        Assert.Equal(DialogResult.OK, kilit.DialogResult);
                        // Unlocking must give back the same cashier, checked by No.
                        Assert.Equal(frm.Result.No, kilit.Result.No);
                    }
                }
            }
        }
    }
}
