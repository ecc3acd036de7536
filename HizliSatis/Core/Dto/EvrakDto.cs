/*
 * The receipt on the till: its lines, payments and line promotions. It is stored as JSON for the
 * unfinished receipt (evrak.json) and parked receipts (Park/PARK*.json).
 */
using System;
using System.Collections.Generic;
using HizliSatis.Core.Helper;
using HizliSatis.Data.Entities;

namespace HizliSatis.Core.Dto {
    /// <summary>
    /// Lines and Payments start as empty lists, so a new receipt can take items without null
    /// checks.
    /// </summary>
    public class EvrakDto {
        public EvrakTipleri EvrakTipi { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        public int KullaniciId { get; set; }
        public int SaticiId { get; set; }
        public CariDto Musteri { get; set; }
        public EArsivMusteriDto EArsivMusteri { get; set; }
        public CariBakiyeDto CariBakiye { get; set; }
        /// <summary>
        /// The receipt's currency is held as int, while lines and payments hold theirs as byte.
        /// </summary>
        public int DovizCinsi { get; set; }
        public string ETTN { get; set; }
        public string EArsivSeri { get; set; }
        public int EArsivSira { get; set; }
        public string Aciklama { get; set; }
        public List<LineItemDto> Lines { get; set; } = new List<LineItemDto>();
        public List<PaymentDto> Payments { get; set; } = new List<PaymentDto>();
    }

    public class LineItemDto {
        public int No { get; set; }
        public int StokId { get; set; }
        public string StokKodu { get; set; }
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        public string Birim { get; set; }
        public int BirimNo { get; set; }
        /// <summary>
        /// Defaults to 1, the neutral factor, for lines built without unit data.
        /// </summary>
        public decimal BirimKatsayi { get; set; } = 1;
        public decimal Miktar { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Tutar { get; set; }
        public decimal KdvOrani { get; set; }
        /// <summary>The register's VAT department of the line.</summary>
        public int KdvDep { get; set; }
        public decimal IndirimTutari1 { get; set; }
        public decimal IndirimTutari2 { get; set; }
        public decimal IndirimTutari3 { get; set; }
        public decimal IndirimToplam { get; set; }
        public decimal KdvDahilNetToplam { get; set; }
        public byte DovizCinsi { get; set; }
        public string DovizAdi { get; set; }
        public decimal DovizFiyati { get; set; }
        /// <summary>
        /// Defaults to 1, so a line in the local currency needs no rate set.
        /// </summary>
        public decimal DovizKur { get; set; } = 1;
        public int DepoNo { get; set; }
        public int FiyatListeNo { get; set; }
        public int ReferansId { get; set; }
        public string IskontoKodu { get; set; }
        /// <summary>
        /// Holds the matrix row on the line itself, so a receipt restored from JSON keeps its
        /// rates.
        /// </summary>
        public IskontoTanimDto MatrisIskonto { get; set; }
        public bool IskontoYapilamaz { get; set; }
        public bool KasadaFiyatBelirlenir { get; set; }
        public bool PaketUrun { get; set; }
        /// <summary>Serial numbers joined with ';'.</summary>
        public string SeriNolar { get; set; }
        public string PartiKodu { get; set; }
        public int LotNo { get; set; }
        public string GekapKodu { get; set; }
        public string GekapKonusu { get; set; }
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Holds the HareketPromosyon entity type directly, so the line's promotions are saved
        /// along with it in the receipt JSON.
        /// </summary>
        public List<HareketPromosyon> Promosyonlar { get; set; } = new List<HareketPromosyon>();
    }


    /// <summary>A payment taken on the receipt.</summary>
    public class PaymentDto {
        public PaymentTypes OdemeTipi { get; set; }
        public string Adi { get; set; }
        public string HesapKodu { get; set; }
        public decimal Tutar { get; set; }
        public byte DovizCinsi { get; set; }
        /// <summary>
        /// Defaults to 1, like the line rate, for payments in the local currency.
        /// </summary>
        public decimal DovizKur { get; set; } = 1;
        public decimal DovizTutari { get; set; }
        /// <summary>The register's payment (bank/POS) index.</summary>
        public int YazarkasaPosBankaId { get; set; }
        /// <summary>Whether the register accepted the payment.</summary>
        public bool Basarili { get; set; }
    }

    /// <summary>A discount matrix row: up to three successive discount rates in percent.</summary>
    public class IskontoTanimDto {
        public string Kodu { get; set; }
        /// <summary>
        /// Rates apply one after another: 10 then 5 on 100 gives 90 and then 85.50, a total of
        /// 14.50 off rather than 15.
        /// </summary>
        public decimal Oran1 { get; set; }
        public decimal Oran2 { get; set; }
        public decimal Oran3 { get; set; }
    }

    /// <summary>What the customer screen shows.</summary>
    public class CustomerScreenDto {
        /// <summary>
        /// Starts empty, so a customer screen with no lines can be shown without null checks.
        /// </summary>
        public List<LineItemDto> Lines { get; set; } = new List<LineItemDto>();
        public decimal FisToplami { get; set; }
        public decimal ToplamIndirim { get; set; }
        public decimal OdenecekTutar { get; set; }
    }

    /// <summary>A weighing/price barcode split into product barcode and value.</summary>
    public class BarkodParseDto {
        /// <summary>
        /// The product barcode part of the scanned code, used to find the product.
        /// </summary>
        public string Barkod { get; set; }
        public decimal Miktar { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Tutar { get; set; }
    }

    /// <summary>The slip printed for a parked receipt (PrintLayout/*.prk).</summary>
    public class AskiBilgiFisiDto {
        /// <summary>
        /// The header fields are strings, already formatted for the print layout. The detail rows
        /// keep their amounts as decimals.
        /// </summary>
        public string Barkodu { get; set; }
        public string Musteri { get; set; }
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string EvrakToplami { get; set; }
        public List<AskiDetayDto> Detaylar { get; set; } = new List<AskiDetayDto>();
    }

    public class AskiDetayDto {
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// Detail amounts are decimals, so the layout formats them itself.
        /// </summary>
        public decimal Miktar { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Indirim { get; set; }
        public decimal Tutar { get; set; }
    }
}
