/*
 * Stores reservation details at Paximum by posting the request as JSON to
 * /bookingservice/setreservationinfo with the provider's APIKey as a bearer token. The exchange is
 * logged as a Reservation action for the given reservation, client and provider. IsSuccess is then
 * recomputed from the response header. The constructor takes the logger before the HTTP client,
 * the reverse of the sibling clients.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
using Application.DTOs.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.DTOs.Api.Partners;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using System.Net.Http.Headers;

namespace Infrastructure.WebServices.Api.FlightServices.Paximum;

public class PaximumSetReservationInfoRestClient : IPaximumSetReservationInfoRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public PaximumSetReservationInfoRestClient(IProviderRequestLogger flightRequestLog, IHttpRestClient httpRestClient)
    {
        _flightRequestLog = flightRequestLog;
        _httpRestClient = httpRestClient;
    }

    /// <summary>
    /// clientProvider.Provider is read for URL and APIKey, so it must be set; reservationID is used
    /// only in the log entry.
    /// </summary>
    public async Task<ApiResponse<PaximumSetReservationInfoResponseDTOModel>> SendRequest(string reservationID, PaximumSetReservationInfoRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/bookingservice/setreservationinfo",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        var result = await _httpRestClient.Send<PaximumSetReservationInfoResponseDTOModel>(apiRequest);
        _flightRequestLog.Write(apiRequest, result, LogActionType.Reservation, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Success needs HTTP 200, a body, a Header and Header.Success true. The checks are ordered
        // so a missing body or header yields false instead of a null dereference.
        result.IsSuccess = result.StatusCode == HttpStatusCode.OK && result.Response != null && result.Response.Header != null && result.Response.Header.Success;
        return result;
    }
}
