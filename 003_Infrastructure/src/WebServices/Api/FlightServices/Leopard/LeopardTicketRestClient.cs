/*
 * Fetches ticket data from the Leopard provider by posting the request as JSON to /flight/ticket
 * with the provider's APIKey as a bearer token. The exchange is logged as a Retrieve action before
 * success is derived from the body. Unlike the other reservation-stage clients, it takes a
 * ProvidersModel and a separate ClientId rather than a ClientProvidersDTOModel. The provider ID
 * for the log is therefore taken from provider.Id.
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

public class LeopardTicketRestClient : ILeopardTicketRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _providerRequestLogger;

    public LeopardTicketRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
    {
        _httpRestClient = httpRestClient;
        _providerRequestLogger = providerRequestLogger;
    }

    /// <summary>
    /// provider must be non-null since URL, APIKey and Id are all read from it; ClientId is used
    /// only for logging.
    /// </summary>
    public async Task<ApiResponse<LeopardTicketResponseDTOModel>> SendRequest(string reservationID, LeopardTicketRequestDTOModel request, int ClientId, ProvidersModel provider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = provider.URL + "/flight/ticket",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + provider.APIKey)]
        };

        var response = await _httpRestClient.Send<LeopardTicketResponseDTOModel>(apiRequest);
        _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, ClientId, provider.Id);

        // Success needs HTTP 200, a body with StatusCode 200, no ResponseException and a non-null
        // Result; any one missing gives false.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null &&
                            (response.Response.StatusCode == 200 && response.Response.ResponseException == null &&
                             response.Response.Result != null);

        return response;
    }
}
