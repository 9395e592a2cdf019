/*
 * Sends the checkout step of a provider booking to /flight/booking/checkout, with headers built
 * from the proposal reference. It logs the call as a Checkout action for the reservation, client
 * and provider. Success is reported only for HTTP 200 with a body whose BasketId is positive.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Application.Contracts.Application.Logger.Api;
using Domain.Enums;
using System.Net;
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;
using Infrastructure.Extentions;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaCheckoutRestClient : IScoped, ITurnaCheckoutRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public TurnaCheckoutRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<TurnaCheckOutResponseDTOModel>> SendRequest
        (string reservationID, string flightProposalReferenceEx, TurnaCheckOutRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var headers = flightProposalReferenceEx.ToTurnaRequestHeaders();

        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/booking/checkout",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        // If Send throws, neither the logging nor the success check runs, and the exception
        // reaches the caller.
        var response = await _httpRestClient.Send<TurnaCheckOutResponseDTOModel>(apiRequest);

        _flightRequestLog.Write(apiRequest, response, LogActionType.Checkout, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Checkout uses the same rule as allocation: a null body, or a BasketId of 0 or less, sets
        // IsSuccess false whatever the status code.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                             response.Response is not null &&
                             response.Response.BasketId > 0;

        return response;
    }
}
