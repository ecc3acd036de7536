/*
 * Stand-in for the licence server: it knows no licences, so it refuses every request (registration,
 * licensed machine list, ...) with HTTP 403 and { success: false, message }.
 */
using System.Net;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public class LisansService : HttpService {
        public LisansService(int port) : base(port) { }

        protected override object Handle(string path, string method, JToken body, HttpListenerRequest request) {
            return new Reply { Status = 403, Body = new { success = false, message = "Lisans sunucusu bu isteği reddetti: kayıtlı lisans yok." } };
        }
    }
}
