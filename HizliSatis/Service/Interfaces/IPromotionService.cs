/*
 * Promotions on the till's basket, from the promotion tables of db.sdf.
 */
using System.Collections.Generic;
using HizliSatis.Core.Dto;
using HizliSatis.Data.Entities;

namespace HizliSatis.Service.Interfaces {
    public interface IPromotionService {
        List<PromosyonTanim> GetPromosyonTanimlari();

        /// <summary>
        /// Puts on each line the promotions it earns (HareketPromosyon with its PromosyonTanim, the
        /// units it applies to and the discount) and sets the line's IndirimTutari3 to the
        /// discounts that do not wait for a payment type; promosyonFark gets their total. Once
        /// paid (odemeAlindi), payment-bound promotions the payments do not meet are dropped.
        /// </summary>
        void Hesapla(List<LineItemDto> satirlar, string cariKodu, IEnumerable<PaymentDto> odemeler, bool odemeAlindi, ref decimal promosyonFark);

        /// <summary>Promotions the basket nearly earns, or earns only with a payment type not yet used.</summary>
        List<PromosyonOneri> PromosyonOner(List<LineItemDto> satirlar, string cariKodu, IEnumerable<PaymentDto> odemeler, bool odemeAlindi);
    }

    public class PromosyonOneri {
        public string Oneri { get; set; }
        /// <summary>The payment types the promotion needs, e.g. "Nakit / Kredi Kartı"; empty when any.</summary>
        public string OdemeSarti { get; set; }
        public string GrupKodu { get; set; }
    }
}
