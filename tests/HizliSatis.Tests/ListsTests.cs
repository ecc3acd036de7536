// The sales screen's list keys as a cashier uses them: line delete, the customer list (frmListe), the stock list
// (frmStokListe) with its search and label printing; the main menu's product list (frmListe) and its label designer.
// Built on SalesTests.Kasa; the dialogs are worked by its timer.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Controls;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Interfaces;
using HizliSatis.UI;
using Xunit;
using Kasa = HizliSatis.Tests.SalesTests.Kasa;

namespace HizliSatis.Tests {
    /// <summary>
    /// Drives the till's list dialogs end to end through reflection. Each test opens a Kasa,
    /// reaches private controls by field name with Alan, and presses them by invoking the protected
    /// OnClick or OnMouseClick. It then checks the outcome in db.sdf, in the Print and PrintLayout
    /// folders or on the sales grid. A dialog that a key or menu click opens modally is worked
    /// inside Kasa.Yanitla, which runs from the message loop while the opening call still waits, so
    /// the assertions after that call see the finished work.
    /// </summary>
    public class ListsTests {
        /// <summary>
        /// Reads a private instance field declared on the object's runtime type, by exact name; a
        /// misspelt name leaves GetField null and the call throws NullReferenceException, and a
        /// wrong T throws InvalidCastException.
        /// </summary>
        static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Clicks the button the form's HTML box made for the element with this text.</summary>
        static void Ogeye(Control kutu, string metin) =>
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Kasa.Tum(kutu).OfType<Button>().First(b => b.Text == metin), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

        /// <summary>
        /// Sets up a document with a movement, a promotion row and a lot that all name the bread
        /// product STK002, then deletes that product from the product list and checks that every
        /// row naming it is gone.
        /// </summary>
        [Fact]
        public void ProductListDelete_RemovesTheProductAndTheRowsThatNameIt() {
            using (var kasa = new Kasa()) {
                var uow = new UnitOfWork();
                var ekmek = uow.Stok.FindOne(x => x.Kodu == "STK002");
                var evrak = new Evrak { BelgeNo = "E1" };
                uow.Evraklar.Add(evrak);
                // The document is saved first so evrak.Id is read from the stored row before the
                // movement and promotion rows below use it as their EvrakId.
                uow.SaveChanges();
                uow.Hareketler.Add(new Hareket { EvrakId = evrak.Id, StokId = ekmek.Id, StokKodu = ekmek.Kodu });
                uow.Repository<HareketPromosyon>().Add(new HareketPromosyon { EvrakId = evrak.Id, PromosyonKodu = "P" });
                uow.Repository<PartiLot>().Add(new PartiLot { StokKodu = ekmek.Kodu, PartiKodu = "L" });
                uow.SaveChanges();

                // FormTipi is set in the initializer, before Show, so the form opens in
                // product-list mode.
                using (var liste = new frmListe { FormTipi = frmListe.FormTipleri.UrunListesi }) {
                    liste.Show();
                    Alan<Control>(liste, "txtInput").Text = "Ekmek";
                    Kasa.Tikla(Alan<Control>(liste, "btnSearch"));
                    // Deletes the focused row of the search result; Kasa answers any
                    // frmMesajDialog that has an Evet button with Yes, so a confirmation here goes
                    // ahead.
                    Kasa.Tikla(Alan<Control>(liste, "btnDeleteRecord"));
                    // a product picked after the delete is returned alone, not after the deleted code
                    Alan<Control>(liste, "txtInput").Text = "Süt";
                    Kasa.Tikla(Alan<Control>(liste, "btnSearch"));
                    Kasa.Tikla(Alan<Control>(liste, "btnOk"));
                    // 8690000000011 is the barcode the search for Süt must yield, proving the
                    // selection after a delete reads the newly focused row.
                    Assert.Equal("8690000000011", liste.SelectedValue);
                }

                var data = new HizliSatis.Service.DataService();
                Assert.Null(new UnitOfWork().Stok.FindOne(x => x.Kodu == "STK002"));
                // Evrak, Hareket and HareketPromosyon are checked as whole tables, so the document
                // built above, which named only the bread, must be removed together with it.
                foreach (var sql in new[] { "Select * From Barkod Where StokId = " + ekmek.Id, "Select * From Fiyat Where StokId = " + ekmek.Id,
                    "Select * From Evrak", "Select * From Hareket", "Select * From HareketPromosyon", "Select * From PartiLot Where StokKodu = 'STK002'" })
                    Assert.Empty(data.GetDataTable(sql).Rows);
                // STK001 must survive, so the delete reached only the picked product.
                Assert.NotNull(new UnitOfWork().Stok.FindOne(x => x.Kodu == "STK001"));
            }
        }

