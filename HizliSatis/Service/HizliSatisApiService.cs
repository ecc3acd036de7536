/*
 * IHizliSatisApiService over HTTP to the program's web API (AppSettings.WebApiUrl). A failed call
 * gives null (or false), as the callers expect.
 */
using System;
using HizliSatis.Core.Api.Dto;
using HizliSatis.Core.Api.Request;
using HizliSatis.Core.Helper;
using HizliSatis.Service.Interfaces;
using HizliSatis.Service.Response;

namespace HizliSatis.Service {
    public class HizliSatisApiService : IHizliSatisApiService {
        /// <summary>
        /// Every call of this class goes through here. No body means GET and any body means POST.
        /// Any exception thrown by ApiClient becomes null, so callers treat a failed call and an
        /// empty answer alike.
        /// </summary>
        static T Call<T>(string path, object body = null) where T : class {
            try {
                return ApiClient.Call<T>(ApiClient.Url(SettingsManager.AppSettings.WebApiUrl, path), body, method: body == null ? "GET" : "POST");
            }
            catch (Exception) {
                return null;
            }
        }

        public ApplicationDto GetApplicationInfo() => Call<ApplicationDto>("api/application");

        /// <summary>
        /// A null version is sent as an empty value, and EscapeDataString stops spaces or '&amp;'
        /// in the version from breaking the query string.
        /// </summary>
        public SurveyDto GetSurvey(string version) => Call<SurveyDto>("api/survey?version=" + Uri.EscapeDataString(version ?? ""));

        public CustomerSurveyAnswerDto GetCustomerSurveyAnswer(CustomerSurveyAnswerRequest request) =>
            Call<CustomerSurveyAnswerDto>("api/survey/answer", request);

        /// <summary>
        /// True only when an answer came back with its success flag set; a null from Call gives
        /// false.
        /// </summary>
        public bool SaveCustomerSurveyAnswer(CustomerSurveyAnswerRequest request) =>
            Call<ApiResponse<object>>("api/survey/answer/save", request)?.success == true;

        public bool SaveCustomerParameter(CustomerParameterRequest request) =>
            Call<ApiResponse<object>>("api/customer/parameter", request)?.success == true;
    }
}
