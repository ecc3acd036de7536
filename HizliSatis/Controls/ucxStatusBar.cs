/*
 * The status bar of the sales screen: cashier, customer, balance, currency, salesperson, the day's
 * customer sequence number, the register and sync messages, the clock, and the about / minimize /
 * lock / logout buttons. The messages may be sent from worker threads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Dto;

namespace HizliSatis.Controls {
    /// <summary>
    /// Every setter and message call goes through Calistir, so labels are only touched on the
    /// control's UI thread.
    /// </summary>
    public class ucxStatusBar : XtraUserControl {
        readonly Label lblKasiyer = Etiket(), lblMusteri = Etiket(), lblBakiye = Etiket(), lblDoviz = Etiket(),
            lblSatici = Etiket(), lblSiraNo = Etiket(), lblOkc = Etiket(), lblMesaj = Etiket();
        /// <summary>
        /// Raises OnPlasiyerTemizleClick. Goster shows it only while Satici is not empty.
        /// </summary>
        readonly SimpleButton btnSaticiTemizle;
        readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Public, so its text can be set from outside. It is bold and sits leftmost of the
        /// right-hand group.
        /// </summary>
        public Label txtZaman = Etiket();
        KasiyerDto kasiyer;
        CariDto musteri;
        CariBakiyeDto cariBakiye;
        string dovizCinsi, satici;

        public ucxStatusBar() {
            SetStyle(ControlStyles.Selectable, false);
            var sol = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            // Right to left, so the first button added (Çıkış) ends up at the far right.
            var sag = new FlowLayoutPanel { Dock = DockStyle.Right, WrapContents = false, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            btnSaticiTemizle = Buton("✕", (s, e) => OnPlasiyerTemizleClick?.Invoke(this, e));
            btnSaticiTemizle.Width = 28;
            btnSaticiTemizle.Visible = false;
            sol.Controls.AddRange(new Control[] { lblSiraNo, lblKasiyer, lblMusteri, lblBakiye, lblDoviz, lblSatici, btnSaticiTemizle, lblOkc, lblMesaj });
            sag.Controls.AddRange(new Control[] {
                Buton("Çıkış", (s, e) => OnLogoutClick?.Invoke(this, e)), Buton("Kilitle", (s, e) => OnLockClick?.Invoke(this, e)),
                Buton("Küçült", (s, e) => OnMinimizeClick?.Invoke(this, e)), Buton("Hakkında", (s, e) => OnAboutClick?.Invoke(this, e)), txtZaman
            });
            txtZaman.Font = new Font(txtZaman.Font, FontStyle.Bold);
            lblOkc.ForeColor = lblMesaj.ForeColor = Color.White;
            // Both stay hidden until Mesaj gets a non-empty message.
            lblOkc.Visible = lblMesaj.Visible = false;
            Controls.Add(sol);
            Controls.Add(sag);
            // Run once at start so the captions show with empty values before any property is set.
            Goster();
        }

        static Label Etiket() => new Label {
            AutoSize = true, Margin = new Padding(3, 4, 3, 0), Padding = new Padding(4), Font = new Font(FontFamily.GenericSansSerif, 10f)
        };

        static SimpleButton Buton(string metin, EventHandler tikla) {
            var b = new SimpleButton { Text = metin, AllowFocus = false, Height = 30, Width = 76, Margin = new Padding(2, 2, 2, 0) };
            b.Click += tikla;
            return b;
        }

        public event EventHandler OnLogoutClick, OnLockClick, OnMinimizeClick, OnPlasiyerTemizleClick, OnAboutClick;

        /// <summary>
        /// Each setter stores its value and redraws all the labels through Goster.
        /// </summary>
        public KasiyerDto Kasiyer { get => kasiyer; set { kasiyer = value; Goster(); } }
        public CariDto Musteri { get => musteri; set { musteri = value; Goster(); } }
        public CariBakiyeDto CariBakiye { get => cariBakiye; set { cariBakiye = value; Goster(); } }
        public string DovizCinsi { get => dovizCinsi; set { dovizCinsi = value; Goster(); } }
        /// <summary>The salesperson's name ("" = none).</summary>
        public string Satici { get => satici; set { satici = value; Goster(); } }

        void Goster() => Calistir(() => {
            // The cashier's long name is preferred, with the short name when it is empty.
            lblKasiyer.Text = "Kasiyer: " + (kasiyer == null ? "" : string.IsNullOrEmpty(kasiyer.UzunAdi) ? kasiyer.Adi : kasiyer.UzunAdi);
            // The customer code comes first, then the title. With no title it uses first name and
            // surname, trimmed so a missing part leaves no stray space.
            lblMusteri.Text = "Müşteri: " + (musteri == null ? "" : musteri.Kodu + " " + (string.IsNullOrEmpty(musteri.CariUnvani)
                ? (musteri.Adi + " " + musteri.Soyadi).Trim() : musteri.CariUnvani));
            // With no balance the text ends after "Bakiye: " and the label is hidden.
            lblBakiye.Text = "Bakiye: " + cariBakiye?.Bakiye.ToString("n2");
            lblBakiye.Visible = cariBakiye != null;
            lblDoviz.Text = "Döviz: " + dovizCinsi;
            lblSatici.Text = "Satıcı: " + satici;
            btnSaticiTemizle.Visible = !string.IsNullOrEmpty(satici);
        });

        /// <summary>Shows the day's number of the customer now at the till.</summary>
        public void SetSiraNo() => Calistir(() => lblSiraNo.Text = "Sıra No: " + MusteriBilgiDto.AktifSiraNo);

        /// <summary>Shows the fiscal register's state.</summary>
        public void SendOkcMessage(string message, Color color) => Calistir(() => Mesaj(lblOkc, message, color, null));

        /// <summary>
        /// Shows the message with no tooltip text (null as the tip).
        /// </summary>
        public void SendMessage(string message, Color color) => SendMessage(message, color, null);

        public void SendMessage(string message, Color color, string toolTip) => Calistir(() => Mesaj(lblMesaj, message, color, toolTip));

        /// <summary>
        /// The color becomes the label's background against the white text, and an empty or null
        /// message hides the label.
        /// </summary>
        void Mesaj(Label etiket, string mesaj, Color renk, string ipucu) {
            etiket.Text = mesaj;
            etiket.BackColor = renk;
            etiket.Visible = !string.IsNullOrEmpty(mesaj);
            toolTip.SetToolTip(etiket, ipucu);
        }

        /// <summary>
        /// From another thread the work is posted with BeginInvoke and the call returns before the
        /// label changes. Posted updates run in the order they were sent. On the UI thread it runs
        /// at once.
        /// </summary>
        void Calistir(Action islem) {
            if (InvokeRequired) BeginInvoke(islem);
            else islem();
        }
    }
}
