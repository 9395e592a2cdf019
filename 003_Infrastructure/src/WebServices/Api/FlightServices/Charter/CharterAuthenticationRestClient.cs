/*
 * Sends a login request to a Charter supplier's FlightAuthentication endpoint and returns the
 * wrapped reply with IsSuccess set. The request is posted as JSON with a fixed timeout of 30000.
 * Unlike the other Charter calls, it carries no Authorization header. If Send reports an error
 * through its callback and the reply has a non-blank body, that body is parsed again into the
 * response model, so a supplier failure message can still be read. Every call is written to the
 * authentication logger before success is judged.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.Authentication.Login;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter
{
    /// <summary>
    /// Holds no state besides its two injected services, so calls do not affect each other.
    /// </summary>
    public class CharterAuthenticationRestClient : IScoped, ICharterAuthenticationRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderAuthenticationLogger _flightAuthenticationLog;

        public CharterAuthenticationRestClient(IHttpRestClient httpRestClient,
                                               IProviderAuthenticationLogger flightAuthenticationLog)
        {
            _httpRestClient = httpRestClient;
            _flightAuthenticationLog = flightAuthenticationLog;
        }

        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterLoginResponseResultDTOModel>>> SendRequest(ProvidersModel provider, CharterLoginRequestDTOModel request)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{provider.URL}/FlightAuthentication",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 30000
            };

            // Only the callback below sets this flag, and it is the only signal this method uses
            // to decide whether to parse the body again.
            var hasError = false;
            ApiResponse<CharterBaseResonseDTOModel<CharterLoginResponseResultDTOModel>> response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterLoginResponseResultDTOModel>>(apiRequest, error =>
            {
                hasError = true;
                return;
            });
            if (hasError && !string.IsNullOrWhiteSpace(response.Content))
            {
                // A body that is not valid JSON is ignored, and Response keeps whatever Send
                // returned.
                try { response.Response = JsonConvert.DeserializeObject<CharterBaseResonseDTOModel<CharterLoginResponseResultDTOModel>>(response.Content); }
                catch (JsonException) { }
            }

            // This runs before IsSuccess is computed, so the log sees the flag as Send left it.
            _flightAuthenticationLog.Write(apiRequest, response, provider);

            // Success needs both HTTP 200 and the supplier's own Success flag, because a 200 reply
            // can still carry a failure. A reply with no parsed body counts as a failure.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response != null && response.Response.Success;

            return response;
        }
    }
}
