/*
 * What the fiscal cash register (yazarkasa) services take and give: the result of every register call, the
 * receipt with its lines and payments, a department, and a payment type defined on the register.
 */
using System;
using System.Collections.Generic;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;

namespace HizliSatis.Core.Dto.Yazarkasa {
    public class MethodResult<T> {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public T ResultValue { get; set; }
    }

    /// <summary>A receipt as sent to the register.</summary>
    public class EvrakDto {
        public DateTime Tarih { get; set; }
        public EvrakTipleri EvrakTipi { get; set; }
        public string Vkn { get; set; }
        public string BelgeNo { get; set; }
        public decimal IndirimTutari { get; set; }
        public List<EvrakItemDto> Lines { get; set; } = new List<EvrakItemDto>();
        public List<OdemeItemDto> Odemeler { get; set; } = new List<OdemeItemDto>();
    }

    public class EvrakItemDto {
        public int StokId { get; set; }
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        public string BirimAdi { get; set; }
        public decimal Miktar { get; set; }
        public decimal BirimFiyat { get; set; }
        public decimal Tutar { get; set; }
        public decimal SatirTutar { get; set; }
        public decimal IndirimTutari { get; set; }
        public decimal KdvOrani { get; set; }
        /// <summary>The register department the line is sold under.</summary>
        public byte KdvSira { get; set; }
    }

    public class OdemeItemDto {
        public PaymentTypes OdemeTipi { get; set; }
        /// <summary>The register's payment type (bank/POS) index.</summary>
        public int OdemeTipiIndex { get; set; }
        public decimal OdemeTutari { get; set; }
    }

    public class DepartmanDto {
        public int DepartmanNo { get; set; }
        public string DepartmanAdi { get; set; }
        public int KdvOran { get; set; }
        /// <summary>Index of the VAT rate in the register's list (GetKdvOranlari).</summary>
        public byte KdvNo { get; set; }
        public int Fiyat { get; set; }
        public int Limit { get; set; }
    }

    /// <summary>A payment type defined on the register (GetOdemeTipleri).</summary>
    public class YazarkasaOdemeTipiDto {
        public int Index { get; set; }
        public string Adi { get; set; }
    }
}
