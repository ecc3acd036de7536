/*
 * IApiService over HTTP: customer balance, documents and prices go to the ERP data service
 * (AppSettings.ApiUrl), promotions and product images to the web API (AppSettings.WebApiUrl).
 * A failed call gives null (or false), as the callers expect; a document not taken is logged.
 */
using System;
using System.Collections.Generic;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using HizliSatis.Data.Entities;
using HizliSatis.Service.Dto;
using HizliSatis.Service.Interfaces;
using HizliSatis.Service.Response;

namespace HizliSatis.Service {
    public class ApiService : IApiService {
        static string Erp(string path) => ApiClient.Url(SettingsManager.AppSettings.ApiUrl, path);
        static string Web(string path) => ApiClient.Url(SettingsManager.AppSettings.WebApiUrl, path);

        static T Dene<T>(Func<T> call) where T : class {
            try { return call(); }
            catch (Exception) { return null; }
        }

        public List<PromosyonTanim> GetPromotionDefinitions(DateTime since) {
            return Dene(() => ApiClient.Call<List<PromosyonTanim>>(Web("api/promotions?since=" + Uri.EscapeDataString(since.ToString("s"))), null, method: "GET"));
        }

        public CariBakiyeDto GetCustomerBalance(string cariKodu) {
            if (string.IsNullOrEmpty(cariKodu)) return null;
            return Dene(() => ApiClient.Call<CariBakiyeDto>(Erp("api/cari/bakiye"), new { CariKodu = cariKodu }));
        }

        /// <summary>A document that is not taken (no answer or refused) is written to the log.</summary>
        public ApiResponse<int> SaveInvoice(MikroEvrakDto evrak) {
            var sonuc = Dene(() => ApiClient.Call<ApiResponse<int>>(Erp("api/evrak"), evrak));
            if (sonuc?.success != true)
                IocBuilder.Instance.Resolve<ILoggerService<ApiService>>().Error($"{evrak?.Evrak?["BelgeNo"]} numaralı evrak aktarılamadı: {sonuc?.message ?? "ERP bağlantısı yok."}");
            return sonuc;
        }

        public Tuple<bool, string> FiyatGuncelle(string stokKodu, int birimNo, decimal fiyat, int depoNo) {
            try {
                var sonuc = ApiClient.Call<ApiResponse<object>>(Erp("api/fiyat"), new {
                    StokKodu = stokKodu, BirimNo = birimNo, ListeNo = SettingsManager.AppSettings.FiyatListeNo, DepoNo = depoNo, Fiyat = fiyat
                });
                return Tuple.Create(sonuc.success, sonuc.message);
            }
            catch (Exception ex) {
                return Tuple.Create(false, ex.Message);
            }
        }

        public string GetProductImage(string barcode) {
            return Dene(() => ApiClient.Call<string>(Web("api/product/image?barcode=" + Uri.EscapeDataString(barcode ?? "")), null, method: "GET"));
        }
    }
}
