/*
 * Reports whether the data service answers a trivial query, turning every outcome into a
 * ServiceResult.
 */
using HizliSatis.HelpDesk.Dto;
using HizliSatis.Service;

namespace HizliSatis.HelpDesk.Services {
    public class HealthCheckService {
        static ApiClient _client = new ApiClient();

        public static ServiceResult CheckDataService() {
            try {

                var sorgu = _client.Query<object>("select tarih=getdate()",3000);

                // Any non-empty reply counts as success; its rows are never inspected.
                if (sorgu != null && sorgu.Count > 0) {
                    return ServiceResult.Success("Data servise bağlantı kuruldu");
                }
                else {
                    return ServiceResult.Error("Data servise bağlanılamıyor!");
                }
            }
            catch {
                // Exceptions yield the same error as an empty reply.
                return ServiceResult.Error("Data servise bağlanılamıyor!");
            }
        }
    }
}
