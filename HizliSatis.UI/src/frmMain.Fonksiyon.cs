/*
 * The sales screen's function keys (ucxFuncPad.OnFunctionClick): each key runs, behind YetkiKontrol with its function's
 * permission, what the sales screen holds for it: line delete, park, sync reset, register cancel, product search,
 * customer and salesperson pick, cash collection and payment with a customer, screen layout and the main menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using HizliSatis.Controls;
using HizliSatis.Controls.Events;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;

namespace HizliSatis.UI
{
    public partial class frmMain
    {
        /// <summary>
        /// Path of the per-cashier screen layout, built from the application folder and the active
        /// cashier's Adi, so each cashier keeps a separate arrangement. FrmMain_Load builds the
        /// same path to restore the layout, so the two must stay in the same form. It reads
        /// AktifKasiyer, so it is only valid once the constructor has set the cashier.
        /// </summary>
        string EkranDuzeniDosyasi => IOHelper.GetAppPath() + "/Layout/Ekran-" + AktifKasiyer.Adi + ".xml";

        /// <summary>
        /// Every function key passes through here. The permission check runs first for all keys,
        /// and after the switch the input line is cleared and refocused. Cases that return early
        /// skip that cleanup; cases that leave with break, including a cancelled collection or
        /// payment, still get it.
        /// </summary>
        private void PnlFuncPad_OnFunctionClick(object sender, FunctionClickEventArgs e)
        {
            if (!YetkiKontrol(e.Fonksiyon))
            {
                frmMesajDialog.ShowError(new[] { "Uyarı", "Bu işlemi yapma yetkiniz bulunmuyor!" });
                return;
            }

            switch (e.Fonksiyon)
            {
                case Functions.SATIR_SIL:
                    // An empty grid has nothing to delete; returning here also leaves the typed
                    // text in place.
                    if (pnlGrid.RowCount == 0) return;
                    // Delete mode makes the next UrunBul remove a line instead of adding one.
                    // UrunBul switches back to SatirEkle itself once the delete is done, so the
                    // mode lasts for one call.
                    AktifFonksiyon = Fonksiyonlar.SatirSil;
                    var girilen = pnlStokBilgi.GetText().Trim();
                    // With no focused row, the last line is the target, so the key still acts. For
                    // example, a focused line with Miktar 2 and Barkod X becomes "2*X", which
                    // deletes the whole line.
                    var satir = pnlGrid.GetFocusedRow<LineItemDto>() ?? pnlGrid.Lines.Last();
                    // "[miktar*]barkod" typed: that much of it; nothing typed: the whole focused line.
                    UrunBul(girilen != "" ? girilen : satir.Miktar + "*" + satir.Barkod);
                    // The recovery snapshot is rewritten while lines remain. It is removed once
                    // the grid is empty, so SonEvrakYukle does not offer an empty document at the
                    // next start.
                    if (pnlGrid.RowCount > 0) SonEvrakYaz();
                    else LastDocumentHelper.Instance.ParkSil("evrak.json");
                    break;

                case Functions.EVRAK_BEKLEMEYE_AL:
                    if (pnlGrid.RowCount == 0)
                    {
                        frmMesajDialog.ShowError(new[] { "Uyarı", "En az 1 ürün eklemelisiniz !" });
                        return;
                    }
                    // Parket reads pnlGrid.Evrak, so it must run before YeniEvrak clears the grid
                    // and resets the customer and document type.
                    Parket();
                    YeniEvrak();
                    break;

                case Functions.SENK_ZAMAN_SIFIRLAMA:
                    // Every SyncTypes value is reset. Display texts and values are built from the
                    // same array in the same order, so the final message names each reset type.
                    var tipler = Enum.GetValues(typeof(SyncTypes)).Cast<SyncTypes>().ToArray();
                    ResetSync(tipler.Select(t => t.GetEnumItemDisplayText()).ToArray(), tipler);
                    break;

                case Functions.YAZARKASA_PB_ISLEM_IPTAL:
                    // FisIptal may return null. Only a successful cancel clears
                    // YazarkasaFisGonderildi, so the next payment sends the receipt lines to the
                    // register again instead of skipping straight to payments.
                    var iptal = yazarkasaService.FisIptal();
                    if (iptal != null && iptal.Success)
                    {
                        YazarkasaFisGonderildi = false;
                        pnlStatusBar.SendOkcMessage("Yazarkasa işlemi iptal edildi", DXSkinColors.FillColors.Primary);
                    }
                    else
                        frmMesajDialog.ShowError(new[] { "Yazarkasa Uyarı", "İşlem iptal edilemedi !", iptal?.ErrorMessage ?? "" });
                    break;

                case Functions.URUN_BUL:
                    using (var frm = new frmStokListe())
                    {
                        // Only an OK result adds products. Null entries and entries without a
                        // barcode are skipped, and each remaining one goes through UrunBul as a
                        // bare barcode, so quantity comes from UrunBul's own rules (1, scale
                        // weight or serial count).
                        if (frm.ShowDialog() == DialogResult.OK)
                            foreach (var urun in frm.SelectedProducts.Where(s => s != null && !string.IsNullOrEmpty(s.Barkodu)))
                                UrunBul(urun.Barkodu);
                    }
                    break;

                case Functions.MUSTERI_SEC:
                    using (var frm = new frmListe { FormTipi = frmListe.FormTipleri.MusteriListesi })
                    {
                        if (frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.SelectedValue))
                        {
                            // Assigning AktifMusteri runs its setter, which refreshes the status
                            // bar and balance and may ask for a currency. AdresNo is set on the
                            // new object afterwards. SonEvrakYaz then stores the changed customer
                            // in the recovery snapshot.
                            AktifMusteri = dataServis.GetMusteri(frm.SelectedValue);
                            AktifMusteri.AdresNo = frm.AdresNo;
                            SonEvrakYaz();
                        }
                    }
                    break;

                case Functions.KASA_TAHSILAT:
                case Functions.KASA_ODEME:
                    using (var frm = new frmListe { FormTipi = frmListe.FormTipleri.MusteriListesi })
                    using (var tutar = new frmInput(frmInput.FormTipi.StokListFiyatGirisi))
                    using (var aciklama = new frmAciklama())
                    {
                        // The amount is entered through the price-entry form type, so only the
                        // caption is changed to mark it as an amount.
                        tutar.lblCaption.Text = "TUTAR GİRİŞİ";
                        // Cancelling the customer list or the amount leaves without saving
                        // anything. The description dialog's result is not checked, so closing it
                        // still saves, with an empty description when none was entered.
                        if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(frm.SelectedValue) || tutar.ShowDialog() != DialogResult.OK) break;
                        aciklama.ShowDialog();
                        // Both keys share this path; the flag decides EvrakTip (0 for collection,
                        // 1 for payment) and which print name is used.
                        var tahsilat = e.Fonksiyon == Functions.KASA_TAHSILAT;
                        // BelgeNo is the register number followed by a twelve-digit yyMMddHHmmss
                        // stamp, the same scheme the sales documents use when they are not
                        // e-archive documents.
                        var kasaEvrak = new KasaTahsilatTediye
                        {
                            BelgeNo = SettingsManager.AppSettings.KasaNo.Value + DateTime.Now.ToString("yyMMddHHmmss"),
                            Tarih = DateTime.Now,
                            CariKod = frm.SelectedValue,
                            Tutar = tutar.ResultFiyat,
                            EvrakTip = (byte)(tahsilat ? 0 : 1),
                            OdemeTip = (byte)PaymentTypes.NAKIT,
                            Aciklama = aciklama.Aciklama ?? ""
                        };
                        // The record is saved through a unit of work resolved here, not through
                        // dataServis. Id is read after SaveChanges, so printing has to follow the
                        // save.
                        var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
                        uow.Repository<KasaTahsilatTediye>().Add(kasaEvrak);
                        uow.SaveChanges();
                        EvrakYazdir(kasaEvrak.Id, tahsilat ? "Kasa Tahsilat" : "Kasa Tediye");
                    }
                    break;

                case Functions.SATICI_SEC:
                    using (var frm = new frmListe { FormTipi = frmListe.FormTipleri.Satici })
                    {
                        if (frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.SelectedValue))
                        {
                            // The salesperson list returns "id-name". Splitting at the first '-'
                            // only keeps any hyphen inside the name: "12-A-B" gives id 12 and the
                            // name "A-B". int.Parse requires the part before the hyphen to be an
                            // integer.
                            var secilen = frm.SelectedValue.Split(new[] { '-' }, 2);
                            AktifSaticiId = int.Parse(secilen[0]);
                            pnlStatusBar.Satici = secilen[1];
                        }
                    }
                    break;

                case Functions.EKRAN_DUZENI_DEGISTIR:
                    // Customization has to be allowed before the form is opened. It is switched
                    // off again at once if no form is found, otherwise when the form closes.
                    layoutControl1.AllowCustomization = true;
                    layoutControl1.ShowCustomizationForm();
                    // frmCustomizationForm is the type registered in the constructor. The form
                    // just opened is taken as the last owned form of that type.
                    var duzen = OwnedForms.OfType<frmCustomizationForm>().LastOrDefault();
                    if (duzen == null) layoutControl1.AllowCustomization = false;
                    else
                        duzen.FormClosed += (s, a) =>
                        {
                            // The Layout folder is created because SaveLayoutToXml writes into it.
                            // The saved file is the same one FrmMain_Load restores for this
                            // cashier.
                            Directory.CreateDirectory(IOHelper.GetAppPath() + "/Layout");
                            layoutControl1.SaveLayoutToXml(EkranDuzeniDosyasi);
                            layoutControl1.AllowCustomization = false;
                        };
                    break;

                case Functions.ANA_MENU:
                    using (var menu = new frmAnaMenu()) menu.ShowDialog(this);
                    break;
            }
            // Runs after every case that reaches break, so the input line is empty and focused for
            // the next scan.
            pnlStokBilgi.ClearInput();
            pnlStokBilgi.InvokeFocusText();
        }
    }
}
