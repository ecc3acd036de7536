/*
 * The buyer's details: for an e-archive document (tax or identity number, name, surname), and, with
 * MusteriEkle, a new customer card saved in db.sdf with its first address. A new customer's code
 * follows AppSettings.CariKodYapisi: the text before the first '#' is the prefix and each '#' a
 * digit (e.g. "120.01.####"); without '#', five digits follow the text. The number is one above
 * the highest code with that prefix.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Controls;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;

namespace HizliSatis.UI {
    public class frmMusteri : XtraForm {
        readonly TableLayoutPanel alan = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(12) };
        readonly TextBox txtVkn = Kutu(), txtAd = Kutu(), txtSoyad = Kutu(), txtVergiDairesi = Kutu(), txtAdres = Kutu(), txtIlce = Kutu(), txtIl = Kutu(), txtTelefon = Kutu();

        public frmMusteri() {
            FormAraclari.Hazirla(this, "Müşteri Bilgileri", 520, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            alan.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            alan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            txtVkn.MaxLength = 11;
            txtVkn.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            var tamam = FormAraclari.Buton("Tamam", tiklama: (s, e) => Tamam());
            Controls.Add(alan);
            Controls.Add(FormAraclari.ButonSatiri(tamam, FormAraclari.Buton("Vazgeç", DialogResult.Cancel)));
            AcceptButton = tamam;
            Load += (s, e) => Hazirla();
        }

        static TextBox Kutu() => new TextBox { Dock = DockStyle.Fill };

        /// <summary>The cash customer the document is made out to (e-archive path); shown in the title.</summary>
        public CariDto PesinCari { get; set; }
        /// <summary>Set before showing: a new customer card is saved on OK.</summary>
        public bool MusteriEkle { get; set; }
        /// <summary>The buyer as entered, after OK.</summary>
        public EArsivMusteriDto Musteri { get; private set; }
        /// <summary>The new customer's code, after OK with MusteriEkle.</summary>
        public string MusteriKodu { get; private set; }

        void Hazirla() {
            Text = MusteriEkle ? "Yeni Müşteri" : "E-Arşiv Müşteri Bilgileri" + (PesinCari == null ? "" : " - " + PesinCari.CariUnvani);
            Ekle("VKN / TCKN", txtVkn);
            Ekle("Adı / Unvanı", txtAd);
            Ekle("Soyadı", txtSoyad);
            if (MusteriEkle) {
                Ekle("Vergi Dairesi", txtVergiDairesi);
                Ekle("Adres", txtAdres);
                Ekle("İlçe", txtIlce);
                Ekle("İl", txtIl);
                Ekle("Telefon", txtTelefon);
            }
            ClientSize = new System.Drawing.Size(ClientSize.Width, alan.PreferredSize.Height + 64);
            txtVkn.Focus();
        }

        void Ekle(string baslik, Control kutu) {
            alan.Controls.Add(new Label { Text = baslik, AutoSize = true, Anchor = AnchorStyles.Left });
            alan.Controls.Add(kutu);
        }

        void Tamam() {
            string vkn = txtVkn.Text.Trim(), ad = txtAd.Text.Trim(), soyad = txtSoyad.Text.Trim();
            if (vkn.Length != 10 && vkn.Length != 11) {
                frmMesajDialog.ShowError("Uyarı", "VKN 10, TCKN 11 haneli olmalıdır !");
                return;
            }
            if (ad == "" || (vkn.Length == 11 && soyad == "")) {
                frmMesajDialog.ShowError("Uyarı", vkn.Length == 11 ? "Şahıs için ad ve soyad giriniz !" : "Unvan giriniz !");
                return;
            }
            if (MusteriEkle) MusteriKodu = CariKaydet(vkn, ad, soyad);
            Musteri = new EArsivMusteriDto { Vkn = vkn, Ad = ad, Soyad = soyad };
            DialogResult = DialogResult.OK;
        }

        string CariKaydet(string vkn, string ad, string soyad) {
            var uow = IocBuilder.Instance.Resolve<IUnitOfWork>();
            var yapi = (SettingsManager.AppSettings.CariKodYapisi ?? "").Trim();
            var diyez = yapi.IndexOf('#');
            var onek = diyez < 0 ? yapi : yapi.Substring(0, diyez);
            var hane = diyez < 0 ? 5 : yapi.Count(c => c == '#');
            var son = uow.Cariler.Find(c => c.Kodu != null && c.Kodu.StartsWith(onek, System.StringComparison.Ordinal))
                .Select(c => long.TryParse(c.Kodu.Substring(onek.Length), out var n) ? n : 0).DefaultIfEmpty(0).Max();
            var cari = new Cari {
                Kodu = onek + (son + 1).ToString().PadLeft(hane, '0'), Adi = ad, Soyadi = soyad, VergiNo = vkn,
                VergiDaireAdi = txtVergiDairesi.Text.Trim(), DovizCinsi1 = 255, DovizCinsi2 = 255,
                FiyatListeNo = SettingsManager.AppSettings.FiyatListeNo
            };
            uow.Cariler.Add(cari);
            uow.SaveChanges();
            uow.Repository<Adres>().Add(new Adres { CariId = cari.Id, No = 1, Adres1 = txtAdres.Text.Trim(), Ilce = txtIlce.Text.Trim(), IL = txtIl.Text.Trim(), Telefon1 = txtTelefon.Text.Trim() });
            uow.SaveChanges();
            return cari.Kodu;
        }
    }
}
