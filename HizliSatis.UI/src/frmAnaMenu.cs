/*
 * The till's main menu (the ANA_MENU key): the tools nothing else opens - register departments, product
 * transfer, the health check, the product and package lists - and the print layout designers of the
 * documents whose layout names the settings hold (sale, invoice, return and cash documents as
 * PrintLayout/*.frm, the park slip as *.prk).
 * A layout saved as new in the designer becomes the one its setting names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;

namespace HizliSatis.UI {
    public class frmAnaMenu : XtraForm {
        /// <summary>A printed document whose layout can be designed: its setting, file kind, sample data and save handler.</summary>
        class Tasarim {
            public string Baslik, Ayar, Uzanti;
            /// <summary>
            /// Only the park slip replaces this blank XtraReport (with rpAskiFis), so every .frm
            /// layout is loaded into a plain report.
            /// </summary>
            public Func<XtraReport> Rapor = () => new XtraReport();
            public Func<BindingSource> Ornek;
            /// <summary>
            /// The factory is called from DesignPanelLoaded in Tasarla, so each design panel the
            /// designer opens gets its own save handler built around that panel.
            /// </summary>
            public Func<XRDesignPanel, ICommandHandler> Kaydedici = p => new SaveCommandHandler(p);
            /// <summary>
            /// Set in the constructor; Doldur and Tasarla read it, so neither may run for a kind
            /// before its combo exists.
            /// </summary>
            public ComboBox Secim;

            public string Ad {
                // Ad reads and writes the AppSettings property whose name Ayar holds, through
                // reflection; nameof in the table ties each Ayar to a real property. The setter
                // saves the settings at once, so each change of choice is persisted immediately.
                get => (string)typeof(AppSettings).GetProperty(Ayar).GetValue(SettingsManager.AppSettings);
                set { typeof(AppSettings).GetProperty(Ayar).SetValue(SettingsManager.AppSettings, value); SettingsManager.Save(); }
            }
            /// <summary>
            /// Tasarla builds a path by appending Uzanti to an entry of this list, and Doldur
            /// matches the list against Ad, so the entries are treated as names without extension.
            /// </summary>
            public List<string> Dosyalar() => IOHelper.GetFiles(IOHelper.GetAppPath(), "PrintLayout", "*" + Uzanti);
        }

        /// <summary>
        /// Four kinds share .frm and so see the same file list; only the park slip uses .prk, its
        /// own report type and its own save handler.
        /// </summary>
        readonly Tasarim[] tasarimlar = {
            new Tasarim { Baslik = "Satış Fişi", Ayar = nameof(AppSettings.SatisEvrakDizaynAdi), Uzanti = ".frm", Ornek = DocumentPrint.GetSampleDocument },
            new Tasarim { Baslik = "Fatura", Ayar = nameof(AppSettings.FaturaEvrakDizaynAdi), Uzanti = ".frm", Ornek = DocumentPrint.GetSampleDocument },
            new Tasarim { Baslik = "İade", Ayar = nameof(AppSettings.IadeEvrakDizaynAdi), Uzanti = ".frm", Ornek = DocumentPrint.GetSampleDocument },
            new Tasarim { Baslik = "Kasa Evrakı", Ayar = nameof(AppSettings.KasaEvrakDizaynAdi), Uzanti = ".frm", Ornek = DocumentPrint.GetSampleCashDocument },
            new Tasarim { Baslik = "Bekleyen Fiş", Ayar = nameof(AppSettings.BekleyenEvrakDizaynAdi), Uzanti = ".prk",
                Rapor = () => new rpAskiFis(), Ornek = OrnekAskiFisi, Kaydedici = p => new AskiFisSaveCommandHandler(p) }
        };

        public frmAnaMenu() {
            FormAraclari.Hazirla(this, "Ana Menü", 760, 550);
            StartPosition = FormStartPosition.CenterScreen;

            var araclar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 176, Padding = new Padding(8) };
            araclar.Controls.AddRange(new Control[] {
                Arac("Ökc Yönetimi", () => new frmOkcYonetim()),
                Arac("Ürün Aktarım", () => new frmUrunAktarim()),
                Arac("Uygulama Kontrolü", () => new frmHealthCheck()),
                Arac("Ürün Listesi", () => new frmListe { FormTipi = frmListe.FormTipleri.UrunListesi }),
                Arac("Paket Listesi", () => new frmListe { FormTipi = frmListe.FormTipleri.PaketListesi })
            });

            var tablo = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, Padding = new Padding(4) };
            tablo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tablo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tablo.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tablo.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // Designs can be changed by a service-authorized user or when the design authority is
            // anything but YetkiYok; Tasarla checks the same condition again before opening the
            // designer.
            bool yetkili = LogonHelper.User?.SrvYetkilisi == true || SettingsManager.AuthoritySettings.DizaynDegistirebilir != AuthorityTypes.YetkiYok;
            foreach (var t in tasarimlar) {
                t.Secim = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Enabled = yetkili, Margin = new Padding(4, 12, 4, 4) };
                Doldur(t);
                // SelectionChangeCommitted fires only on a user's choice, not when Doldur sets
                // SelectedItem, so refilling a list does not write the setting back.
                t.Secim.SelectionChangeCommitted += (s, e) => t.Ad = (string)t.Secim.SelectedItem;
                tablo.Controls.Add(new Label { Text = t.Baslik, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
                tablo.Controls.Add(t.Secim);
                // The foreach variable is fresh on each pass, so each button's lambda opens the
                // designer for its own row's kind.
                tablo.Controls.Add(FormAraclari.Buton("Yeni", tiklama: (s, e) => Tasarla(t, true)));
                tablo.Controls.Add(FormAraclari.Buton("Düzenle", tiklama: (s, e) => Tasarla(t, false)));
            }
            var grup = new GroupBox { Text = "Yazdırma Tasarımları", Dock = DockStyle.Fill, Padding = new Padding(8) };
            grup.Controls.Add(tablo);

            // The Fill group is added first, so it takes the space left after the top tools panel
            // and the bottom button row are docked.
            Controls.Add(grup);
            Controls.Add(araclar);
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Kapat", DialogResult.Cancel)));
            ActiveControl = araclar.Controls[0];
        }

        Button Arac(string metin, Func<Form> yeni) {
            // Each click builds a new form through the factory and disposes it once its modal
            // dialog closes.
            var b = FormAraclari.Buton(metin, tiklama: (s, e) => { using (var f = yeni()) f.ShowDialog(this); });
            b.MinimumSize = new Size(230, 72);
            return b;
        }

        /// <summary>The layout files of the document's kind, with the one its setting names chosen.</summary>
        static void Doldur(Tasarim t) {
            t.Secim.Items.Clear();
            t.Secim.Items.AddRange(t.Dosyalar().ToArray());
            // The setting's name is matched by equality against the file names just loaded.
            t.Secim.SelectedItem = t.Ad;
        }

        /// <summary>Opens the report designer on a new layout or on the chosen one, with sample data; the
        /// document's save handler writes it under PrintLayout/. A new layout saved there becomes the setting's.</summary>
        void Tasarla(Tasarim t, bool yeni) {
            if (LogonHelper.User?.SrvYetkilisi != true && SettingsManager.AuthoritySettings.DizaynDegistirebilir == AuthorityTypes.YetkiYok) {
                frmMesajDialog.ShowError("Uyarı", "Yetkiniz yok!");
                return;
            }
            var ad = t.Secim.SelectedItem as string;
            // A new layout starts blank, so only editing needs a chosen name.
            if (!yeni && string.IsNullOrEmpty(ad)) {
                frmMesajDialog.ShowError("Uyarı", "Lütfen tasarım seçiniz!");
                return;
            }
            // The folder is created if missing, so both the listing below and the save handler
            // have a place to work in.
            Directory.CreateDirectory(IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout"));
            // This snapshot of the existing files is compared after the designer closes to find a
            // layout saved under a new name.
            var onceki = t.Dosyalar();
            var report = t.Rapor();
            if (!yeni) {
                report.LoadLayout(IOHelper.Combine(IOHelper.GetAppPath(), "PrintLayout", ad + t.Uzanti));
                // Only a loaded layout carries its file name, with extension, in Tag; a new report
                // has none.
                report.Tag = ad + t.Uzanti;
            }
            report.DataSource = t.Ornek();

            using (var designForm = new XRDesignForm()) {
                var mdiController = designForm.DesignMdiController;
                // The designer's own Save File command is hidden, so saving goes only through the
                // handler added to each panel.
                mdiController.SetCommandVisibility(ReportCommand.SaveFile, CommandVisibility.None);
                mdiController.DesignPanelLoaded += (s, e) => ((XRDesignPanel)s).AddCommandHandler(t.Kaydedici((XRDesignPanel)s));
                mdiController.OpenReport(report);
                designForm.ShowDialog(this);
                mdiController.ActiveDesignPanel?.CloseReport();
            }
            // Files present now but not before are the ones saved during this session. For
            // example, before {A, B} and after {A, B, C} gives C, which becomes the setting.
            // Saving over an existing file adds no name, so the setting is unchanged. If several
            // are new, the last in list order wins.
            var kaydedilen = t.Dosyalar().Except(onceki).LastOrDefault();
            if (kaydedilen != null) t.Ad = kaydedilen;
            // A new .frm file belongs in all four .frm lists, so every kind with the same
            // extension is refilled, not just this one.
            foreach (var d in tasarimlar.Where(d => d.Uzanti == t.Uzanti)) Doldur(d);
        }

        /// <summary>
        /// The sample figures agree with each other: 2 × 10 = 20, 1 × 30 − 5 = 25, and 20 + 25
        /// gives the total of 45,00.
        /// </summary>
        static BindingSource OrnekAskiFisi() => new BindingSource(new AskiBilgiFisiDto {
            Barkodu = "PARK" + DateTime.Now.ToString("yyyyMMddHHmmss"), Musteri = "Örnek Müşteri",
            Tarih = DateTime.Now.ToString("dd.MM.yyyy"), Saat = DateTime.Now.ToString("HH:mm"), EvrakToplami = "45,00",
            Detaylar = {
                new AskiDetayDto { Barkod = "8690000000012", StokAdi = "Örnek Ürün 1", Birim = "ADET", Miktar = 2, Fiyat = 10, Tutar = 20 },
                new AskiDetayDto { Barkod = "8690000000029", StokAdi = "Örnek Ürün 2", Birim = "KG", Miktar = 1, Fiyat = 30, Indirim = 5, Tutar = 25 }
            }
        }, "");
    }
}
