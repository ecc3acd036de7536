/*
 * The only way to the ERP's data service: JSON over HTTP to AppSettings.ApiUrl.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using HizliSatis.Core.Helper;
using Newtonsoft.Json;

namespace HizliSatis.Service {
    public class ApiClient {
        string Url(string path) => SettingsManager.AppSettings.ApiUrl.TrimEnd('/') + "/" + path;

        /// <summary>Runs the SQL on the ERP database as it is written and maps the rows to T.</summary>
        public List<T> Query<T>(string sql, int timeout = 30000) {
            return JsonConvert.DeserializeObject<List<T>>(Post("api/query", new { Sql = sql }, timeout));
        }

        string Post(string path, object body, int timeout = 30000) {
            var request = (HttpWebRequest)WebRequest.Create(Url(path));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = timeout;
            var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            using (var stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            try {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null) {
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    throw new Exception(reader.ReadToEnd(), ex);
            }
        }
    }
}
