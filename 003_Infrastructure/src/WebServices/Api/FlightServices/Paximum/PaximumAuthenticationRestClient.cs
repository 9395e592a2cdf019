/*
 * Logs in to the Paximum authentication service. It posts the given login request as JSON to the
 * provider's /authenticationservice/login path through the shared HTTP client. It then passes the
 * request, the response and the provider to the authentication logger. Finally it overwrites
 * IsSuccess from the body's Header and returns the same response object. Headers is left null, so
 * no Authorization header is added here, unlike the booking calls that carry the provider's
 * APIKey.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Paximum.Authentication;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Paximum
{
    public class PaximumAuthenticationRestClient : IPaximumAuthenticationRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderAuthenticationLogger _flightAuthenticationLog;
        public PaximumAuthenticationRestClient(IHttpRestClient httpRestClient, IProviderAuthenticationLogger flightAuthenticationLog)
        {
            _httpRestClient = httpRestClient;
            _flightAuthenticationLog = flightAuthenticationLog;
        }
        public async Task<ApiResponse<PaximumLoginResponseDTOModel>> SendRequest(ProvidersModel provider, PaximumLoginRequestDTOModel request)
        {
            // The URL is plain concatenation onto provider.URL: a base of X gives
            // X/authenticationservice/login. The fixed Timeout value here is not taken from the
            // caller.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{provider.URL}/authenticationservice/login",
                HttpRequestDataType = HttpRequestDataType.Json,
                Headers = null,
                Timeout = 30000
            };

            var response = await _httpRestClient.Send<PaximumLoginResponseDTOModel>(apiRequest);

            // Logging runs before IsSuccess is reassigned below, so the logger receives the
            // response as Send returned it.
            _flightAuthenticationLog.Write(apiRequest, response, provider);

            // Success needs HTTP 200 and Header.Success; a body without a Header fails.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                                 response.Response != null &&
                                 response.Response.Header?.Success == true;
            return response;
        }
    }
}
