// The till's quick-access keys as frmMain shows them (department tiles above, product tiles below), edited through
// frmDepartman/frmPluKey and kept in Layout/*.json, sold by a click or by their shortcut; and a layout saved in the main menu's designer printing the next sale.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.UI;
using HizliSatis.UI.Helper;
using HizliSatis.UI.UIHelper;
using Newtonsoft.Json.Linq;
using Xunit;
using Kasa = HizliSatis.Tests.SalesTests.Kasa;

namespace HizliSatis.Tests {
    /// <summary>
    /// Exercises frmMain's quick-access tiles. Ac builds a till whose static QatHelper lists are
    /// emptied and whose Yanitla fills frmDepartman and frmPluKey, and Ekle adds a department and
    /// then a product key through the tiles. Tests read Layout/QuickAccessDepartments.json and
    /// QuickAccessMenu.json back as JSON to see what was stored, then sell through a tile or its
    /// shortcut. Because both QatHelper lists are static, Ac clears them at the start and most
    /// tests clear them again at the end.
    /// </summary>
    public class QuickAccessTests {
        /// <summary>
        /// The bread's barcode; the stored key's price of 10 is asserted for it.
        /// </summary>
        const string Ekmek = "8690000000028";

        /// <summary>A till whose dialogs name a new department "Fırın" and give a new key the bread; Sil is confirmed.</summary>
        static Kasa Ac() {
            var kasa = new Kasa();
            QatHelper.DepartmentList.Clear(); // the lists are read once per process (first touched in the till's settings)
            QatHelper.PluButtonList.Clear();
            // Rebuilds the department tiles from the lists that were just cleared, so none is left
            // over from an earlier test.
            kasa.Form.LoadDepartmentButtons();
            kasa.Form.ActiveTile = null;
            kasa.Yanitla = f => {
                if (f is frmDepartman) Kasa.Tum(f).OfType<TextBox>().Single().Text = "Fırın";
                else if (f is frmPluKey p) Kasa.Tum(f).OfType<ListBox>().Single().SelectedItem = p.ProductList.Single(u => u.Barkodu == Ekmek);
                else if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return true; }
                else return false;
                Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tamam"));
                return true;
            };
            return kasa;
        }

        /// <summary>
        /// The department is added first so that the product key created next is tied to it; the
        /// first test checks that the two ids match.
        /// </summary>
        static void Ekle(Kasa kasa) {
            kasa.Alan<TileBarItem>("tileDepartmanEkle").PerformItemClick();
            kasa.Alan<TileItem>("tileHizliTusEkle").PerformItemClick();
        }

        /// <summary>
        /// Only tiles tagged with a PluKeyDto count as product keys; the group's other tiles are
        /// left out.
        /// </summary>
        static TileItem[] UrunTuslari(Kasa kasa) => kasa.Alan<TileControl>("tileHizliTus").Groups[0].Items.Where(i => i.Tag is PluKeyDto).ToArray();

        [Fact]
        public void ProductTileAddedForADepartment_IsStored_AndItsClickSellsTheProduct() {
            using (var kasa = Ac()) {
                Ekle(kasa);

                var departman = (JObject)JArray.Parse(File.ReadAllText("Layout/QuickAccessDepartments.json")).Single();
                Assert.Equal("Fırın", (string)departman["DisplayName"]);
                var tus = (JObject)JArray.Parse(File.ReadAllText("Layout/QuickAccessMenu.json")).Single();
                Assert.Equal(Ekmek, (string)tus["Barcode"]);
                // The stored key refers to the stored department by its Id.
                Assert.Equal((int)departman["Id"], (int)tus["DepartmentId"]);
                Assert.Equal(10m, (decimal)tus["Price"]);

                // A click on the one product tile must put the bread on the sales grid.
                UrunTuslari(kasa).Single().PerformItemClick();

                Assert.Equal(Ekmek, kasa.Form.pnlGrid.Lines.Single().Barkod);
                QatHelper.DepartmentList.Clear();
                QatHelper.PluButtonList.Clear();
            }
        }

