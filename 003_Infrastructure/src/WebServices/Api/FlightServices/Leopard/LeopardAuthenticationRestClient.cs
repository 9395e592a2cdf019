/*
 * Obtains an access token from the Leopard provider. It posts the given request as JSON to the
 * provider's identity endpoint through the shared HTTP client and records the exchange with the
 * authentication logger. It then replaces IsSuccess with its own rule. Unlike the other Leopard
 * clients, it sends no Authorization header. It also uses a fixed timeout of 30000 rather than 0
 * or a caller-supplied value.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
using Application.DTOs.Api.Flights.Leopard.Authentication;
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Partners;
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.Leopard;

public class LeopardAuthenticationRestClient : ILeopardAuthenticationRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderAuthenticationLogger _flightAuthenticationLog;

    public LeopardAuthenticationRestClient(IHttpRestClient httpRestClient, IProviderAuthenticationLogger flightAuthenticationLog)
    {
        _httpRestClient = httpRestClient;
        _flightAuthenticationLog = flightAuthenticationLog;
    }
    
    /// <summary>
    /// Only provider.URL is read from provider here; it is also passed whole to the logger.
    /// </summary>
    public async Task<ApiResponse<LeopardGetTokenResponseDTOModel>> SendRequest(ProvidersModel provider, LeopardGetTokenRequestDTOModel request)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = provider.URL + "/identity/get-token",
            HttpRequestDataType = HttpRequestDataType.Json,
            Headers = null,
            Timeout = 30000
        };

        var response = await _httpRestClient.Send<LeopardGetTokenResponseDTOModel>(apiRequest);
        // Logging runs before IsSuccess is recomputed, so every call is written to the
        // authentication log whatever its outcome.
        _flightAuthenticationLog.Write(apiRequest, response, provider);

        // A call succeeds only with HTTP 200, a parsed body and Succeeded true; a 200 whose body
        // has Succeeded false is a failure.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.Succeeded;
        return response;
    }
}
