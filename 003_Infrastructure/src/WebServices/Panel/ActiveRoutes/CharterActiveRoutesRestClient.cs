/*
 * Fetches a provider's active routes from the provider URL plus /GetActiveRoutes, using a bearer
 * key from the provider info and no request body. Errors are reported through a callback passed to
 * Send. Success is decided from both the HTTP status and the Success flag inside the provider's
 * own response envelope.
 */
using Application.Contracts.Application.Logger.Panel;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Panel.ActiveRoutes;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.ActiveRoutes.Response;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Panel.ActiveRoutes;

public class CharterActiveRoutesRestClient : IScoped, ICharterActiveRoutesRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderActiveRouteErrorLogger _providerActiveRouteErrorLogger;

    public CharterActiveRoutesRestClient(IHttpRestClient httpRestClient, IProviderActiveRouteErrorLogger providerActiveRouteErrorLogger)
    {
        _httpRestClient = httpRestClient;
        _providerActiveRouteErrorLogger = providerActiveRouteErrorLogger;
    }

    public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightActiveRoutesResponseResultDTOModel>>> SendRequest
        (ProviderInfoForActiveRoutesDTOModel providerInfo)
    {
        // Unlike the other active-routes client, this request is marked REST with the XML data
        // type and carries no payload, only the Authorization header.
        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.REST,
            Data = null,
            Url = providerInfo.Url + "/GetActiveRoutes",
            HttpRequestDataType = HttpRequestDataType.XML,
            Timeout = 30000,
            Headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Authorization", $"Bearer {providerInfo.ApiKey}")
            }
        };

        var response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterFlightActiveRoutesResponseResultDTOModel>>(apiRequest, errorResponse =>
        {
            _providerActiveRouteErrorLogger.Write(apiRequest, errorResponse, providerInfo.ProviderId);
        });

        // Because && short-circuits, Response.Success is read only after a 200 status. A 200 reply
        // whose body has Success set to false still counts as failed.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response.Success;

        return response;
    }
}
