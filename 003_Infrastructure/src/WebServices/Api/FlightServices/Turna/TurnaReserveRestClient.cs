/*
 * Reserves a booking with a provider at /flight/booking/reserve, using headers from the proposal
 * reference, and logs the exchange as a Reserve action. It sets IsSuccess with the strictest rule
 * of these provider clients: a reply that cancels the reservation or changes the price is treated
 * as a failure even when the HTTP call itself succeeded.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Domain.Enums;
using System.Net;
using Infrastructure.Extentions;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using Application.Contracts.Application.Logger.Api;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaReserveRestClient : IScoped, ITurnaReserveRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public TurnaReserveRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<TurnaReserveResponseDTOModel>> SendRequest
        (string reservationID, string flightProposalReferenceEx, TurnaReserveRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var headers = flightProposalReferenceEx.ToTurnaRequestHeaders();

        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/booking/reserve",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        var response = await _httpRestClient.Send<TurnaReserveResponseDTOModel>(apiRequest);

        _flightRequestLog.Write(apiRequest, response, LogActionType.Reserve, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // All five conditions must hold. For example, HTTP 200 with BasketId 42 but IsPriceChanged
        // true gives false, so a caller has to read Response itself to tell a price change from a
        // transport error.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                             response.Response is not null &&
                             response.Response.BasketId > 0 &&
                             response.Response.IsReservationCanceled == false &&
                             response.Response.IsPriceChanged == false;

        return response;
    }
}
