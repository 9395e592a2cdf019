/*
 * Submits a balance payment for a provider booking to /flight/booking/makebalancepayment, with
 * headers from the proposal reference, then logs it and derives IsSuccess. The payment step is
 * logged under LogActionType.Checkout, the same action type the checkout client uses, so the
 * action type alone does not tell the two apart in the log.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Application.Contracts.Application.Logger.Api;
using Domain.Enums;
using System.Net;
using Infrastructure.Extentions;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Application.DTOs.Api.Partners;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaPaymentRestClient : IScoped, ITurnaPaymentRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public TurnaPaymentRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<TurnaPaymentResponseDTOModel>> SendRequest
        (string reservationID, string flightProposalReferenceEx, TurnaPaymentRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var headers = flightProposalReferenceEx.ToTurnaRequestHeaders();

        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/booking/makebalancepayment",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        var response = await _httpRestClient.Send<TurnaPaymentResponseDTOModel>(apiRequest);

        _flightRequestLog.Write(apiRequest, response, LogActionType.Checkout, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Success needs HTTP 200 plus a body with a BasketId above zero. No payment-specific field
        // is checked, so a 200 reply carrying a positive BasketId is enough for IsSuccess to be
        // true.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                                          response.Response is not null &&
                                          response.Response.BasketId > 0;

        return response;
    }
}
