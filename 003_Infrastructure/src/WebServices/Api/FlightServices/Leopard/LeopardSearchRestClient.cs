/*
 * Runs a Leopard flight search by posting the request as JSON to /flight/search with the
 * provider's APIKey as a bearer token. The timeout is supplied by the caller. No per-request log
 * is written; instead the search error logger is handed to the HTTP client as a callback.
 * IsSuccess is set to true for a normal result and also for the provider's no-flight reply.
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
using Application.DTOs.Api.Flights.Leopard.FlightSearch;

namespace Infrastructure.WebServices.Api.FlightServices.Leopard;

public class LeopardSearchRestClient : ILeopardSearchRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderSearchErrorLogger _flightErrorLog;

    public LeopardSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
    {
        _httpRestClient = httpRestClient;
        _flightErrorLog = flightErrorLog;
    }

    /// <summary>
    /// timeOut is passed to the request unchanged.
    /// </summary>
    public async Task<ApiResponse<LeopardFlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, LeopardFlightSearchRequestDTOModel request, double timeOut)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/search",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = timeOut,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        // The lambda captures apiRequest and clientProvider so the error logger can record which
        // provider and request failed whenever Send invokes it.
        var response = await _httpRestClient.Send<LeopardFlightSearchResponseDTOModel>(apiRequest, errorResponse => _flightErrorLog.Write(apiRequest, errorResponse, clientProvider));

        // IsSuccess is only ever set to true here; in every other case it keeps the value Send
        // returned, unlike the other clients, which overwrite it.
        if (response.StatusCode == HttpStatusCode.OK && response.Response != null)
        {
            // Because 1019 counts as success, callers must not assume a successful search response
            // contains flights.
            if (response.Response.StatusCode == 200 || response.Response.StatusCode == 1019) //Reject-NoFlight
            {
                response.IsSuccess = true;
            }
        }
        return response;
    }
}
