/*
 * Logs in to a Charter118 supplier at its api/authentication/Login path and returns the reply with
 * IsSuccess set. The body is posted as JSON with a 30000 timeout and no Authorization header. Send
 * is called without a callback, so error bodies are not parsed a second time. Whatever Send
 * returns is logged through the authentication logger with the provider.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter118.Authentication.Request;
using Application.DTOs.Api.Flights.Charter118.Authentication.Response;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter118
{
    public class Charter118AuthenticationRestClient : IScoped, ICharter118AuthenticationRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderAuthenticationLogger _flightAuthenticationLog;

        public Charter118AuthenticationRestClient(IHttpRestClient httpRestClient,
                                              IProviderAuthenticationLogger flightAuthenticationLog)
        {
            _httpRestClient = httpRestClient;
            _flightAuthenticationLog = flightAuthenticationLog;
        }

        public async Task<ApiResponse<Charter118LoginResponseDTOModel>> SendRequest(ProvidersModel provider, Charter118LoginRequestDTOModel request)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{provider.URL}/api/authentication/Login",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 30000
            };

            ApiResponse<Charter118LoginResponseDTOModel> response = await _httpRestClient.Send<Charter118LoginResponseDTOModel>(apiRequest);

            _flightAuthenticationLog.Write(apiRequest, response, provider);

            // The body's Result field is the success flag here. HTTP 200 with Result false still
            // gives IsSuccess false, and so does a missing body.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response is not null && response.Response.Result;

            return response;
        }
    }
}
