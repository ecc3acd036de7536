/*
 * The till's calls to the ERP data service (customer balance, sales documents, prices) and to the
 * web API (promotion definitions, product images).
 */
using System;
using System.Collections.Generic;
using HizliSatis.Core.Dto;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Dto;
using HizliSatis.Service.Response;

namespace HizliSatis.Service.Interfaces {
    public interface IApiService {
        /// <summary>Promotion definitions changed since the date; null when the web API can't answer.</summary>
        List<PromosyonTanim> GetPromotionDefinitions(DateTime since);
        /// <summary>The customer's balance in the ERP; null without a code or an answer.</summary>
        CariBakiyeDto GetCustomerBalance(string cariKodu);
        /// <summary>Stores the document in the ERP (data: the ERP's document number); null when unreachable.</summary>
        ApiResponse<int> SaveInvoice(MikroEvrakDto evrak);
        /// <summary>Sets the price of the product's unit in AppSettings.FiyatListeNo for the depot.</summary>
        Tuple<bool, string> FiyatGuncelle(string stokKodu, int birimNo, decimal fiyat, int depoNo);
        /// <summary>The product image (base64) for a barcode, or null.</summary>
        string GetProductImage(string barcode);
    }
}
