/*
 * Sends a revalidation request to /flight/revalidate on the client's provider URL as JSON, using
 * the provider's APIKey as a bearer token. The exchange is logged with LogActionType.Reservation
 * under the given reservation, client and provider. After logging, IsSuccess is recomputed from
 * the body. The parameter order differs from the issue and reserve clients: clientProvider comes
 * before request.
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
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using System;

namespace Infrastructure.WebServices.Api.FlightServices.Leopard;

public class LeopardRevalidationRestClient : ILeopardRevalidationRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public LeopardRevalidationRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// reservationID only feeds the log entry; clientProvider.Provider must be non-null because its
    /// URL and APIKey are read directly.
    /// </summary>
    public async Task<ApiResponse<LeopardRevalidateResponseDTOModel>> SendRequest(string reservationID, ClientProvidersDTOModel clientProvider, LeopardRevalidateRequestDTOModel request)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/revalidate",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        var result = await _httpRestClient.Send<LeopardRevalidateResponseDTOModel>(apiRequest);
        _flightRequestLog.Write(apiRequest, result, LogActionType.Reservation, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Success needs HTTP 200, body StatusCode 200 and a Result. Unlike the reserve client,
        // neither ResponseException nor any price-change flag is checked here. A result that
        // reports a changed price therefore still counts as success, and callers must inspect it
        // themselves.
        result.IsSuccess = result.StatusCode == HttpStatusCode.OK && result.Response != null && result.Response.StatusCode == 200 && result.Response.Result != null;

        return result;
    }
}
