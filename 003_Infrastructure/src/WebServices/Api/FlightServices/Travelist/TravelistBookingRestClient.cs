/*
 * Books a flight with a provider. It attaches a bearer key from the client-provider record, sends
 * the booking to /flight/book, and logs the exchange as a checkout step tied to the reservation,
 * client and provider. It then overrides IsSuccess with the provider's own success rule. The
 * reservation ID is used only for logging.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Application.Contracts.Application.Logger.Api;
using Domain.Enums;
using System.Net;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.Objects.Shared;
using Application.DTOs.Api.Partners;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist;

public class TravelistBookingRestClient : IScoped, ITravelistBookingRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public TravelistBookingRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<TravelistBookingResponseDTOModel>> SendRequest
        (string reservationID, TravelistBookingRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        // Both the key and the URL are read straight from clientProvider.Provider, so a null
        // Provider throws a NullReferenceException here before any request is sent.
        var headers = new List<KeyValuePair<string, string>> {
            new KeyValuePair<string, string>("Accept-Language", "en"),
            new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}") };

        // Timeout 0 is passed through unchanged, unlike the login call's value; its meaning rests
        // with the HTTP client.
        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/book",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        var response = await _httpRestClient.Send<TravelistBookingResponseDTOModel>(apiRequest);

        // The exchange is logged under LogActionType.Checkout before IsSuccess is recomputed, so
        // the log holds the status as Send returned it.
        _flightRequestLog.Write(apiRequest, response, LogActionType.Checkout, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // message is lowercased, so a missing message fails the check; any case of
        // "success" passes, but a data id is still required.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                                          response.Response is not null &&
                                          response.Response.message?.ToLower() == "success" &&
                                          response.Response.data is not null &&
                                          response.Response.data.id is not null;
        return response;
    }
}
