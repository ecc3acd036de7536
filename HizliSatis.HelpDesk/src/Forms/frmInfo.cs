/*
 * The HelpDesk's small info dialogs opened from frmMain's status rows and ribbon: the fiscal register, the scale,
 * the data service, the documents not yet sent to the ERP, and the log (Log.db3). Each is a label or a grid above a
 * close button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;

namespace HizliSatis.HelpDesk.Forms {
    /// <summary>A dialog with a close button at the bottom; the subclasses fill the rest.</summary>
    public class frmInfoBase : XtraForm {
        protected readonly SimpleButton btnClose;

        public frmInfoBase(string baslik, Size boyut) {
            Text = baslik;
            ClientSize = boyut;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            btnClose = new SimpleButton { Text = "Kapat", DialogResult = DialogResult.Cancel, Size = new Size(100, 30),
                Location = new Point(boyut.Width - 112, boyut.Height - 42), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            CancelButton = btnClose;
            Controls.Add(btnClose);
        }

        /// <summary>A wrapping label over the area above the close button.</summary>
        protected LabelControl Etiket(int y, int yukseklik) {
            var l = new LabelControl { AutoSizeMode = LabelAutoSizeMode.Vertical, Location = new Point(12, y),
                Size = new Size(ClientSize.Width - 24, yukseklik), Font = new Font(Font.FontFamily, 10F) };
            Controls.Add(l);
            return l;
        }

        /// <summary>A read-only grid of the rows with the given columns, over the area above the close button.</summary>
        protected GridControl Izgara(object veri, params (string alan, string baslik)[] kolonlar) {
            var view = new GridView { Name = "view" };
            view.Columns.AddRange(kolonlar.Select(k => new GridColumn { FieldName = k.alan, Caption = k.baslik, Visible = true }).ToArray());
            view.OptionsBehavior.Editable = false;
            var grid = new GridControl { Location = new Point(12, 12), Size = new Size(ClientSize.Width - 24, ClientSize.Height - 66),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, MainView = view };
            Controls.Add(grid);
            grid.DataSource = veri;
            view.BestFitColumns();
            return grid;
        }
    }

    /// <summary>The fiscal register's settings and the answer of a connection test (Start).</summary>
    public class frmCashDrawerInfo : frmInfoBase {
        public LabelControl LblConnectionStatus;

        public frmCashDrawerInfo(IYazarkasaService yazarkasaService) : base("Yazarkasa Bilgileri", new Size(520, 260)) {
            var s = SettingsManager.AppSettings;
            Etiket(12, 90).Text = $"Yazarkasa : {s.YazarkasaTipi}\nIP : {s.YazarkasaIP}\nPort : {s.YazarkasaPort}\nMali No : {s.FiscalID}";
            LblConnectionStatus = Etiket(110, 90);
            Shown += (o, e) => {
                LblConnectionStatus.Text = "Yazarkasaya bağlanılıyor...";
                Refresh();
                try {
                    var sonuc = yazarkasaService.Start();
                    LblConnectionStatus.Text = sonuc == null ? "Yazarkasadan yanıt alınamadı."
                        : sonuc.Success ? "Yazarkasa bağlantısı başarılı."
                        : $"Yazarkasa bağlantısı başarısız! {sonuc.ErrorCode} {sonuc.ErrorMessage}";
                }
                catch (Exception ex) {
                    LblConnectionStatus.Text = "Yazarkasa bağlantısı başarısız! " + ex.Message;
                }
            };
        }
    }

    /// <summary>The scale's settings and the connection status frmMain gives.</summary>
    public class frmScaleInfo : frmInfoBase {
        public LabelControl LblConnectionStatus;

        public frmScaleInfo() : base("Terazi Bilgileri", new Size(520, 240)) {
            var s = SettingsManager.AppSettings;
            Etiket(12, 70).Text = $"Terazi : {s.TeraziModeli}\nPort : {s.TeraziPort}\nDosya Yolu : {s.TeraziPath}";
            LblConnectionStatus = Etiket(90, 90);
        }
    }

    /// <summary>The data service's address and the status frmMain gives.</summary>
    public class frmDataServiceInfo : frmInfoBase {
        public LabelControl LblDataServiceStatus;

        public frmDataServiceInfo() : base("Data Servis Bilgileri", new Size(520, 220)) {
            Etiket(12, 50).Text = $"Data servis adresi : {SettingsManager.AppSettings.ApiUrl}\nFirma : {SettingsManager.AppSettings.FirmaKodu}";
            LblDataServiceStatus = Etiket(70, 90);
        }
    }

    /// <summary>The till documents not yet sent to the ERP (db.sdf).</summary>
    public class frmPendingDocuments : frmInfoBase {
        public GridControl gridDocuments;

        public frmPendingDocuments() : base("Aktarılmayan Evraklar", new Size(820, 480)) {
            gridDocuments = Izgara(IocBuilder.Instance.Resolve<IDataService>().GetAktarilmayanEvraklar(), ("Id", "No"), ("EvrakTip", "Tip"),
                ("BelgeNo", "Belge No"), ("Tarih", "Tarih"), ("GenelToplam", "Genel Toplam"), ("Aciklama", "Açıklama"));
        }
    }

    /// <summary>The entries of the last 30 days in Log.db3, newest first.</summary>
    public class frmLogs : frmInfoBase {
        public GridControl gridLogs;

        public frmLogs() : base("Loglar", new Size(980, 560)) {
            gridLogs = Izgara(IocBuilder.Instance.Resolve<ILogService>().GetLogs(DateTime.Today.AddDays(-30), DateTime.Now.AddDays(1)),
                ("Tarih", "Tarih"), ("Seviye", "Seviye"), ("Kaynak", "Kaynak"), ("Mesaj", "Mesaj"), ("Hata", "Hata"));
        }
    }
}
