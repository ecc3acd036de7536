/*
 * The slip printed for a parked receipt (an AskiBilgiFisiDto): its number, date, customer, lines
 * and total. This code-built layout is used when PrintLayout/ holds no .prk design for it.
 */
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace HizliSatis.UI {
    /// <summary>
    /// The header and footer bind to fields of the document itself, while the nested Detaylar band
    /// repeats once for each line in its Detaylar collection.
    /// </summary>
    public class rpAskiFis : XtraReport {
        /// <summary>
        /// The row labels are sized to this width: 190 + 90 for quantity and amount, and 140 + 140
        /// for the total row.
        /// </summary>
        const float Genislik = 280;

        public rpAskiFis() {
            RollPaper = true;
            Margins = new DXMargins(10, 10, 10, 10);
            var baslik = new ReportHeaderBand { Name = "ReportHeader", HeightF = 110 };
            // Header labels sit 18 units apart, which matches the 18-unit label height set in
            // Etiket.
            baslik.Controls.AddRange(new XRControl[] {
                Etiket("lblBaslik", 0, 0, Genislik, null, "BEKLEYEN FİŞ", TextAlignment.TopCenter, true),
                Etiket("lblTarih", 0, 24, Genislik, "[Tarih] + ' ' + [Saat]"),
                Etiket("lblMusteri", 0, 42, Genislik, "'Müşteri: ' + [Musteri]"),
                Etiket("lblBarkod", 0, 60, Genislik, "'Fiş No: ' + [Barkodu]"),
                Etiket("lblCizgi1", 0, 80, Genislik, null, new string('-', 37))
            });
            var satir = new DetailBand { Name = "DetayBand", HeightF = 60 };
            var indirim = Etiket("lblIndirim", 0, 36, Genislik, "'İndirim: ' + FormatString('{0:n2}', [Indirim])", hiza: TextAlignment.TopRight);
            // The discount label is checked row by row just before printing and is hidden unless
            // that line's Indirim is above zero.
            indirim.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Visible", "[Indirim] > 0"));
            satir.Controls.AddRange(new XRControl[] {
                Etiket("lblStokAdi", 0, 0, Genislik, "[StokAdi]"),
                Etiket("lblMiktar", 0, 18, 190, "FormatString('{0:n2} {1} x {2:n2}', [Miktar], [Birim], [Fiyat])"),
                Etiket("lblTutar", 190, 18, 90, "FormatString('{0:n2}', [Tutar])", hiza: TextAlignment.TopRight),
                indirim
            });
            // DataMember points this band at the data source's Detaylar collection, so fields such
            // as [StokAdi] and [Tutar] resolve on each line item.
            var detaylar = new DetailReportBand { Name = "Detaylar", DataMember = "Detaylar" };
            detaylar.Bands.Add(satir);
            var alt = new ReportFooterBand { Name = "ReportFooter", HeightF = 50 };
            alt.Controls.AddRange(new XRControl[] {
                Etiket("lblCizgi2", 0, 0, Genislik, null, new string('-', 37)),
                Etiket("lblToplamBaslik", 0, 20, 140, null, "TOPLAM", TextAlignment.TopLeft, true),
                Etiket("lblToplam", 140, 20, 140, "[EvrakToplami]", hiza: TextAlignment.TopRight, kalin: true)
            });
            // The main Detail band is zero high and holds nothing; all line output comes from the
            // nested Detaylar band.
            Bands.AddRange(new Band[] { new TopMarginBand { Name = "TopMargin", HeightF = 10 }, baslik,
                new DetailBand { Name = "Detail", HeightF = 0 }, detaylar, alt, new BottomMarginBand { Name = "BottomMargin", HeightF = 10 } });
        }

        /// <summary>
        /// Labels with an expression get their Text from it at print time, which replaces the metin
        /// text. Labels without one (ifade null) print metin as it is.
        /// </summary>
        static XRLabel Etiket(string ad, float x, float y, float w, string ifade, string metin = "", TextAlignment hiza = TextAlignment.TopLeft, bool kalin = false) {
            var l = new XRLabel {
                Name = ad, Text = metin, LocationFloat = new PointFloat(x, y), SizeF = new SizeF(w, 18), TextAlignment = hiza,
                Font = new DXFont("Arial", 9f, kalin ? DXFontStyle.Bold : DXFontStyle.Regular)
            };
            if (ifade != null) l.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", ifade));
            return l;
        }
    }
}
