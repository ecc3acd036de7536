/*
 * Settings of the program's web API and of the licence server, beside AppSettings.ApiUrl (the ERP
 * data service).
 */
namespace HizliSatis.Core.Helper {
    public partial class AppSettings {
        /// <summary>The web API: application info, surveys, customer parameters, product images, promotions.</summary>
        public string WebApiUrl { get; set; } = "http://127.0.0.1:8091/";
        /// <summary>The licence server: registration and the licensed machine list.</summary>
        public string LisansUrl { get; set; } = "http://127.0.0.1:8092/";
    }
}
