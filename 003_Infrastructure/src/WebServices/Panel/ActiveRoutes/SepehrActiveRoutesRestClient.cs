/*
 * Requests a provider's active routes by sending a request model as JSON to
 * /Availability/V17/GetActiveRoutes. Failures are written by the active-route error logger through
 * a callback, keyed by the provider ID. Any HTTP 200 reply with a non-null body counts as success;
 * the body's content is not inspected.
 */
using Application.Contracts.Application.Logger.Panel;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Panel.ActiveRoutes;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Request;
using Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Response;
using Application.DTOs.Panel.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Panel.ActiveRoutes;

public class SepehrActiveRoutesRestClient : IScoped, ISepehrActiveRoutesRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderActiveRouteErrorLogger _providerActiveRouteErrorLogger;

    public SepehrActiveRoutesRestClient(IHttpRestClient httpRestClient, IProviderActiveRouteErrorLogger providerActiveRouteErrorLogger)
    {
        _httpRestClient = httpRestClient;
        _providerActiveRouteErrorLogger = providerActiveRouteErrorLogger;
    }
    public async Task<ApiResponse<SepehrActiveRouteResponseDTOModel>> SendRequest(ProviderInfoForActiveRoutesDTOModel providerInfo,
        SepehrActiveRouteRequestDTOModel request)
    {
        // No Headers are set, so unlike the other active-routes client, no bearer key is sent in a
        // header.
        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = providerInfo.Url + "/Availability/V17/GetActiveRoutes",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 30000
        };

        var response = await _httpRestClient.Send<SepehrActiveRouteResponseDTOModel>(apiRequest, errorResponse =>
        {
            _providerActiveRouteErrorLogger.Write(apiRequest, errorResponse, providerInfo.ProviderId);
        });

        // For example, a 200 reply that parses into an object with no routes still counts as
        // success, while a 200 reply with a null Response does not.
        response.IsSuccess = 
            response.StatusCode == HttpStatusCode.OK && 
            response.Response is not null;

        return response;

    }
}
