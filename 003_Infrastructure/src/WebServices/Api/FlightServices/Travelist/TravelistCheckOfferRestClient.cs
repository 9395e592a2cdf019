/*
 * Checks a Travelist offer before reserving. It sends a GET to /flight/check with the offer's
 * buy_id in the query string, authorised by the provider's APIKey and requesting English. The
 * exchange is logged as a Lock action for the reservation. IsSuccess is then recomputed from the
 * status code, the message and the returned reservation_id.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist
{
    public class TravelistCheckOfferRestClient : ITravelistCheckOfferRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public TravelistCheckOfferRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        public async Task<ApiResponse<TravelistCheckOfferResponseDTOModel>> SendRequest(
            string reservationID,
            ClientProvidersDTOModel clientProvider,
            TravelistCheckOfferRequestDTOModel request)
        {
            // The Accept-Language "en" value and the bearer APIKey are the same pair the other
            // Travelist clients send.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            // buy_id is interpolated straight into the URL. For example, buy_id 42 gives
            // /flight/check?buy_id=42. The whole request object is still set as Data alongside the
            // query-string type.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.RESTGet,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/flight/check?buy_id={request.buy_id}",
                HttpRequestDataType = HttpRequestDataType.QueryParameter,
                Timeout = 0,
                Headers = headers,
            };

            var response = await _httpRestClient.Send<TravelistCheckOfferResponseDTOModel>(apiRequest);

            // Tagged LogActionType.Lock with the reservation, client and provider ids. The log
            // sees the response before the success rule below runs.
            _flightRequestLog.Write(apiRequest, response, LogActionType.Lock, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

            // Success needs HTTP 200, a body with data, the message "ok" in any casing, and a
            // non-blank reservation_id. A null message reads as a
            // failure.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK
                && response.Response is not null
                && response.Response.data is not null
                && response.Response.message?.ToLower() == "ok"
                && !string.IsNullOrWhiteSpace(response.Response.data.reservation_id);
            return response;
        }
    }
}
