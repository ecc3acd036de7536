/*
 * The program's web API: application info, surveys and customer parameters.
 */
using HizliSatis.Core.Api.Dto;
using HizliSatis.Core.Api.Request;

namespace HizliSatis.Service.Interfaces {
    public interface IHizliSatisApiService {
        /// <summary>The current version of the program; null when the web API can't answer.</summary>
        ApplicationDto GetApplicationInfo();
        /// <summary>The survey for the program version, or null.</summary>
        SurveyDto GetSurvey(string version);
        /// <summary>This machine's answer to the version's survey, or null.</summary>
        CustomerSurveyAnswerDto GetCustomerSurveyAnswer(CustomerSurveyAnswerRequest request);
        /// <summary>Stores this machine's answer to the version's survey; false when not stored.</summary>
        bool SaveCustomerSurveyAnswer(CustomerSurveyAnswerRequest request);
        /// <summary>Reports the till's settings; false when not stored.</summary>
        bool SaveCustomerParameter(CustomerParameterRequest request);
    }
}