        /// <summary>
        /// Opens the product list from the main menu, creates a label design in the designer, and
        /// prints the found product's label from it.
        /// </summary>
        [Fact]
        public void ProductListFromTheMainMenu_PrintsTheFoundProductsLabel_FromANewDesign() {
            using (var kasa = new Kasa())
            using (var menu = new frmAnaMenu()) {
                // Kasa's constructor has just created PrintLayout to hold Fis.frm, so the
                // recursive delete finds the folder; afterwards no label design exists to choose
                // from.
                Directory.Delete("PrintLayout", true); // a new till has none
                kasa.Yanitla = f => {
                    // Reached because the design box's second button opens the designer: a label
                    // bound to StokAdi and Fiyat1 is added inside a panel on the first band, saved
                    // with Farklı Kaydet, and the designer closed.
                    if (f is XRDesignForm tasarim) {
                        var etiket = new XRLabel();
                        etiket.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StokAdi] + ' ' + [Fiyat1]"));
                        tasarim.DesignMdiController.ActiveDesignPanel.Report.Bands[0].Controls.Add(new XRPanel { Controls = { etiket } });
                        tasarim.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Farklı Kaydet").PerformClick();
                        tasarim.Close();
                        return true;
                    }
                    if (!(f is frmListe)) return false;
                    Alan<Control>(f, "txtInput").Text = "Ekmek";
                    Kasa.Tikla(Alan<Control>(f, "btnSearch"));
                    var dizayn = Alan<ComboBoxEdit>(f, "cmbEtiketDizayn");
                    dizayn.PerformClick(dizayn.Properties.Buttons[1]);
                    // Picks the first entry, which is the design just saved, since the folder held
                    // none before.
                    dizayn.SelectedIndex = 0;
                    Kasa.Tikla(Alan<Control>(f, "btnEtiket"));
                    // Cancel closes the list after the label has printed, so the menu click below
                    // returns.
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                };
                menu.Show();
                Kasa.Tikla(Kasa.Tum(menu).First(c => c.Text == "Ürün Listesi"));

                Assert.Empty(kasa.Mesajlar);
                // Example: StokAdi "Ekmek 250 g" and Fiyat1 10 joined by a space give "Ekmek 250 g
                // 10" in the only file in Print.
                Assert.Contains("Ekmek 250 g 10", File.ReadAllText(Directory.GetFiles("Print").Single()));
            }
        }

        /// <summary>
        /// Lists packages from the main menu with an empty search and reads the first row's
        /// PaketIsmi.
        /// </summary>
        [Fact]
        public void PackageListFromTheMainMenu_ListsThePackageSyncedFromTheErp() {
            using (var kasa = new Kasa())
            using (var menu = new frmAnaMenu()) {
                object paket = null;
                kasa.Yanitla = f => {
                    if (!(f is frmListe)) return false;
                    Kasa.Tikla(Alan<Control>(f, "btnSearch"));
                    // The value is captured inside the callback because the Cancel result on the
                    // next line closes the list before the menu click returns.
                    paket = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewList").GetRowCellValue(0, "PaketIsmi");
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                };
                menu.Show();
                Kasa.Tikla(Kasa.Tum(menu).First(c => c.Text == "Paket Listesi"));

                Assert.Equal("Kahvaltı Paketi", paket);
            }
        }

