// The till's sales screen (frmMain) as Program builds it, on a db.sdf synced from the stand-in ERP, with the register
// stand-in: keys are pressed in its input box, dialogs are answered by a timer as a cashier would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Controls;
using HizliSatis.Controls.Events;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using HizliSatis.UI;
using Newtonsoft.Json.Linq;
using StubServer;
using Xunit;
using Durum = HizliSatis.Tests.DeviceTests.Durum;

namespace HizliSatis.Tests {
    /// <summary>
    /// Sales screen tests, built on the nested Kasa that every test file here uses. Its constructor
    /// starts the test server, opens a register, a scale and a drawer on free ports, and points
    /// AppSettings at them. It then writes a receipt layout, lets the caller add ERP data, signs in
    /// and shows frmMain. Tus types into the stock-info box and raises OnKeyDown by reflection,
    /// while a 100 ms timer finds visible modal forms and answers each through Yanitla, then
    /// through defaults for messages and the payment summary. Tests read db.sdf through UnitOfWork,
    /// the receipts the register received through Fisler, and the single file in Print.
    /// </summary>
    public class SalesTests {
        /// <summary>A till: work folder, stand-in ERP, register, scale and drawer, and the open sales screen.</summary>
        internal class Kasa : IDisposable {
            /// <summary>
            /// Started first in the constructor and disposed last, after every device and form.
            /// </summary>
            readonly TestEnvironment env = new TestEnvironment();
            public readonly YazarkasaStandIn Yazarkasa;
            public readonly SeriCihaz Terazi, Cekmece;
            public frmMain Form;
            /// <summary>
            /// The label texts of each frmMesajDialog, joined by spaces, recorded only when Yanitla
            /// left the dialog to the defaults.
            /// </summary>
            public readonly List<string> Mesajlar = new List<string>();
            /// <summary>Answers a dialog before the defaults do; true when it did.</summary>
            public Func<Form, bool> Yanitla = f => false;
            /// <summary>
            /// A WinForms timer ticks on the UI thread, so it keeps running while a modal dialog's
            /// own message loop is pumping.
            /// </summary>
            readonly Timer zamanlayici = new Timer { Interval = 100 };
            /// <summary>
            /// Forms with an answer already posted, so one tick does not post a second answer to a
            /// dialog still waiting for its first.
            /// </summary>
            readonly HashSet<Form> islenen = new HashSet<Form>();

            public Kasa(Action<ApiClient> erp = null) {
                env.StartServer();
                var a = SettingsManager.AppSettings;
                // Each device gets its own free port; the register takes host and port separately,
                // the scale and drawer as "host:port".
                int kasaPort = TestEnvironment.FreePort(), teraziPort = TestEnvironment.FreePort(), cekmecePort = TestEnvironment.FreePort();
                Yazarkasa = new YazarkasaStandIn(kasaPort);
                Terazi = new SeriCihaz(SeriCihaz.Turler.Terazi, teraziPort);
                Cekmece = new SeriCihaz(SeriCihaz.Turler.Cekmece, cekmecePort);
                a.YazarkasaTipi = YazarkasaTipleri.Hugin;
                a.YazarkasaIP = "127.0.0.1";
                a.YazarkasaPort = kasaPort.ToString();
                a.TeraziPort = "127.0.0.1:" + teraziPort;
                a.CekmecePort = "127.0.0.1:" + cekmecePort;
                a.KasaNo = 1;
                a.PesinCariKodu = "PESIN";
                a.NakitKasaKodu = "K01";
                a.FisLimiti = 100000;
                a.SyncInterval = 0;
                a.SatisEvrakDizaynAdi = "Fis";
                a.VarsayilanYazici = "FisYazici";
                a.BilgiFisiYazdirmaSorgu = OnayTip.Evet;
                // The receipt layout is written before sign-in so a sale can print from the first
                // test step.
                FisTasarimi("PrintLayout/Fis.frm");
                a.KayitYapildi = a.KurulumTamamlandi = true;
                // The hook runs after all settings and before sign-in, so ERP rows it inserts,
                // files it writes and settings it changes are in place when the first sign-in
                // syncs and frmMain opens.
                erp?.Invoke(new ApiClient());
                KasaGirisi();
                // The timer starts before frmMain is built, so a dialog raised while the form is
                // constructed or shown is answered too.
                zamanlayici.Tick += (s, e) => Cevapla();
                zamanlayici.Start();
                Form = new frmMain(LogonHelper.User);
                Form.Show();
                // Lets messages queued by Show run before the test presses its first key.
                Application.DoEvents();
            }

