/*
 * Sends a login request to a provider's /user/login endpoint through the shared HTTP client,
 * records the exchange with the authentication logger, then sets IsSuccess from the reply. Success
 * is decided here rather than by the HTTP layer, so callers should read IsSuccess, not the status
 * code alone.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Travelist.Authentication.Login;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist;

public class TravelistAuthenticationRestClient : IScoped, ITravelistAuthenticationRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderAuthenticationLogger _flightAuthenticationLog;

    public TravelistAuthenticationRestClient(IHttpRestClient httpRestClient, IProviderAuthenticationLogger flightAuthenticationLog)
    {
        _httpRestClient = httpRestClient;
        _flightAuthenticationLog = flightAuthenticationLog;
    }

    public async Task<ApiResponse<TravelistLoginResponseDTOModel>> SendRequest(ProvidersModel provider, TravelistLoginRequestDTOModel request)
    {
        // The base URL and the path are joined by plain string concatenation, with no separator
        // handling.
        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = provider.URL + "/user/login",
            HttpRequestDataType = HttpRequestDataType.Json,
            Headers = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Accept-Language", "en") },
            Timeout = 30000
        };

        var response = await _httpRestClient.Send<TravelistLoginResponseDTOModel>(apiRequest);

        // Logging runs before IsSuccess is recomputed, so the logger sees the response exactly as
        // Send returned it.
        _flightAuthenticationLog.Write(apiRequest, response, provider);

        // A body without data counts as a failed login.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                             response.Response is not null && !string.IsNullOrWhiteSpace(response.Response.data?.token);
        return response;
    }
}
