/*
 * The envelope the ERP data service, the web API and the licence server answer with:
 * { success, message, data }; lists come as data.list.
 */
using System.Collections.Generic;

namespace HizliSatis.Service.Response {
    public class ApiResponse<T> {
        public bool success { get; set; }
        public string message { get; set; }
        public T data { get; set; }
    }

    public class ListResponse<T> {
        public List<T> list { get; set; }
    }
}
