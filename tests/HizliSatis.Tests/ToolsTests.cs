// The till tools as the main menu (frmAnaMenu) opens them: register departments, the health check, a layout designer.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.UI;
using Newtonsoft.Json.Linq;
using StubServer;
using Xunit;
using Durum = HizliSatis.Tests.DeviceTests.Durum;

namespace HizliSatis.Tests {
    public class ToolsTests {
        static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Clicks the sira'th visible button with this text.</summary>
        static void Tikla(Control kap, string metin, int sira = 0) =>
            Hepsi(kap).OfType<Button>().Where(b => b.Text == metin && b.Visible).ElementAt(sira).PerformClick();

        static System.Collections.Generic.IEnumerable<Control> Hepsi(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Hepsi));

        /// <summary>Clicks a menu entry (the sira'th of that text) that opens T modally, runs the steps on T once it shows, then closes it.</summary>
        static void Ac<T>(frmAnaMenu menu, string metin, Action<T> adimlar, int sira = 0) where T : Form {
            Exception hata = null;
            var zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += (s, e) => {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                zamanlayici.Stop();
                try { adimlar(f); } catch (Exception ex) { hata = ex; }
                foreach (var acik in Application.OpenForms.Cast<Form>().Where(x => x != menu).ToList()) acik.Close();
            };
            zamanlayici.Start();
            Tikla(menu, metin, sira);
            zamanlayici.Dispose();
            if (hata != null) throw new Exception(hata.Message, hata);
        }

        /// <summary>The register type is read when IocBuilder's container is built (once per process): this gives
        /// IocBuilder.Instance a container built from the current settings, and puts the old one back afterwards.</summary>
        sealed class Kapsayici : IDisposable {
            static readonly FieldInfo Alan = typeof(IocBuilder).GetField("container", BindingFlags.NonPublic | BindingFlags.Instance);
            readonly object onceki = Alan.GetValue(IocBuilder.Instance);
            public Kapsayici() => Alan.SetValue(IocBuilder.Instance, Alan.GetValue(Activator.CreateInstance(typeof(IocBuilder), true)));
            public void Dispose() => Alan.SetValue(IocBuilder.Instance, onceki);
        }

        /// <summary>An SRV user signed in, the register paired; the previous session comes back afterwards.</summary>
        sealed class Oturum : IDisposable {
            readonly KasiyerDto kullanici = LogonHelper.User;
            readonly bool eslestirildi = ActiveSession.YazarkasaEslestirildi;
            public Oturum() {
                LogonHelper.User = new KasiyerDto { Adi = "SRV", SrvYetkilisi = true };
                ActiveSession.YazarkasaEslestirildi = true;
            }
            public void Dispose() {
                LogonHelper.User = kullanici;
                ActiveSession.YazarkasaEslestirildi = eslestirildi;
            }
        }