        /// <summary>
        /// Two deletes of the same package: the first confirmation is answered Hayır, the second is
        /// left to Kasa's default.
        /// </summary>
        [Fact]
        public void PackageListDelete_AnsweredNo_KeepsThePackage_AnsweredYes_RemovesOnlyIt() {
            using (var kasa = new Kasa())
            using (var liste = new frmListe { FormTipi = frmListe.FormTipleri.PaketListesi }) {
                var soru = 0;
                kasa.Yanitla = f => {
                    // soru counts every confirmation; from the second one on, the callback returns
                    // false and Kasa answers Yes because the dialog has an Evet button.
                    if (!(f is frmMesajDialog) || ++soru > 1) return false;
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Hayır"));
                    return true;
                };
                var data = new HizliSatis.Service.DataService();
                liste.Show();
                Alan<Control>(liste, "txtInput").Text = "PKT001";
                Kasa.Tikla(Alan<Control>(liste, "btnSearch"));

                Kasa.Tikla(Alan<Control>(liste, "btnDeleteRecord"));
                // After Hayır, PKT001 must still be listed.
                Assert.Single(data.ListPaket("PKT001"));
                Kasa.Tikla(Alan<Control>(liste, "btnDeleteRecord"));

                // Exactly two confirmations, one per delete click.
                Assert.Equal(2, soru);
                Assert.Empty(data.ListPaket("PKT001"));
                Assert.Equal(0, Alan<DevExpress.XtraGrid.Views.Grid.GridView>(liste, "viewList").RowCount);
                // PKT002 is untouched, so only the searched package was removed.
                Assert.Single(data.ListPaket("PKT002"));
            }
        }

        /// <summary>
        /// Two barcodes are scanned, then F2 removes the focused line, which the assertions show to
        /// be the second scan; the removal is stored as an IptalHareket row with Tip 0.
        /// </summary>
        [Fact]
        public void DeleteKey_RemovesTheFocusedLine_AndRecordsTheCancellation() {
            using (var kasa = new Kasa()) {
                kasa.Tus(Keys.Enter, "8690000000011");
                kasa.Tus(Keys.Enter, "8690000000028");

                kasa.Tus(Keys.F2);

                Assert.Equal("8690000000011", kasa.Form.pnlGrid.Lines.Single().Barkod);
                var iptal = new UnitOfWork().Repository<IptalHareket>().FindAll().Single();
                Assert.Equal(("8690000000028", 0), (iptal.Barkodu, iptal.Tip));
            }
        }

        /// <summary>
        /// Picks customer C001 from the list and its second address, sells a weighed product, and
        /// closes the sale on open account.
        /// </summary>
        [Fact]
        public void CustomerPickedFromTheList_WithItsSecondAddress_BuysOnOpenAccount_RoundedAndOwed() {
            using (var kasa = new Kasa()) {
                // Guards the list branch so only the first frmListe is worked; any later one falls
                // through to the defaults.
                bool acildi = false;
                kasa.Yanitla = f => {
                    if (f is frmCariAdresRehber) {
                        var adresler = Kasa.Tum(f).OfType<DataGridView>().Single();
                        // Row 1 is the second address, which the sales screen must keep as AdresNo
                        // 2.
                        adresler.CurrentCell = adresler.Rows[1].Cells[0];
                        Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Seç"));
                        return true;
                    }
                    if (!(f is frmListe) || acildi) return false;
                    acildi = true;
                    Alan<Control>(f, "txtInput").Text = "C001";
                    Kasa.Tikla(Alan<Control>(f, "btnSearch"));
                    // posted: the address dialog it opens is answered by a later tick
                    f.BeginInvoke(new Action(() => Kasa.Tikla(Alan<Control>(f, "btnOk"))));
                    return true;
                };

                kasa.Tus(Keys.F3);

                Assert.Equal("C001", kasa.Form.AktifMusteri.Kodu);
                Assert.Equal(2, kasa.Form.pnlGrid.AdresNo);
                kasa.Terazi.Agirlik = 1.25m;
                // 2700003 is weighed from the scale at 1.25; at the per-kilo price implied in
                // SalesTests (68.85 / 1.5 = 45.90), 1.25 × 45.90 = 57.375 is rounded to 57.38.
                kasa.Tus(Keys.Enter, "2700003");
                kasa.Tus(Keys.F12);

                var evrak = new UnitOfWork().Evraklar.FindAll().Single();
                Assert.Equal((2, 57.38m), (evrak.AdresNo, evrak.GenelToplam));
                // The asserted balance is the sale's 57.38 on top of 1000, so the open-account
                // total was posted to the customer.
                Assert.Equal(1057.38m, IocBuilder.Instance.Resolve<IApiService>().GetCustomerBalance("C001").Bakiye);
            }
        }

