/*
 * Stand-in for the ERP's data service: runs the SQL it is sent on the stand-in ERP database.
 */
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace StubServer {
    public class ErpService : HttpService {
        readonly ErpDatabase _db;

        public ErpService(int port, ErpDatabase db) : base(port) { _db = db; }

        protected override object Handle(string path, string method, JToken body, HttpListenerRequest request) {
            switch (path.ToLowerInvariant()) {
                case "api/query": return _db.Query((string)body["Sql"]);
                default: throw new FileNotFoundException(path);
            }
        }
    }
}