        [Fact]
        public void ShortcutPressedAfterAClickInTheQuickAccessArea_SellsItsKeysProduct() {
            using (var kasa = Ac()) {
                // One queued pair per frmPluKey dialog, in order: bread with F8, then
                // 8690000000011 with Ctrl+F9; a third key dialog would make Dequeue throw.
                var tuslar = new Queue<(string Barkod, Keys Tus)>(new[] { (Ekmek, Keys.F8), ("8690000000011", Keys.Control | Keys.F9) });
                // Keeps Ac's callback so the department dialog and confirmations are still
                // answered.
                var yanit = kasa.Yanitla;
                kasa.Yanitla = f => {
                    if (!(f is frmPluKey p)) return yanit(f);
                    var (barkod, tus) = tuslar.Dequeue();
                    Kasa.Tum(f).OfType<ListBox>().Single().SelectedItem = p.ProductList.Single(u => u.Barkodu == barkod);
                    Kasa.Bas(Kasa.Tum(f).OfType<TextBox>().Single(t => t.ReadOnly), "OnKeyDown", tus); // the shortcut box
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tamam"));
                    return true;
                };
                Ekle(kasa);
                kasa.Alan<TileItem>("tileHizliTusEkle").PerformItemClick();

                // The click focuses the quick-access area, which is where the shortcuts are read.
                Kasa.Tikla(kasa.Alan<TileControl>("tileHizliTus"));
                // F7 was given to no key, so only the two assigned products may be added; each key
                // goes to the single focused control, and Single throws if none has focus.
                foreach (var tus in new[] { Keys.F8, Keys.Control | Keys.F9, Keys.F7 })
                    Kasa.Bas(Kasa.Tum(kasa.Form).Single(c => c.Focused), "OnKeyUp", tus);

                Assert.Equal(new[] { Ekmek, "8690000000011" }, kasa.Form.pnlGrid.Lines.Select(l => l.Barkod));
                QatHelper.DepartmentList.Clear();
                QatHelper.PluButtonList.Clear();
            }
        }

        [Fact]
        public void DeletingADepartment_RemovesItsTiles() {
            using (var kasa = Ac()) {
                Ekle(kasa);
                var yanit = kasa.Yanitla;
                // The department dialog now gets Sil instead of a name; the confirmation that
                // follows is still answered Yes through Ac.
                kasa.Yanitla = f => f is frmDepartman ? Sil(f) : yanit(f);

                kasa.Alan<TileBar>("tileDepartman").Groups[0].Items.Single(i => i.Tag is PluDepartmentKeyDto).Checked = true; // right click

                Assert.Empty(JArray.Parse(File.ReadAllText("Layout/QuickAccessDepartments.json")));
                Assert.Empty(JArray.Parse(File.ReadAllText("Layout/QuickAccessMenu.json")));
                Assert.Empty(UrunTuslari(kasa));
                // The one remaining item is the department add tile.
                Assert.Single(kasa.Alan<TileBar>("tileDepartman").Groups[0].Items);
            }
        }

        [Fact]
        public void OldLayoutFilesMigratedAtStart_KeepTheKeysOfTheSecondDepartment() {
            // Old-format Departman.json and HizliTus.json are written in the hook, before sign-in
            // and frmMain, so they are present when the till starts and migrates them.
            using (var kasa = new Kasa(erp => {
                SettingsManager.AppSettings.UrunFiyatiHizliTustaGorunsun = false; // the keys file is then written by the migration alone
                LayoutHelper.Save(new[] { new PluDepartmentKeyDto { Id = 1, DisplayName = "Fırın" }, new PluDepartmentKeyDto { Id = 2, DisplayName = "Süt" } }, "Departman.json");
                LayoutHelper.Save(new[] { new PluKeyDto { Key = "1", DepartmentId = 1, Barcode = Ekmek }, new PluKeyDto { Key = "2", DepartmentId = 2, Barcode = "8690000000011" } }, "HizliTus.json");
            })) {
                var sut = JArray.Parse(File.ReadAllText("Layout/QuickAccessDepartments.json")).Single(d => (string)d["DisplayName"] == "Süt");
                var tus = JArray.Parse(File.ReadAllText("Layout/QuickAccessMenu.json")).Single(t => (string)t["Barcode"] == "8690000000011");
                // The key for 8690000000011 was in old department 2; it must point at whatever Id
                // the migrated Süt department now has.
                Assert.Equal((int)sut["Id"], (int)tus["DepartmentId"]);
                QatHelper.DepartmentList.Clear();
                QatHelper.PluButtonList.Clear();
            }
        }

        static bool Sil(Form f) {
            Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Sil"));
            return true;
        }

        /// <summary>
        /// Adds a label in the sale document's designer, saves it as a new layout, and expects the
        /// next cash sale to print it.
        /// </summary>
        [Fact]
        public void LayoutSavedInTheDesigner_PrintsTheNextSale() {
            using (var kasa = new Kasa())
            using (var menu = new frmAnaMenu()) {
                kasa.Yanitla = f => {
                    if (!(f is XRDesignForm d)) return false;
                    d.DesignMdiController.ActiveDesignPanel.Report.Bands[0].Controls.Add(new XRLabel { Text = "Afiyet olsun" });
                    d.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Farklı Kaydet").PerformClick();
                    d.Close();
                    return true;
                };
                LogonHelper.User.SrvYetkilisi = true;
                menu.Show();
                Kasa.Tum(menu).OfType<Button>().First(b => b.Text == "Yeni").PerformClick(); // the sale document's

                kasa.Tus(Keys.Enter, Ekmek);
                // F10 closes the sale in cash, which prints through the layout just saved.
                kasa.Tus(Keys.F10);

                Assert.Contains("Afiyet olsun", File.ReadAllText(Directory.GetFiles("Print").Single()));
            }
        }
    }
}