        [Fact]
        public void OkcYonetim_SendsTheErpTaxesAsDepartmentsToTheRegister() {
            using (var env = new TestEnvironment()) {
                env.StartServer();
                new ApiClient().Query<object>("INSERT INTO VERGILER VALUES (5, 'KDV %8', 8, NULL)"); // a tax with no department
                int port = TestEnvironment.FreePort();
                SettingsManager.AppSettings.YazarkasaTipi = YazarkasaTipleri.Hugin;
                SettingsManager.AppSettings.YazarkasaIP = "127.0.0.1";
                SettingsManager.AppSettings.YazarkasaPort = port.ToString();
                using (new Oturum())
                using (var yazarkasa = new YazarkasaStandIn(port))
                using (new Kapsayici())
                using (var menu = new frmAnaMenu()) {
                    menu.Show();
                    Ac<frmOkcYonetim>(menu, "Ökc Yönetimi", f => {
                        Tikla(f, "Departmanları Yeniden Yükle");
                        // Each department is sent as loaded, with the register's VAT slot of its rate.
                        var view = Alan<GridView>(f, "viewDepartman");
                        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Enumerable.Range(0, view.RowCount).Select(i => Convert.ToInt32(view.GetRowCellValue(i, "KdvNo"))));
                        view.SetRowCellValue(4, "KdvNo", 3);
                        // the register refuses department 0: its question is answered "go on"
                        var yanit = new Timer { Interval = 100 };
                        yanit.Tick += (s, e) => { foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Text == "Hata").ToList()) m.DialogResult = DialogResult.Yes; };
                        yanit.Start();
                        Tikla(f, "Ökc Departman Güncelle");
                        yanit.Dispose();
                        // its VAT slot is stored all the same
                        Assert.Equal(3, new HizliSatis.Core.DataAccess.UnitOfWork().Vergiler.FindOne(v => v.DepartmanNo == null).No);
                    });
                    var departmanlar = (JArray)new Durum().Oku()["Departmanlar"];
                    Assert.Equal(new[] { "KDV %0", "KDV %1", "KDV %10", "KDV %20" }, departmanlar.Select(d => (string)d["DepartmanAdi"]));
                    Assert.Equal(new[] { 0, 1, 2, 3 }, departmanlar.Select(d => (int)d["KdvNo"]));
                }
            }
        }

        [Fact]
        public void HealthCheck_ListsAFailedDataServiceCheckAsAnError_AndAnUnknownServerAsUnreachable() {
            using (new TestEnvironment()) // no ERP data service answers, at a host that isn't there
            using (new Oturum()) {
                SettingsManager.AppSettings.ApiUrl = "http://sunucu.invalid/";
                using (var menu = new frmAnaMenu()) {
                    menu.Show();
                    Ac<frmHealthCheck>(menu, "Uygulama Kontrolü", f => {
                        Tikla(f, "Başlat");
                        var view = (GridView)Alan<DevExpress.XtraGrid.GridControl>(f, "gridHealthCheckResult").MainView;
                        for (int i = 0; i < 1200 && view.RowCount == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        int satir = Enumerable.Range(0, view.RowCount).Single(i => ((HealthCheck)view.GetRow(i)).Category == "Data Servis");
                        Assert.Equal("Data servise bağlanılamıyor", ((HealthCheck)view.GetRow(satir)).Message);
                        Assert.Equal("Hata", view.GetRowCellDisplayText(satir, view.Columns["StatusIcon"]));
                        Assert.Equal("Sunucuya erişim sağlanmadı!", ((HealthCheck)Enumerable.Range(0, view.RowCount).Select(view.GetRow).Single(r => ((HealthCheck)r).Category == "Sunucu Erişim")).Message);
                        Assert.DoesNotContain(Hepsi(f), c => c is Label && c.Text == "…"); // the overlay is gone
                    });
                }
            }
        }

        /// <summary>A new layout beside a second one (the first deleted), saved twice, is written once under the next
        /// free number, and named in the settings.</summary>
        [Theory]
        [InlineData(0, "Evrak", ".frm", nameof(AppSettings.SatisEvrakDizaynAdi))]
        [InlineData(4, "Park", ".prk", nameof(AppSettings.BekleyenEvrakDizaynAdi))]
        public void LayoutSavedInTheDesigner_IsWrittenUnderPrintLayout_AndNamedInTheSettings(int sira, string ad, string uzanti, string ayar) {
            using (new TestEnvironment())
            using (new Oturum()) {
                Directory.CreateDirectory("PrintLayout");
                File.WriteAllText(Path.Combine("PrintLayout", ad + "_02" + uzanti), "önceki");
                using (var menu = new frmAnaMenu()) {
                    menu.Show();
                    Ac<XRDesignForm>(menu, "Yeni", f => {
                        var panel = f.DesignMdiController.ActiveDesignPanel;
                        panel.Report.Bands[0].Controls.Add(new DevExpress.XtraReports.UI.XRLabel { Name = "lblBelgeNo", Text = "[BelgeNo]" });
                        var kaydet = f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Farklı Kaydet");
                        kaydet.PerformClick();
                        kaydet.PerformClick();
                    }, sira);
                }
                SettingsManager.AppSettings = null; // read back from settings.json
                Assert.Equal(ad + "_03", typeof(AppSettings).GetProperty(ayar).GetValue(SettingsManager.AppSettings));
                Assert.Equal(new[] { ad + "_02" + uzanti, ad + "_03" + uzanti }, Directory.GetFiles("PrintLayout", "*" + uzanti).Select(Path.GetFileName).OrderBy(x => x));
                Assert.Equal("önceki", File.ReadAllText(Path.Combine("PrintLayout", ad + "_02" + uzanti)));
                var report = new DevExpress.XtraReports.UI.XtraReport();
                report.LoadLayout(Path.Combine("PrintLayout", ad + "_03" + uzanti));
                Assert.Contains(report.Bands[0].Controls.Cast<DevExpress.XtraReports.UI.XRControl>(), c => c.Name == "lblBelgeNo");
            }
        }
    }
}
