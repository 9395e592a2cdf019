/*
 * Sends a Charter118 Reservation request for a reservation, taking the provider URL and API key
 * from clientProvider and passing the key as a Bearer token. Send is called with no callback, so
 * an error reply is not parsed a second time here. The exchange is logged as a Book action with
 * the reservation, client and provider ids. IsSuccess is set afterwards.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Request;
using Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter118
{
    public class Charter118ReservationRestClient : IScoped, ICharter118ReservationRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public Charter118ReservationRestClient(IHttpRestClient httpRestClient,
                                             IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// reservationID only labels the log entry, while request is the body actually posted.
        /// </summary>
        public async Task<ApiResponse<Charter118ReservationResponseDTOModel>> SendRequestToServer(string reservationID, Charter118ReservationRequestDTOModel request,
                                                                                              ClientProvidersDTOModel clientProvider)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/api/Flights/Reservation",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}") }
            };

            ApiResponse<Charter118ReservationResponseDTOModel> response = await _httpRestClient.Send<Charter118ReservationResponseDTOModel>(apiRequest);

            // The logger receives the response before IsSuccess is assigned.
            _flightRequestLog.Write(apiRequest, response, LogActionType.Book, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

            // A parsed body on HTTP 200 is enough to count as success. Any failure the supplier
            // reports inside the body must be read by the caller from Response.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response is not null;

            return response;
        }
    }
}
