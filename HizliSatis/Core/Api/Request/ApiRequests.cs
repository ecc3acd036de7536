/*
 * Request bodies sent to the program's web API.
 */
using HizliSatis.Core.Api.Dto;

namespace HizliSatis.Core.Api.Request {
    public class CustomerParameterRequest {
        public CustomerParameterDto CustomerParameter { get; set; }
    }

    public class CustomerSurveyAnswerRequest {
        public string MachineId { get; set; }
        public string VersionNo { get; set; }
    }
}
