/*
 * IPromotionService on db.sdf. An active promotion (not Pasif, within its dates, for everyone or
 * for the customer in PromosyonCari) is earned by its criterion products (PromosyonKriterUrun; none
 * means the whole basket): ADET promotions once per KriterMiktar units, TUTAR promotions when their
 * amount reaches KriterTutar. The discount falls on the promoted products (PromosyonUrun, Miktar
 * units per time earned; none means the criterion lines). Lines marked IskontoYapilamaz take part
 * in nothing. A promotion bound to payment types is listed before payment and taken off once the
 * sale is paid with them alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Dto.Enums;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Interfaces;

namespace HizliSatis.Service {
    public class PromotionService : IPromotionService {

        /// <summary>
        /// An active promotion with its criterion stock codes and its promoted stock codes, each
        /// mapped to the units per time earned. An empty set means the whole basket or the
        /// criterion lines.
        /// </summary>
        class Aktif {
            public PromosyonTanim Tanim;
            public HashSet<string> Kriterler;
            public Dictionary<string, decimal> Urunler;
        }

        public List<PromosyonTanim> GetPromosyonTanimlari() {
            using (var c = Veritabani.Ac())
                return c.Query<PromosyonTanim>("SELECT * FROM PromosyonTanim ORDER BY Kodu").ToList();
        }

        /// <summary>
        /// Reads all criterion and promoted-product rows once and groups them by promotion code,
        /// then reads the promotions that pass the filter. The start date is compared with the
        /// current time and the end date with today, so an end date of today at midnight still
        /// passes all day. A null customer code is sent as an empty string. Duplicate stock codes
        /// in PromosyonUrun keep the first row's Miktar.
        /// </summary>
        List<Aktif> AktifPromosyonlar(string cariKodu) {
            using (var c = Veritabani.Ac()) {
                var kriterler = c.Query<PromosyonKriterUrun>("SELECT * FROM PromosyonKriterUrun").ToLookup(k => k.PromosyonKodu);
                var urunler = c.Query<PromosyonUrun>("SELECT * FROM PromosyonUrun").ToLookup(u => u.PromosyonKodu);
                return c.Query<PromosyonTanim>("SELECT * FROM PromosyonTanim p WHERE Pasif = 0 " +
                        "AND (BaslangicTarihi IS NULL OR BaslangicTarihi <= @simdi) AND (BitisTarihi IS NULL OR BitisTarihi >= @bugun) " +
                        "AND (NOT EXISTS (SELECT 1 FROM PromosyonCari pc WHERE pc.PromosyonKodu = p.Kodu) " +
                        "OR EXISTS (SELECT 1 FROM PromosyonCari pc WHERE pc.PromosyonKodu = p.Kodu AND pc.CariKodu = @cariKodu)) ORDER BY Kodu",
                        new { simdi = DateTime.Now, bugun = DateTime.Today, cariKodu = cariKodu ?? "" })
                    .Select(p => new Aktif {
                        Tanim = p,
                        Kriterler = new HashSet<string>(kriterler[p.Kodu].Select(k => k.StokKodu)),
                        Urunler = urunler[p.Kodu].GroupBy(u => u.StokKodu).ToDictionary(g => g.Key, g => g.First().Miktar)
                    }).ToList();
            }
        }

        /// <summary>
        /// A promotion is payment-bound when at least one of its three payment-type flags is set.
        /// </summary>
        static bool OdemeTipli(PromosyonTanim p) => p.OdemeTipiNakit || p.OdemeTipiKrediKarti || p.OdemeTipiYemekFisi;

        /// <summary>
        /// True only when there is at least one payment and every payment is of an allowed type.
        /// Null or no payments give false, and one card payment on a cash-only promotion makes it
        /// false.
        /// </summary>
        static bool OdemelerUygun(PromosyonTanim p, IEnumerable<PaymentDto> odemeler) {
            var liste = (odemeler ?? Enumerable.Empty<PaymentDto>()).ToList();
            return liste.Count > 0 && liste.All(o =>
                (p.OdemeTipiNakit && o.OdemeTipi == PaymentTypes.NAKIT) ||
                (p.OdemeTipiKrediKarti && o.OdemeTipi == PaymentTypes.BANKA_KREDI_KARTI) ||
                (p.OdemeTipiYemekFisi && o.OdemeTipi == PaymentTypes.YEMEK_KARTI));
        }

        /// <summary>
        /// For example, the cash and meal-card flags give "Nakit / Yemek Çeki", and no flags give
        /// an empty string.
        /// </summary>
        static string OdemeSarti(PromosyonTanim p) => string.Join(" / ", new[] {
            p.OdemeTipiNakit ? "Nakit" : null, p.OdemeTipiKrediKarti ? "Kredi Kartı" : null, p.OdemeTipiYemekFisi ? "Yemek Çeki" : null
        }.Where(s => s != null));

        /// <summary>A line's amount before promotions: Fiyat x Miktar less its other discounts.</summary>
        static decimal Tutar(LineItemDto s) => Math.Max(0, s.Fiyat * s.Miktar - s.IndirimTutari1 - s.IndirimTutari2);

        /// <summary>
        /// Lines marked IskontoYapilamaz never count. With no criterion products, every other line
        /// counts.
        /// </summary>
        static List<LineItemDto> KriterSatirlari(Aktif a, List<LineItemDto> satirlar) =>
            satirlar.Where(s => !s.IskontoYapilamaz && (a.Kriterler.Count == 0 || a.Kriterler.Contains(s.StokKodu))).ToList();

        /// <summary>
        /// With no promoted products, the discount falls on the criterion lines themselves.
        /// </summary>
        static List<LineItemDto> HedefSatirlar(Aktif a, List<LineItemDto> satirlar, List<LineItemDto> kriter) =>
            a.Urunler.Count == 0 ? kriter : satirlar.Where(s => !s.IskontoYapilamaz && a.Urunler.ContainsKey(s.StokKodu)).ToList();

        public void Hesapla(List<LineItemDto> satirlar, string cariKodu, IEnumerable<PaymentDto> odemeler, bool odemeAlindi, ref decimal promosyonFark) {
            // Keyed by the line object, so each entry goes back to the line it was computed for.
            var kazanilan = satirlar.ToDictionary(s => s, s => new List<HareketPromosyon>());
            foreach (var a in AktifPromosyonlar(cariKodu)) {
                // Before payment, a payment-bound promotion is still computed so it can be listed.
                // Once paid, it is skipped unless all payments fit.
                if (OdemeTipli(a.Tanim) && odemeAlindi && !OdemelerUygun(a.Tanim, odemeler)) continue;
                foreach (var p in Uygula(a, satirlar)) kazanilan[p.Key].Add(p.Value);
            }
            foreach (var s in satirlar) {
                // New entries are appended to the ones the line already holds and do not replace
                // them.
                var liste = (s.Promosyonlar ?? Enumerable.Empty<HareketPromosyon>()).Concat(kazanilan[s]).ToList();
                s.Promosyonlar = liste;
                // Before payment, only entries not bound to a payment type count; once paid, all
                // of them count. The sum is capped at the line's amount. Example: a line of 100
                // with a 30 plain entry and a 20 cash-bound entry gives 30 before payment and 50
                // after a cash payment.
                s.IndirimTutari3 = Math.Min(Tutar(s), liste.Where(p => odemeAlindi || !p.OdemeTipineBagliPromosyon).Sum(p => p.IndirimTutari));
                // promosyonFark is added to and never reset, so the caller's starting value is
                // kept.
                promosyonFark += s.IndirimTutari3;
            }
        }

        /// <summary>The promotion entries a promotion gives the basket's lines (none when it is not earned).</summary>
        static IEnumerable<KeyValuePair<LineItemDto, HareketPromosyon>> Uygula(Aktif a, List<LineItemDto> satirlar) {
            var p = a.Tanim;
            var kriter = KriterSatirlari(a, satirlar);
            var hedef = HedefSatirlar(a, satirlar, kriter);
            var sonuc = new List<KeyValuePair<LineItemDto, HareketPromosyon>>();
            // With no eligible criterion line or no target line, the promotion is not earned.
            if (kriter.Count == 0 || hedef.Count == 0) return sonuc;
            // Each entry's discount is rounded to 2 decimals. The payment-bound flag is copied so
            // Hesapla can hold the discount back until payment.
            HareketPromosyon Kayit(decimal adet, decimal indirim) => new HareketPromosyon {
                Promosyon = p, PromosyonKodu = p.Kodu, UygulananAdet = adet, IndirimTutari = Math.Round(indirim, 2),
                OdemeTipineBagliPromosyon = OdemeTipli(p)
            };

            if (p.PromosyonTipi == PromosyonTipleri.ADET) {
                // Whole multiples of KriterMiktar in the criterion units; a KriterMiktar of 0 or
                // less is treated as 1. Example: 7 units with KriterMiktar 3 gives 2.
                var kez = Math.Floor(kriter.Sum(s => s.Miktar) / (p.KriterMiktar > 0 ? p.KriterMiktar : 1));
                if (kez < 1) return sonuc;
                if (p.AltPromosyonTipi == AltPromosyonTipleri.TUTAR || p.AltPromosyonTipi == AltPromosyonTipleri.TUTAR_UZERINDEN_YUZDE) {
                    // TUTAR gives Deger per time earned (2 x 10 = 20). TUTAR_UZERINDEN_YUZDE takes
                    // Deger percent of the criterion amount, whatever the times earned. Dagit
                    // shares the total over the targets, and each entry records the line's full
                    // quantity.
                    var toplam = p.AltPromosyonTipi == AltPromosyonTipleri.TUTAR ? kez * p.Deger : kriter.Sum(Tutar) * p.Deger / 100;
                    return Dagit(hedef, toplam).Select(d => new KeyValuePair<LineItemDto, HareketPromosyon>(d.Key, Kayit(d.Key.Miktar, d.Value)));
                }
                // The units earned go to the cheapest promoted lines first.
                var kalan = kez * (a.Urunler.Count == 0 ? 1 : Math.Max(1, a.Urunler.Values.Max()));
                // Example: 2 units over a line at 5 (qty 1) and one at 8 (qty 3) gives 1 unit to
                // each.
                foreach (var s in hedef.OrderBy(s => s.Fiyat)) {
                    var adet = Math.Min(kalan, s.Miktar);
                    if (adet <= 0) break;
                    kalan -= adet;
                    decimal indirim;
                    switch (p.AltPromosyonTipi) {
                        case AltPromosyonTipleri.BIRIM_FIYAT: indirim = adet * p.Deger; break;
                        case AltPromosyonTipleri.BIRIM_FIYAT_UZERINDEN_YUZDE: indirim = adet * s.Fiyat * p.Deger / 100; break;
                        case AltPromosyonTipleri.AYNI_UCRETLI_ADET_BASINA: indirim = adet * s.Fiyat; break;
                        // Any other sub-type still adds an entry, with a zero discount.
                        default: indirim = 0; break;
                    }
                    sonuc.Add(new KeyValuePair<LineItemDto, HareketPromosyon>(s, Kayit(adet, Math.Min(indirim, Tutar(s)))));
                }
                return sonuc;
            }

            // Amount promotions need a positive criterion amount that reaches KriterTutar.
            var tutar = kriter.Sum(Tutar);
            if (tutar <= 0 || tutar < p.KriterTutar) return sonuc;
            // SONRAKI_ALISVERIS records a zero discount now. The percent type takes Deger percent
            // of the amount, and any other type takes Deger as a fixed sum. UygulananAdet is 0.
            var indirimToplam = p.AltPromosyonTipi == AltPromosyonTipleri.SONRAKI_ALISVERIS ? 0
                : p.AltPromosyonTipi == AltPromosyonTipleri.TUTAR_UZERINDEN_YUZDE ? tutar * p.Deger / 100 : p.Deger;
            return Dagit(hedef, indirimToplam).Select(d => new KeyValuePair<LineItemDto, HareketPromosyon>(d.Key, Kayit(0, d.Value)));
        }

        /// <summary>Shares an amount over lines by their amounts (at most each line's amount), the rounding rest on the last.</summary>
        static List<KeyValuePair<LineItemDto, decimal>> Dagit(List<LineItemDto> satirlar, decimal toplam) {
            // The total is capped at the lines' combined amount.
            var taban = satirlar.Sum(Tutar);
            toplam = Math.Min(toplam, taban);
            var sonuc = new List<KeyValuePair<LineItemDto, decimal>>();
            var kalan = toplam;
            for (int i = 0; i < satirlar.Count; i++) {
                // Every line but the last gets its rounded share, and the last takes the rest, so
                // the shares add up exactly. Example: 10 over three lines of 10 gives 3.33, 3.33
                // and 3.34. A zero base gives 0 shares.
                var pay = i == satirlar.Count - 1 ? kalan : Math.Round(taban == 0 ? 0 : toplam * Tutar(satirlar[i]) / taban, 2);
                kalan -= pay;
                sonuc.Add(new KeyValuePair<LineItemDto, decimal>(satirlar[i], pay));
            }
            return sonuc;
        }

        public List<PromosyonOneri> PromosyonOner(List<LineItemDto> satirlar, string cariKodu, IEnumerable<PaymentDto> odemeler, bool odemeAlindi) {
            var oneriler = new List<PromosyonOneri>();
            foreach (var a in AktifPromosyonlar(cariKodu)) {
                var p = a.Tanim;
                var kriter = KriterSatirlari(a, satirlar);
                if (kriter.Count == 0) continue;
                string oneri = null;
                // Suggests the units up to the next multiple; an exact multiple gives no
                // suggestion. Example: KriterMiktar 3 with 4 units gives 4 % 3 = 1, so "2 adet
                // daha".
                if (p.PromosyonTipi == PromosyonTipleri.ADET && p.KriterMiktar > 1) {
                    var kalan = kriter.Sum(s => s.Miktar) % p.KriterMiktar;
                    if (kalan > 0) oneri = $"{p.KriterMiktar - kalan:0.##} adet daha alın, \"{p.Aciklama}\" promosyonundan yararlanın.";
                }
                else if (p.PromosyonTipi == PromosyonTipleri.TUTAR && kriter.Sum(Tutar) < p.KriterTutar) {
                    // The missing amount, formatted with two decimals.
                    oneri = $"{p.KriterTutar - kriter.Sum(Tutar):n2} ₺ daha alışveriş yapın, \"{p.Aciklama}\" promosyonundan yararlanın.";
                }
                // Only when there is no quantity or amount suggestion, the promotion is
                // payment-bound, the payments don't fit it (none yet counts as not fitting), and
                // the basket earns it now.
                if (oneri == null && OdemeTipli(p) && !OdemelerUygun(p, odemeler) && Uygula(a, satirlar).Any())
                    oneri = $"Ödemenizi {OdemeSarti(p)} ile yapın, \"{p.Aciklama}\" promosyonundan yararlanın.";
                if (oneri != null) oneriler.Add(new PromosyonOneri { Oneri = oneri, OdemeSarti = OdemeSarti(p), GrupKodu = p.GrupKodu });
            }
            return oneriler;
        }
    }
}