            /// <summary>KASIYER1 signs in as Program runs it; a new till's first sign-in brings the ERP data into db.sdf.</summary>
            static void KasaGirisi() {
                // The sign-in form is disposed once the button has run, leaving LogonHelper.User
                // for frmMain.
                using (var giris = new frmLogin(false)) {
                    giris.Show();
                    var login = Tum(giris).OfType<UI.UserControls.ucLogin>().Single();
                    login.cmbKasiyer.Text = "KASIYER1";
                    login.txtSifre.Text = "1234";
                    login.btnGiris.PerformClick();
                }
            }

            /// <summary>
            /// Report header prints the document number; a detail report over Hareketler prints one
            /// label per line, for example "Ekmek 250 g 1 x 10" for one bread at 10. The empty
            /// DetailBand sits between them.
            /// </summary>
            static void FisTasarimi(string yol) {
                var r = new XtraReport();
                var detay = new DetailReportBand { DataMember = "Hareketler" };
                detay.Bands.Add(new DetailBand { Controls = { Etiket("[StokAdi] + ' ' + [Miktar] + ' x ' + [Fiyat]") } });
                r.Bands.AddRange(new Band[] { new ReportHeaderBand { Controls = { Etiket("'Belge No: ' + [BelgeNo]") } }, new DetailBand(), detay });
                Directory.CreateDirectory("PrintLayout");
                r.SaveLayout(yol);
            }

            internal static XRLabel Etiket(string ifade) {
                var l = new XRLabel();
                l.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", ifade));
                return l;
            }

            /// <summary>Messages are noted and confirmed, the payment summary sends the receipt on. A dialog is answered from
            /// the message loop, not inside Tick, so that one the answer opens gets answered too.</summary>
            void Cevapla() {
                // ToList snapshots the matching forms, since answering can open or close forms
                // while OpenForms is read.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !islenen.Contains(f)).ToList()) {
                    islenen.Add(f);
                    // The form leaves islenen in finally once its answer has run, so a dialog
                    // still open after an unhandled answer is posted again on a later tick.
                    f.BeginInvoke(new Action(() => { try { Cevapla(f); } finally { islenen.Remove(f); } }));
                }
            }

            void Cevapla(Form f) {
                // The form may have closed between the tick and this callback; Yanitla gets the
                // first chance and wins when it returns true.
                if (f.IsDisposed || Yanitla(f)) return;
                if (f is frmMesajDialog) {
                    Mesajlar.Add(string.Join(" ", Tum(f).OfType<Label>().Select(l => l.Text)));
                    // A message with an Evet button is answered Yes, any other with OK.
                    f.DialogResult = Tum(f).Any(c => c.Text == "Evet") ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is frmOdemeSonlandirma) f.DialogResult = DialogResult.OK;
            }

            /// <summary>
            /// Walks the control tree depth first, each control before its children, so text
            /// searches find outer controls first.
            /// </summary>
            public static IEnumerable<Control> Tum(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Tum(x)));

            /// <summary>
            /// Fires the control's Click handlers directly, without a real mouse event.
            /// </summary>
            public static void Tikla(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

            /// <summary>
            /// Reads a private field declared on frmMain, the sales screen's controls and state.
            /// </summary>
            public T Alan<T>(string ad) => (T)typeof(frmMain).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

            /// <summary>Types the text in the input box and presses the key there.</summary>
            public void Tus(Keys tus, string metin = "") {
                // The stock-info panel holds exactly one TextBox; Single throws otherwise.
                var kutu = Tum(Alan<ucxStokBilgi>("pnlStokBilgi")).OfType<TextBox>().Single();
                kutu.Text = metin;
                Bas(kutu, "OnKeyDown", tus);
                // Runs the messages the key handler queued, so the grid and database are up to
                // date when the call returns.
                Application.DoEvents();
            }

            /// <summary>Raises a key event (OnKeyDown or OnKeyUp) on the control.</summary>
            public static void Bas(Control c, string olay, Keys tus) =>
                typeof(Control).GetMethod(olay, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(tus) });

