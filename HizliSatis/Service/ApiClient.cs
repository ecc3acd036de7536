/*
 * The only way to the ERP's data service: JSON over HTTP to AppSettings.ApiUrl. Also reaches the
 * licence server (AppSettings.LisansUrl) and any URL the HelpDesk's HTTP tester gives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using HizliSatis.Core.Helper;
using HizliSatis.Service.Response;
using Newtonsoft.Json;

namespace HizliSatis.Service {
    public class ApiClient {
        /// <summary>Null columns leave the property at its default.</summary>
        static readonly JsonSerializerSettings Okuma = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        internal static string Url(string baseUrl, string path) => baseUrl.TrimEnd('/') + "/" + path;
        string Url(string path) => Url(SettingsManager.AppSettings.ApiUrl, path);

        /// <summary>Signs the user in with the password. Item2 holds the server's message (or the
        /// connection error); with tekOturum the server refuses a user who is already signed in.</summary>
        public Tuple<bool, string> Login(string kullaniciAdi, string sifre, bool tekOturum) {
            try {
                var sonuc = Call<ApiResponse<object>>(Url("api/login"), new { KullaniciAdi = kullaniciAdi, Sifre = sifre, TekOturum = tekOturum });
                return Tuple.Create(sonuc.success, sonuc.message);
            }
            catch (Exception ex) {
                return Tuple.Create(false, ex.Message);
            }
        }

        /// <summary>Ends the user's session; false when the server can't be reached.</summary>
        public bool Logout(string kullaniciAdi) {
            try {
                return Call<ApiResponse<object>>(Url("api/logout"), new { KullaniciAdi = kullaniciAdi }).success;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>Runs the SQL on the ERP database as it is written and maps the rows to T.
        /// A timeout of 0 or less waits without limit.</summary>
        public List<T> Query<T>(string sql, int timeout = 30000) {
            return Call<List<T>>(Url("api/query"), new { Sql = sql }, timeout);
        }

        /// <summary>Stores a card record (a KartRootObject: card type and the card) in its ERP table,
        /// inserting or replacing the row, and returns the server's answer as T.</summary>
        public T KartKaydi<T>(object kart) {
            return Call<T>(Url("api/kart"), kart);
        }

        /// <summary>The databases the data service at AppSettings.ApiUrl offers.</summary>
        public List<string> GetDbList() {
            return Call<List<string>>(Url("api/databases"), null, method: "GET");
        }

        /// <summary>Registers this machine with the licence server.</summary>
        public Tuple<bool, string> Register() {
            try {
                var sonuc = Call<ApiResponse<object>>(Url(SettingsManager.AppSettings.LisansUrl, "api/register"), new {
                    MakineId = SecurityHelper.GetMachineCode(),
                    SettingsManager.AppSettings.FirmaKodu,
                    SettingsManager.AppSettings.Versiyon
                });
                return Tuple.Create(sonuc.success, sonuc.message);
            }
            catch (Exception ex) {
                return Tuple.Create(false, ex.Message);
            }
        }

        /// <summary>The licence server's list of machines licensed for this company (items T).</summary>
        public ApiResponse<ListResponse<T>> GetLicensedMachineList<T>() {
            return Call<ApiResponse<ListResponse<T>>>(Url(SettingsManager.AppSettings.LisansUrl, "api/machines?firmaKodu="
                + Uri.EscapeDataString(SettingsManager.AppSettings.FirmaKodu ?? "")), null, method: "GET");
        }

        /// <summary>Sends a request to any URL (GET, POST, PUT, DELETE; the body as JSON). Item1 is
        /// true for a 2xx answer; Item2 is the answer's body, or the error.</summary>
        public Tuple<bool, string> SendRequest(string url, string method, string body) {
            try {
                return Send(url, string.IsNullOrWhiteSpace(method) ? "GET" : method.Trim().ToUpperInvariant(), body);
            }
            catch (Exception ex) {
                return Tuple.Create(false, ex.Message);
            }
        }

        /// <summary>Sends body as JSON and reads the answer as T, also from an error status when
        /// the body is the server's JSON answer.</summary>
        internal static T Call<T>(string url, object body, int timeout = 30000, string method = "POST") {
            var answer = Send(url, method, body == null ? null : JsonConvert.SerializeObject(body), timeout);
            try {
                return JsonConvert.DeserializeObject<T>(answer.Item2, Okuma);
            }
            catch (JsonException) when (!answer.Item1) {
                throw new Exception(answer.Item2);
            }
        }

        /// <summary>One HTTP exchange: (2xx, body). Throws when nothing answers.</summary>
        static Tuple<bool, string> Send(string url, string method, string body, int timeout = 30000) {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = timeout > 0 ? timeout : Timeout.Infinite;
            request.ReadWriteTimeout = request.Timeout;
            if (!string.IsNullOrEmpty(body) && method != "GET") {
                request.ContentType = "application/json";
                var data = Encoding.UTF8.GetBytes(body);
                using (var stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null) {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return Tuple.Create((int)response.StatusCode / 100 == 2, reader.ReadToEnd());
        }
    }
}
