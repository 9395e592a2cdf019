/*
 * Requests an access token from an AirviaTech provider by posting the token request to its login
 * endpoint. It records the exchange through the authentication logger, keyed by the provider
 * rather than by any reservation. Unlike the other clients in this document, it sets a fixed
 * Timeout of 30000 and sends no Authorization header.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Authentication;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechAuthenticationRestClient : IScoped, IAirviaTechAuthenticationRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderAuthenticationLogger _flightAuthenticationLog;

    public AirviaTechAuthenticationRestClient(
        IHttpRestClient httpRestClient,
        IProviderAuthenticationLogger flightAuthenticationLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightAuthenticationLog = flightAuthenticationLog;
    }

    /// <summary>
    /// The provider is taken directly as a ProvidersModel, not through a client/provider pair,
    /// because the request is tied only to the provider.
    /// </summary>
    public async Task<ApiResponse<AirviaTechGetTokenResponseDTOModel>> SendRequest(
        ProvidersModel provider,
        AirviaTechGetTokenRequestDTOModel request
    )
    {
        ApiRequest flightRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{provider.URL}/login",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 30000,
                Headers = null,
            };

        var apiResponse = await _httpRestClient.Send<AirviaTechGetTokenResponseDTOModel>(
            flightRequest
        );

        // The log records the provider alone; no client or reservation id exists at this stage.
        _flightAuthenticationLog.Write(flightRequest, apiResponse, provider);

        // The body's flag here is the lowercase success. A 200 response with success = false, or
        // with an unparsed body, is reported as failed.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK
            && apiResponse.Response != null
            && apiResponse.Response.success;

        return apiResponse;
    }
}