            public void BelgeTuru(EvrakTipleri tur) {
                var stokBilgi = Alan<ucxStokBilgi>("pnlStokBilgi");
                // Reads the private delegate behind the panel's document-type event and invokes it
                // as a type change would; with no subscriber the field is null and the call
                // throws.
                var olay = (EventHandler<BelgeTurChangeEventArgs>)typeof(ucxStokBilgi).GetField("OnBelgeTurChangeEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stokBilgi);
                olay(stokBilgi, new BelgeTurChangeEventArgs { BelgeTuru = tur });
            }

            /// <summary>
            /// Receipt total less discounts, for example 30 − 6 = 24 with the ERP promotion test's
            /// three breads.
            /// </summary>
            public decimal Net => Form.pnlGrid.FisToplami - Form.pnlGrid.ToplamIndirim;

            /// <summary>
            /// Reads the receipts the register recorded from the state DeviceTests.Durum reads.
            /// </summary>
            public JToken Fisler => new Durum().Oku()["Fisler"];

            /// <summary>
            /// The form is closed before the timer stops and before the devices it talks to are
            /// disposed; the environment goes last.
            /// </summary>
            public void Dispose() {
                Form.Close();
                Form.Dispose();
                zamanlayici.Dispose();
                Yazarkasa.Dispose();
                Terazi.Dispose();
                Cekmece.Dispose();
                env.Dispose();
            }
        }

        /// <summary>
        /// Scans the bread and pays in cash with F10, then checks the database, the register, the
        /// printout and the drawer.
        /// </summary>
        [Fact]
        public void BarcodeSalePaidInCash_IsSavedSentToTheRegisterAndPrinted() {
            using (var kasa = new Kasa()) {
                kasa.Tus(Keys.Enter, "8690000000028");
                kasa.Tus(Keys.F10);

                var uow = new UnitOfWork();
                var evrak = uow.Evraklar.FindAll().Single();
                // The saved document is marked as sent to the register.
                Assert.True(evrak.Aktarildi);
                Assert.Equal("Ekmek 250 g", uow.Hareketler.FindAll().Single(h => h.EvrakId == evrak.Id).StokAdi);
                Assert.Equal(10m, uow.Odemeler.FindAll().Single(o => o.EvrakId == evrak.Id).Tutar);
                var fis = Assert.Single(kasa.Fisler);
                Assert.Equal(evrak.BelgeNo, (string)fis["BelgeNo"]);
                Assert.Equal("8690000000028", (string)fis["Satirlar"].Single()["Barkod"]);
                Assert.Contains("Ekmek 250 g 1 x 10", File.ReadAllText(Directory.GetFiles("Print").Single()));
                // The cash sale opens the drawer exactly once.
                Assert.Equal(1, kasa.Cekmece.AcilmaSayisi);
                Assert.Equal(0, kasa.Form.pnlGrid.RowCount);
            }
        }

        [Fact]
        public void QuantityTimesBarcode_AWeighedProduct_AndAWeightBarcode_GiveTheirLines() {
            using (var kasa = new Kasa()) {
                // With SeriliKayit each scan keeps its own line, so the three entries below stay
                // three lines.
                SettingsManager.AppSettings.SatirBirlesirilsin = SatirBirlestirmeTipleri.SeriliKayit;
                kasa.Terazi.Agirlik = 1.25m;

                // "3*" sets a quantity of 3: 97.5 / 3 gives 32.50 for this product.
                kasa.Tus(Keys.Enter, "3*8690000000011");
                kasa.Tus(Keys.Enter, "2700003");
                // A weight barcode carries its own quantity, 1.5, so the scale is not read: 1.5 ×
                // 45.90 = 68.85, and the scale's 1.25 × 45.90 = 57.375 rounds to 57.38 on the line
                // above.
                kasa.Tus(Keys.Enter, "270000301500");

                var satirlar = kasa.Form.pnlGrid.Lines;
                Assert.Equal(new[] { 3m, 1.25m, 1.5m }, satirlar.Select(s => s.Miktar));
                Assert.Equal(new[] { 97.5m, 57.38m, 68.85m }, satirlar.Select(s => s.Tutar));
            }
        }