        /// <summary>
        /// Searches the stock list by part of a name and sells the row picked from it.
        /// </summary>
        [Fact]
        public void StockListSearch_FindsAProductByANamePart_AndThePickIsSold() {
            using (var kasa = new Kasa()) {
                // With OtomatikAra on, setting the filter text runs the search without a button
                // press.
                SettingsManager.AppSettings.OtomatikAra = true;
                int bulunan = -1;
                kasa.Yanitla = f => {
                    if (!(f is frmStokListe)) return false;
                    Alan<Control>(f, "txtFiltre").Text = "kmek";
                    // The row count is read inside the callback because the dialog closes after
                    // the pick; "kmek" must match only the bread.
                    bulunan = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewStok").RowCount;
                    // Seç is a button generated by the search box's HTML content, so it is found
                    // by its text and clicked through OnMouseClick.
                    Ogeye(Alan<Control>(f, "searchBox"), "Seç");
                    return true;
                };

                kasa.Tus(Keys.F6);

                Assert.Equal(1, bulunan);
                Assert.Equal("8690000000028", kasa.Form.pnlGrid.Lines.Single().Barkod);
            }
        }

        /// <summary>
        /// A label design saved as Etiket_02 is selected in settings; the stock list's designer
        /// saves a new design beside it, and the label is then printed from the selected one.
        /// </summary>
        [Fact]
        public void LabelPrintsFromTheSavedLabelDesign_ANewDesignSavedBesideIt() {
            using (var kasa = new Kasa()) {
                var l = new XRLabel();
                l.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StokAdi] + ' ' + [Fiyat1]"));
                // the second label design, the first one deleted
                new XtraReport { Bands = { new DetailBand { Controls = { new XRPanel { Controls = { l } } } } } }.SaveLayout("PrintLayout/Etiket_02.etk");
                // The name is given without the .etk extension that the saved file carries.
                SettingsManager.AppSettings.EtiketDizaynAdi = "Etiket_02";
                SettingsManager.AppSettings.EtiketYazici = "EtiketYazici";
                kasa.Yanitla = f => {
                    if (f is XRDesignForm tasarim) { // saved, then saved again
                        var kaydet = tasarim.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Farklı Kaydet");
                        kaydet.PerformClick();
                        // Although Farklı Kaydet is clicked twice, the assertion below expects
                        // exactly one new file, Etiket_03.
                        kaydet.PerformClick();
                        tasarim.Close();
                        return true;
                    }
                    if (!(f is frmStokListe)) return false;
                    var dizayn = Alan<ComboBoxEdit>(f, "cmbEtiketDizayn");
                    dizayn.PerformClick(dizayn.Properties.Buttons[1]);
                    var v = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewStok");
                    // Focuses the bread's row by barcode; First throws if the grid has no such
                    // row.
                    v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).First(i => ((StokListItemDto)v.GetRow(i)).Barkodu == "8690000000028");
                    // Etiket Yaz is a generated button in the design box's HTML content, clicked
                    // like Seç above.
                    Ogeye(Alan<Control>(f, "designBox"), "Etiket Yaz");
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                };

                kasa.Tus(Keys.F6);

                Assert.Equal(new[] { "Etiket_02.etk", "Etiket_03.etk" }, Directory.GetFiles("PrintLayout", "*.etk").Select(Path.GetFileName).OrderBy(x => x));
                // The printed text comes from Etiket_02's binding, since Etiket_03 holds only what
                // the designer opened with.
                Assert.Contains("Ekmek 250 g 10", File.ReadAllText(Directory.GetFiles("Print").Single()));
            }
        }
    }
}
