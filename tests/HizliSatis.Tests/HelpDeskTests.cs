// The HelpDesk main window as the sign-in opens it: the health check, the SQL console, the HTTP tester and the report.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using HizliSatis.Core.Helper;
using HizliSatis.HelpDesk.Forms;
using Xunit;

namespace HizliSatis.Tests {
    public class HelpDeskTests {
        /// <summary>
        /// Reads an instance field by name through reflection, public or not, and casts it to T. A
        /// misspelt name makes GetField return null, so the call fails with NullReferenceException;
        /// a wrong T fails with InvalidCastException.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        /// <summary>
        /// Invokes a non-public instance method, such as a form's event handler, with the given
        /// arguments. Public methods are not found with these flags, and an exception from the
        /// handler arrives wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        /// <summary>
        /// Text of a form control that is held in a field, for example a status label.
        /// </summary>
        static string Text(frmMain f, string label) => F<Control>(f, label).Text;

        /// <summary>Signs in with the SRV password; the main window opens and its health check (started on Shown) runs to the end.</summary>
        static frmMain SignIn() {
            // IsOffline is static and is set back to false before each sign-in, so a value left by
            // an earlier test does not carry over.
            LogonHelper.IsOffline = false;
            var login = new frmLogin();
            login.Show();
            login.TxtPassword.Text = "srv";
            login.BtnLogin.PerformClick();
            // Single expects exactly one open main window, which is why every test disposes its
            // window in finally through Close.
            return Wait(Application.OpenForms.OfType<frmMain>().Single());
        }

        /// <summary>Lets the health check (started on Shown or by "Yenile") run to the end.</summary>
        static frmMain Wait(frmMain main) {
            var worker = F<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker1");
            var until = DateTime.Now.AddSeconds(60);
            // Polls every 20 ms, pumping the message loop, until the worker is idle and the
            // database label has text, or until 60 seconds have passed. The label check covers the
            // moment before the worker starts, when IsBusy is still false. On timeout nothing
            // fails here; the asserts that follow do.
            do { Application.DoEvents(); System.Threading.Thread.Sleep(20); } while ((worker.IsBusy || Text(main, "LblDatabaseStatus") == "") && DateTime.Now < until);
            // Twenty more passes of the loop let updates that the run posted to the window, such
            // as its completion handler, be handled before the labels are read.
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return main;
        }

        static void Close(frmMain main) {
            main.Hide();
            // Disposing removes the window from Application.OpenForms. Any login forms are
            // disposed too, so none is left over for the next test's sign-in.
            main.Dispose();
            foreach (var f in Application.OpenForms.OfType<frmLogin>().ToList()) f.Dispose();
        }