        [Fact]
        public void SerialNumberProduct_SoldWithThePickedSerial_WhichIsNoLongerOffered() {
            using (var kasa = new Kasa()) {
                kasa.Yanitla = f => {
                    if (!(f is frmSeriNoGiris)) return false;
                    var liste = Kasa.Tum(f).OfType<CheckedListBox>().Single();
                    // Only SN1002 is checked, so the line carries that serial and quantity 1.
                    liste.SetItemChecked(liste.Items.IndexOf("SN1002"), true);
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tamam"));
                    return true;
                };

                kasa.Tus(Keys.Enter, "8690000000066");
                kasa.Tus(Keys.F10);

                var satir = new UnitOfWork().Hareketler.FindAll().Single();
                Assert.Equal("SN1002", satir.SeriNolar);
                Assert.Equal(1m, satir.Miktar);
                // After the sale the product's serial list offers only the two that were not sold.
                Assert.Equal(new[] { "SN1001", "SN1003" }, new DataService().GetStokSeriNoList("STK006"));
            }
        }

        [Fact]
        public void UnknownBarcode_ShowsItsMessage_AndAddsNothing() {
            using (var kasa = new Kasa()) {
                // An unknown barcode raises a message, which Kasa records, and leaves the grid
                // empty.
                kasa.Tus(Keys.Enter, "1234");

                Assert.Contains(kasa.Mesajlar, m => m.Contains("Ürün Bulunamadı !"));
                Assert.Equal(0, kasa.Form.pnlGrid.RowCount);
            }
        }

        [Fact]
        public void CardPaymentAboveTheTotal_IsRefused() {
            using (var kasa = new Kasa()) {
                kasa.Tus(Keys.Enter, "8690000000028");

                // A card amount of 50 on a total of 10 is refused, so no payment is taken and no
                // document is saved.
                kasa.Tus(Keys.F11, "50");

                Assert.Contains(kasa.Mesajlar, m => m.Contains("fiş tutarını aşmayacak tutar girmelisiniz"));
                Assert.Empty(kasa.Form.pnlGrid.PaymentList);
                Assert.Empty(new UnitOfWork().Evraklar.FindAll());
            }
        }

        [Fact]
        public void ControlledReturn_AddsThePickedLinesOfAnEarlierReceiptAsAReturn() {
            using (var kasa = new Kasa()) {
                kasa.Tus(Keys.Enter, "2*8690000000028");
                kasa.Tus(Keys.F10);
                var satilan = new UnitOfWork().Hareketler.FindAll().Single();
                // The return mode is switched to Kontrollü only after the sale, so the return must
                // be built from the earlier receipt.
                SettingsManager.AppSettings.IadeIslemTipi = IadeIslemTipleri.Kontrollü;
                kasa.Yanitla = f => {
                    if (!(f is frmFisListesi)) return false;
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tümünü Seç"));
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "İade Al"));
                    return true;
                };

                kasa.BelgeTuru(EvrakTipleri.IADE);
                kasa.Tus(Keys.F10);

