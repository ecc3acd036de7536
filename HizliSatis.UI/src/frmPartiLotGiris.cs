/*
 * Picks the batch (parti) and lot of a batch-tracked product from its lots in db.sdf, those
 * expiring first at the top; PartiLot holds the pick after OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.DataAccess;
using HizliSatis.Data.Entities;

namespace HizliSatis.UI {
    public class frmPartiLotGiris : XtraForm {
        readonly DataGridView grid = FormAraclari.Izgara("PartiKodu|Parti Kodu", "LotNo|Lot No", "SonKullanmaTarihi|Son Kullanma|d");

        public frmPartiLotGiris(string stokKodu) {
            FormAraclari.Hazirla(this, "Parti / Lot Seçimi - " + stokKodu, 520, 400);
            var lotlar = IocBuilder.Instance.Resolve<IUnitOfWork>().Repository<PartiLot>().Find(p => p.StokKodu == stokKodu)
                .OrderBy(p => p.SonKullanmaTarihi ?? DateTime.MaxValue).ThenBy(p => p.PartiKodu).ThenBy(p => p.LotNo).ToList();
            grid.DataSource = lotlar;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Sec(); };
            var tamam = FormAraclari.Buton("Seç", tiklama: (s, e) => Sec());
            tamam.Enabled = lotlar.Count > 0;
            Controls.Add(grid);
            if (lotlar.Count == 0) Controls.Add(new Label { Dock = DockStyle.Top, Height = 30, Text = "Bu ürüne ait parti/lot kaydı yok." });
            Controls.Add(FormAraclari.ButonSatiri(tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            AcceptButton = tamam;
        }

        /// <summary>The lot picked (PartiKodu, LotNo), after OK.</summary>
        public PartiLot PartiLot { get; private set; }

        void Sec() {
            PartiLot = grid.CurrentRow?.DataBoundItem as PartiLot;
            if (PartiLot != null) DialogResult = DialogResult.OK;
        }
    }
}
