/*
 * Per-warehouse figures of one product: the ERP's warehouses (DEPOLAR, read through ApiClient)
 * with what this till sold and took back of the product in each (db.sdf, in base units). Neither
 * database keeps stock balances, so these movements are what can be shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Helper;
using HizliSatis.Service;

namespace HizliSatis.UI {
    public class frmDepoDurum : XtraForm {
        public class DepoSatiri {
            public int DepoNo { get; set; }
            public string DepoAdi { get; set; }
            public decimal Satilan { get; set; }
            public decimal Iade { get; set; }
            /// <summary>
            /// Net is returns minus sales. For example, 5 sold and 2 returned gives −3.
            /// </summary>
            public decimal Net => Iade - Satilan;
        }

        readonly DataGridView grid = FormAraclari.Izgara("DepoNo|Depo", "DepoAdi|Depo Adı", "Satilan|Satılan|n2", "Iade|İade Alınan|n2", "Net|Net|n2");
        readonly Label lblUrun = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(8, 6, 0, 0) };
        readonly Label lblDurum = new Label { Dock = DockStyle.Bottom, Height = 26, Padding = new Padding(8, 4, 0, 0) };

        public frmDepoDurum() {
            FormAraclari.Hazirla(this, "Depo Stok Durumu", 640, 360);
            grid.Columns["DepoAdi"].FillWeight = 200;
            Controls.Add(grid);
            Controls.Add(lblUrun);
            Controls.Add(lblDurum);
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Kapat", DialogResult.Cancel)));
            Load += (s, e) => Listele();
        }

        public string StokKodu { get; set; }

        void Listele() {
            var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
            var kod = StokKodu ?? "";
            // A product not found in the local database shows only its code.
            lblUrun.Text = kod + "  " + uow.Stok.FindOne(s => s.Kodu == kod)?.Adi;
            var satirlar = new Dictionary<int, DepoSatiri>();
            // Gets or creates the row for a warehouse number, so ERP warehouses and those seen
            // only in movements merge by number; the latter have no name.
            DepoSatiri Satir(int no) => satirlar.TryGetValue(no, out var d) ? d : (satirlar[no] = new DepoSatiri { DepoNo = no });
            // If the ERP query fails, the message is shown, but the local movements are still
            // listed.
            try {
                foreach (var d in new ApiClient().Query<DepoSatiri>("select no as DepoNo, adi as DepoAdi from DEPOLAR order by no"))
                    Satir(d.DepoNo).DepoAdi = d.DepoAdi;
            }
            catch (Exception ex) {
                lblDurum.Text = "Depo listesi ERP'den alınamadı: " + ex.Message;
            }
            // Maps each document id to its type; a movement whose document is missing is skipped
            // below.
            var tipler = uow.Evraklar.FindAll().ToDictionary(e => e.Id, e => e.EvrakTip);
            foreach (var h in uow.Hareketler.Find(h => h.StokKodu == kod)) {
                // Converts to base units, treating a factor of 0 as 1. For example, 2 boxes with a
                // factor of 12 gives 24.
                var miktar = h.Miktar * (h.BirimKatsayi == 0 ? 1 : h.BirimKatsayi);
                if (!tipler.TryGetValue(h.EvrakId, out var tip)) continue;
                // A movement with warehouse 0 is counted under the till's configured warehouse.
                var satir = Satir(h.DepoNo == 0 ? SettingsManager.AppSettings.Depo : h.DepoNo);
                // Any document type other than IADE counts as a sale.
                if (tip == (byte)EvrakTipleri.IADE) satir.Iade += miktar; else satir.Satilan += miktar;
            }
            grid.DataSource = satirlar.Values.OrderBy(d => d.DepoNo).ToList();
            // The default hint is shown only when no ERP error message was written.
            if (lblDurum.Text == "") lblDurum.Text = "Kasada bu ürünün satış ve iade hareketleri, depo bazında.";
        }
    }
}