        [Fact]
        public void HealthCheck_FillsTheStatusRowsAndSystemInformation() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var main = SignIn();
                try {
                    // No register type is set in this test, unlike the register-port test below.
                    Assert.Equal("Yazarkasa Kullanılmıyor", Text(main, "LblCashDrawerStatus"));
                    Assert.Equal("Terazi kullanılmıyor.", Text(main, "LblScaleStatus"));
                    Assert.Equal("Sunucuya erişim başarılı.", Text(main, "LblServerStatus"));
                    Assert.Equal("Data servis bağlantısı kuruldu", Text(main, "LblDataServiceStatus"));
                    // Only the start of the text is checked: no KartKaydi is made here, so the ERP
                    // has no till row.
                    Assert.StartsWith("Kasa kaydı bulunmuyor.", Text(main, "LblErpStatus"));
                    Assert.Equal("Tüm evraklar aktarılmış", Text(main, "LblSyncStatus"));
                    Assert.Equal("Veritabanı sağlıklı", Text(main, "LblDatabaseStatus"));
                    Assert.NotEqual("", Text(main, "LblNetworkStatus"));
                    Assert.Equal(SecurityHelper.GetMachineCode(), Text(main, "lblMachineId"));
                    Assert.EndsWith(" GB", Text(main, "lblRam"));
                    Assert.Contains(" processors", Text(main, "lblProcessorCount"));
                    // The online text has no space after the bullet; the offline one in the next
                    // test is checked after Trim.
                    Assert.Equal("•Online", F<DevExpress.XtraBars.BarStaticItem>(main, "bsiDataServiceStatus").Text);
                }
                finally { Close(main); }
            }
        }

        [Fact]
        public void HealthCheck_ShowsTheDataServiceDown_AndOnlineAgainOnRefresh() {
            using (var env = new TestEnvironment()) {
                // The server is not started yet, so the run made on Shown finds the data service
                // down.
                var main = SignIn();
                try {
                    Assert.Equal("Data servis bağlantısı yok.Cylavo'da incele.", Text(main, "LblDataServiceStatus"));
                    // The label's Tag keeps the short status text, while its Text adds the hint
                    // shown to the user.
                    Assert.Equal("Data servis bağlantısı yok", F<Control>(main, "LblDataServiceStatus").Tag);
                    Assert.True(F<Control>(main, "HLDataServiceStatus").Visible);
                    Assert.Equal("Data servise erişilemediği için kasa bilgileri okunamadı.", Text(main, "LblErpStatus"));
                    Assert.Equal("• Offline", F<DevExpress.XtraBars.BarStaticItem>(main, "bsiDataServiceStatus").Text.Trim());
                    // The server is started only now, so the refresh below has to find it.
                    env.StartServer();
                    // The run changes the window's controls on the window's thread only; a second click while it runs is left to it.
                    var ui = System.Threading.Thread.CurrentThread;
                    var offThread = new List<string>();
                    // Watch hooks every control present at this moment, recursively. Each change
                    // of text, visibility or enabled state made on a thread other than the test's
                    // records that control's name.
                    void Watch(Control c) {
                        EventHandler h = (s, e) => { if (System.Threading.Thread.CurrentThread != ui) lock (offThread) offThread.Add(c.Name); };
                        c.TextChanged += h; c.VisibleChanged += h; c.EnabledChanged += h;
                        foreach (Control k in c.Controls) Watch(k);
                    }
                    Watch(main);
                    F<DevExpress.XtraBars.BarButtonItem>(main, "btnRefresh").PerformClick();
                    F<DevExpress.XtraBars.BarButtonItem>(main, "btnRefresh").PerformClick();
                    // The database label still holds its text from the first run, so this wait
                    // ends as soon as the worker is no longer busy.
                    Wait(main);
                    Assert.Empty(offThread);
                    Assert.Equal("Data servis bağlantısı kuruldu", Text(main, "LblDataServiceStatus"));
                    Assert.Equal("•Online", F<DevExpress.XtraBars.BarStaticItem>(main, "bsiDataServiceStatus").Text);
                }
                finally { Close(main); LogonHelper.IsOffline = false; }
            }
        }

        [Fact]
        public void HealthCheck_TurnsARegisterPortThatCannotBeOpenedIntoPortAcilamadi() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                SettingsManager.AppSettings.YazarkasaTipi = YazarkasaTipleri.Hugin;
                SettingsManager.AppSettings.YazarkasaIP = "127.0.0.1";
                // Nothing listens on this free port, so the check cannot open the register's port.
                SettingsManager.AppSettings.YazarkasaPort = TestEnvironment.FreePort().ToString();
                var main = SignIn();
                try {
                    Assert.StartsWith("Port Açılamadı", Text(main, "LblCashDrawerStatus"));
                }
                finally { Close(main); }
            }
        }

        [Fact]
        public void HealthCheck_PingsTheHostOfAnHttpsAddress() {
            using (var env = new TestEnvironment()) {
                // An HTTPS address on the ERP port, with no server started. The server label still
                // reads success, so this check looks only at whether the host answers.
                SettingsManager.AppSettings.ApiUrl = $"https://127.0.0.1:{env.ErpPort}/";
                var main = SignIn();
                try {
                    Assert.Equal("Sunucuya erişim başarılı.", Text(main, "LblServerStatus"));
                    Assert.Equal("Veritabanı sağlıklı", Text(main, "LblDatabaseStatus"));
                }
                finally { Close(main); LogonHelper.IsOffline = false; }
            }
        }

        [Fact]
        public void SqlConsole_RunsACommandAndAQuery() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var main = SignIn();
                try {
                    F<DevExpress.XtraBars.Navigation.TabPane>(main, "tpMain").SelectedPage = F<DevExpress.XtraBars.Navigation.TabNavigationPage>(main, "tbpSql");
                    var editor = F<DevExpress.XtraRichEdit.RichEditControl>(main, "reSqlQuery");
                    var radio = F<RadioGroup>(main, "radioGroup1");
                    // With the radio on 1 the button runs the text as a command and reports the
                    // affected row count. On 0, set further down, F5 runs it as a query into the
                    // results grid.
                    radio.EditValue = 1;
                    // Two rows go in through one INSERT, so the message must read 2 rows affected.
                    editor.Text = "INSERT INTO Kasa (Kodu, Adi) VALUES ('K1', 'Merkez'), ('K2', 'Şube')";
                    F<SimpleButton>(main, "btnExecuteQuery").PerformClick();
                    Assert.Equal("2 satır etkilendi", Text(main, "meMessages"));

                    var tables = (DataTable)F<DevExpress.XtraGrid.GridControl>(main, "gridTableNames").DataSource;
                    // By now the table list grid holds the Kasa table that the insert went into.
                    Assert.Contains("Kasa", tables.Rows.Cast<DataRow>().Select(r => (string)r["TABLE_NAME"]));
                    // The editor is emptied first; the handler is called directly with a two-click
                    // left mouse event on row 0, first column, value Kasa, and it puts the
                    // generated select into the editor.
                    editor.Text = "";
                    var view = F<GridView>(main, "viewTableNames");
                    Call(main, "viewTableNames_RowCellClick", view, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0), 0, view.Columns[0], "Kasa"));
                    Assert.Equal("Select K.* From Kasa AS K", editor.Text);

                    radio.EditValue = 0;
                    // F5 is fed straight to the key handler, which runs the select. The test
                    // expects Merkez before Şube.
                    Call(main, "reSqlQuery_PreviewKeyDown", editor, new PreviewKeyDownEventArgs(Keys.F5));
                    var result = (DataTable)F<DevExpress.XtraGrid.GridControl>(main, "gridQueryResults").DataSource;
                    Assert.Equal(new[] { "Merkez", "Şube" }, result.Rows.Cast<DataRow>().Select(r => (string)r["Adi"]));
                    Assert.Equal(2, F<GridView>(main, "viewQueryResults").RowCount);
                }
                finally { Close(main); }
            }
        }

        [Fact]
        public void HttpTester_ShowsTheJsonAnswerIndented_AndAnyOtherAnswerAsItCame() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var main = SignIn();
                try {
                    F<DevExpress.XtraBars.Navigation.TabPane>(main, "tpMain").SelectedPage = F<DevExpress.XtraBars.Navigation.TabNavigationPage>(main, "tnpApi");
                    // GET is the method already chosen when the tab opens.
                    Assert.Equal("GET", F<ComboBox>(main, "cmbMethodType").Text);
                    F<TextEdit>(main, "txtUrl").Text = $"http://127.0.0.1:{env.ApiPort}/api/application";
                    F<SimpleButton>(main, "btnSendRequest").PerformClick();
                    // api/application answers with the row holding CurrentVersion, which the
                    // tester shows indented by two spaces with the platform's line break.
                    Assert.StartsWith("{" + Environment.NewLine + "  \"CurrentVersion\": ", Text(main, "meResult"));

                    // A page that is no JSON is shown as it came.
                    using (var web = new HttpListener()) {
                        var url = $"http://127.0.0.1:{TestEnvironment.FreePort()}/";
                        web.Prefixes.Add(url);
                        web.Start();
                        // The listener serves one request only: BeginGetContext is called once,
                        // and its callback writes the HTML body and closes the response.
                        web.BeginGetContext(r => {
                            var c = web.EndGetContext(r);
                            var page = Encoding.UTF8.GetBytes("<html>Merhaba</html>");
                            c.Response.OutputStream.Write(page, 0, page.Length);
                            c.Response.Close();
                        }, null);
                        F<TextEdit>(main, "txtUrl").Text = url;
                        F<SimpleButton>(main, "btnSendRequest").PerformClick();
                        // The body is not JSON, so it is shown unchanged.
                        Assert.Equal("<html>Merhaba</html>", Text(main, "meResult"));
                    }
                }
                finally { Close(main); }
            }
        }

        [Fact]
        public void Report_CarriesTheChecksResults() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                var main = SignIn();
                string preview = null;
                try {
                    // A Windows Forms timer ticks on the window thread every 200 ms. The report
                    // click has to show the print preview modally, so the ticks run in its loop,
                    // copy the text boxes of the window titled Baskı Önizleme and close it, which
                    // lets the click return. If the preview never shows, preview stays null and
                    // the asserts fail.
                    using (var timer = new Timer { Interval = 200 }) {
                        timer.Tick += (s, e) => {
                            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text.StartsWith("Baskı Önizleme"));
                            if (f == null) return;
                            timer.Stop();
                            // All text box contents are joined with line feeds, so the checks
                            // below search a single string.
                            preview = string.Join("\n", f.Controls.OfType<TextBox>().Select(t => t.Text));
                            f.Close();
                        };
                        timer.Start();
                        F<DevExpress.XtraBars.BarButtonItem>(main, "btnReport").PerformClick();
                    }
                    // The report repeats the health-check texts and the machine code shown in the
                    // main window.
                    Assert.Contains("Veritabanı sağlıklı", preview);
                    Assert.Contains("Data servis bağlantısı kuruldu", preview);
                    Assert.Contains("Tüm evraklar aktarılmış", preview);
                    Assert.Contains("Yazarkasa Kullanılmıyor", preview);
                    Assert.Contains(SecurityHelper.GetMachineCode(), preview);
                }
                finally { Close(main); }
            }
        }
    }
}