                var iade = new UnitOfWork().Evraklar.FindAll().Single(e => e.EvrakTip == (byte)EvrakTipleri.IADE);
                var satir = new UnitOfWork().Hareketler.FindAll().Single(h => h.EvrakId == iade.Id);
                // The return line refers back to the sold line by ReferansId and carries its full
                // quantity of 2.
                Assert.Equal(satilan.Id, satir.ReferansId);
                Assert.Equal(2m, satir.Miktar);
                // Only the earlier sale's receipt is on the register.
                Assert.Single(kasa.Fisler);
            }
        }

        [Fact]
        public void PromotionsDefinedInTheErp_ChangeTheTotal_ACashOnlyOneWhenPaidInCash() {
            using (var kasa = new Kasa(erp => {
                // P002 takes 2 TL per unit at any payment; P003 takes 1 TL per unit only when paid
                // in cash.
                erp.Query<object>("INSERT INTO PROMOSYONLAR (kod, aciklama, baslangic_tarihi, bitis_tarihi, promosyon_tipi, alt_promosyon_tipi, deger, " +
                    "odeme_tipi_nakit, odeme_tipi_kredi_karti) VALUES ('P002', 'Ekmekte 2 TL', '2024-01-01', '2099-12-31', 1, 2, 2, 0, 0), " +
                    "('P003', 'Nakitte 1 TL', '2024-01-01', '2099-12-31', 1, 2, 1, 1, 0)");
                erp.Query<object>("INSERT INTO PROMOSYON_URUNLERI VALUES ('P002', 'STK002', 1), ('P003', 'STK002', 1)");
            })) {
                kasa.Tus(Keys.Enter, "3*8690000000028");

                // Three breads at 10 give 30; P002's 3 × 2 brings the net to 24, and paying in
                // cash applies P003's 3 × 1 to reach 21.
                Assert.Equal(30m, kasa.Form.pnlGrid.FisToplami);
                Assert.Equal(24m, kasa.Net);
                kasa.Tus(Keys.F10);
                Assert.Equal(21m, new UnitOfWork().Evraklar.FindAll().Single().GenelToplam);
                Assert.Equal(21m, (decimal)kasa.Fisler.Single()["Toplam"]);
            }
        }

        [Fact]
        public void UnfinishedReturn_IsResumedAsAReturn() {
            // A return in progress is written as evrak.json in the hook, so it is on disk when
            // frmMain opens.
            var iade = new EvrakDto { EvrakTipi = EvrakTipleri.IADE, Lines = { new LineItemDto { Barkod = "8690000000028", Miktar = 2, Fiyat = 10 } } };
            using (var kasa = new Kasa(erp => LastDocumentHelper.Instance.Save(iade, "evrak.json"))) {
                Assert.Equal(2m, kasa.Form.pnlGrid.Lines.Single().Miktar);
                // The stored document keeps its return type after being loaded.
                Assert.Equal(EvrakTipleri.IADE, LastDocumentHelper.Instance.Get<EvrakDto>("evrak.json").EvrakTipi);
            }
        }

        [Fact]
        public void ParkedReturn_ComesBackByItsNumber_AsAReturn() {
            using (var kasa = new Kasa()) {
                // With this setting on, parking prints a "BEKLEYEN FİŞ" slip.
                SettingsManager.AppSettings.BeklemeyeAlınanEvrakYazdırılsın = true;
                kasa.BelgeTuru(EvrakTipleri.IADE);
                kasa.Tus(Keys.Enter, "8690000000028");

                // F7 parks the current return into the Park folder and clears the grid.
                kasa.Tus(Keys.F7);
                Assert.Contains("BEKLEYEN FİŞ", File.ReadAllText(Directory.GetFiles("Print").Single()));
                Assert.Equal(0, kasa.Form.pnlGrid.RowCount);
                // Typing the parked file's name and pressing Enter brings the document back, lines
                // and return type together.
                kasa.Tus(Keys.Enter, Path.GetFileNameWithoutExtension(Directory.GetFiles("Park").Single()));

                Assert.Equal("8690000000028", kasa.Form.pnlGrid.Lines.Single().Barkod);
                Assert.Equal(EvrakTipleri.IADE, kasa.Alan<EvrakTipleri>("AktifBelgeTuru"));
            }
        }

        [Fact]
        public void CashiersRole_RefusesTheSyncReset_AndRunsTheRegisterCancelAfterASupervisorsPassword() {
            using (var kasa = new Kasa()) {
                var sorulan = 0;
                // Each supervisor prompt is counted and answered with the password "srv".
                kasa.Yanitla = f => {
                    if (!(f is frmInput)) return false;
                    sorulan++;
                    Kasa.Tum(f).OfType<TextBox>().Single().Text = "srv";
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tamam"));
                    return true;
                };

                // Ctrl+R is refused for the cashier with a message and no prompt.
                kasa.Tus(Keys.Control | Keys.R);
                Assert.Contains(kasa.Mesajlar, m => m.Contains("Bu işlemi yapma yetkiniz bulunmuyor!"));
                kasa.Mesajlar.Clear();
                // Ctrl+Y asks for the supervisor's password once; the register then reports it has
                // no open receipt.
                kasa.Tus(Keys.Control | Keys.Y);

                Assert.Equal(1, sorulan);
                Assert.Contains(kasa.Mesajlar, m => m.Contains("İşlem iptal edilemedi") && m.Contains("Açık fiş yok"));
                Assert.DoesNotContain(kasa.Mesajlar, m => m.Contains("yetkiniz bulunmuyor"));
            }
        }

        [Fact]
        public void CashCollectionFromACustomer_IsSavedAndPrintedWithTheCashLayoutFromTheDesigner_ACashPaymentIsRefused() {
            using (var kasa = new Kasa())
            using (var menu = new frmAnaMenu()) {
                // Guards the list branch so only the first frmListe is worked.
                bool secildi = false;
                kasa.Yanitla = f => {
                    if (f is XRDesignForm d) {
                        d.DesignMdiController.ActiveDesignPanel.Report.Bands[0].Controls.Add(Kasa.Etiket("[BelgeNo] + ' ' + [CariUnvan] + ' ' + [Tutar] + ' ' + [Aciklama]"));
                        d.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Farklı Kaydet").PerformClick();
                        d.Close();
                    }
                    else if (f is frmListe && !secildi) {
                        secildi = true;
                        Kasa.Tum(f).First(c => c.Name == "txtInput").Text = "C001";
                        Kasa.Tikla(Kasa.Tum(f).First(c => c.Name == "btnSearch"));
                        // Posted so the address dialog that OK opens is answered on a later tick
                        // instead of inside this callback.
                        f.BeginInvoke(new Action(() => Kasa.Tikla(Kasa.Tum(f).First(c => c.Name == "btnOk"))));
                    }
                    else if (f is frmCariAdresRehber) Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Seç"));
                    else if (f is frmInput || f is frmAciklama) {
                        // The amount prompt gets 250 and the note prompt gets "Devir".
                        Kasa.Tum(f).OfType<TextBox>().Single().Text = f is frmInput ? "250" : "Devir";
                        Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Tamam"));
                    }
                    else return false;
                    return true;
                };
                menu.Show();
                Kasa.Tum(menu).OfType<Button>().Where(b => b.Text == "Yeni").ElementAt(3).PerformClick(); // "Kasa Evrakı"

                // Ctrl+T records a cash collection from C001, printed through the layout just
                // saved.
                kasa.Tus(Keys.Control | Keys.T);

                var evrak = new UnitOfWork().Repository<KasaTahsilatTediye>().FindAll().Single();
                // EvrakTip is 0 for this collection.
                Assert.Equal(("C001", 250m, 0, "Devir"), (evrak.CariKod, evrak.Tutar, (int)evrak.EvrakTip, evrak.Aciklama));
                Assert.Contains(evrak.BelgeNo + " Kaya Gıda Ltd. Şti. 250 Devir", File.ReadAllText(Directory.GetFiles("Print").Single()));

                kasa.Tus(Keys.Control | Keys.O); // the cashier's role refuses the cash payment
                Assert.Contains(kasa.Mesajlar, m => m.Contains("Bu işlemi yapma yetkiniz bulunmuyor!"));
                Assert.Single(new UnitOfWork().Repository<KasaTahsilatTediye>().FindAll());
            }
        }

        [Fact]
        public void BackUpCleanUpOnAFreshTillWithoutABackUpFolder_TheSalesScreenOpens() {
            // BackUpCleanUp is turned on before the sales screen opens, on a till that has no
            // BackUp folder.
            using (var kasa = new Kasa(erp => SettingsManager.AppSettings.BackUpCleanUp = true)) {
                Assert.True(kasa.Form.Visible);
                // The clean-up leaves no BackUp folder behind.
                Assert.False(Directory.Exists("BackUp"));
            }
        }

        [Fact]
        public void AmountBarcodeOfAZeroPricedProduct_IsRefusedAsZeroPriced() {
            using (var kasa = new Kasa(erp => {
                erp.Query<object>("INSERT INTO STOKLAR (kod, adi, vergi_no) VALUES ('STK010', 'Kuruyemiş', 2)");
                erp.Query<object>("INSERT INTO STOK_BIRIMLERI VALUES ('STK010', 1, 'ADET', 1)");
                erp.Query<object>("INSERT INTO BARKODLAR (barkod, stok_kodu, birim_no) VALUES ('2800010', 'STK010', 1)");
                erp.Query<object>("INSERT INTO FIYATLAR (stok_kodu, liste_no, depo_no, birim_no, fiyat) VALUES ('STK010', 1, 0, 1, 0)");
                erp.Query<object>("INSERT INTO BARKOD_PARAMETRELERI VALUES ('28', 7, 5, 100, 1, 2)"); // 12.50 of it: 280001001250
            })) {
                // An amount barcode for STK010, whose price in list 1 is 0, must be refused
                // without adding a line.
                kasa.Tus(Keys.Enter, "280001001250");

                Assert.Contains(kasa.Mesajlar, m => m.Contains("Satış fiyatı sıfır !"));
                Assert.Equal(0, kasa.Form.pnlGrid.RowCount);
            }
        }

        [Fact]
        public void CashOnlyPercentOfTheTotal_IsShownAtPaymentAsThatPercentOfTheTotal() {
            // P004 gives 10 percent off only when paid in cash.
            using (var kasa = new Kasa(erp => erp.Query<object>("INSERT INTO PROMOSYONLAR (kod, aciklama, baslangic_tarihi, bitis_tarihi, promosyon_tipi, " +
                "alt_promosyon_tipi, deger, odeme_tipi_nakit, odeme_tipi_kredi_karti) VALUES ('P004', 'Nakitte %10', '2024-01-01', '2099-12-31', 0, 1, 10, 1, 0)"))) {
                string odemeTipli = null;
                kasa.Yanitla = f => {
                    if (!(f is frmOdemeSonlandirma)) return false;
                    var yazilar = Kasa.Tum(f).OfType<Label>().Select(l => l.Text).ToList();
                    // Takes the label right after the "Ödeme tipi promosyonu" caption, then
                    // returns false so the default still confirms the summary.
                    odemeTipli = yazilar[yazilar.IndexOf("Ödeme tipi promosyonu") + 1];
                    return false;
                };
                kasa.Tus(Keys.Enter, "8690000000028");
                kasa.Tus(Keys.Enter, "8690000000042");

                kasa.Tus(Keys.F10);

                Assert.Equal(29.99m.ToString("n2"), odemeTipli); // 10 % of 10 + 289.90
            }
        }

        [Fact]
        public void ReturnWhoseSerialNumberDialogIsCancelled_LeavesNoWaitScreen_AndTakesItsPaymentBack() {
            using (var kasa = new Kasa()) {
                // With IadeBelgeNoZorunlu on, closing a return needs its serial and sequence
                // number.
                SettingsManager.AppSettings.IadeBelgeNoZorunlu = true;
                kasa.Yanitla = f => {
                    if (!(f is frmIadeSeriNo)) return false;
                    // Cancelling the number dialog must end the payment without saving.
                    Kasa.Tikla(Kasa.Tum(f).First(c => c.Text == "Vazgeç"));
                    return true;
                };
                kasa.BelgeTuru(EvrakTipleri.IADE);
                kasa.Tus(Keys.Enter, "8690000000028");

                kasa.Tus(Keys.F10);

                Assert.Contains(kasa.Mesajlar, m => m.Contains("İade Seri/Sıra no girilmesi zorunludur!"));
                // No wait form may still be visible after the cancel.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is DevExpress.XtraWaitForm.WaitForm && f.Visible);
                Assert.Empty(kasa.Form.pnlGrid.PaymentList);
                Assert.Empty(new UnitOfWork().Evraklar.FindAll());
            }
        }

        [Fact]
        public void DocumentNoteClosedWithF2_IsSavedWithTheSale() {
            using (var kasa = new Kasa()) {
                // EvrakAciklamaGirilsin makes the sale ask for a document note when it is closed.
                SettingsManager.AppSettings.EvrakAciklamaGirilsin = OnayTip.Evet;
                kasa.Yanitla = f => {
                    if (!(f is frmAciklama)) return false;
                    var not = Kasa.Tum(f).OfType<TextBox>().Single();
                    not.Text = "Kapıya teslim";
                    // F2 in the note box closes the dialog with the text kept.
                    Kasa.Bas(not, "OnKeyDown", Keys.F2);
                    return true;
                };
                kasa.Tus(Keys.Enter, "8690000000028");

                kasa.Tus(Keys.F10);

                // The note is stored on the saved sale document.
                Assert.Equal("Kapıya teslim", new UnitOfWork().Evraklar.FindAll().Single().Aciklama);
            }
        }

    }
}
