/*
 * Sends a Charter118 BuyTicket request for a reservation. The provider's URL and API key are taken
 * from clientProvider, and the key is sent as a Bearer token. Send is called without a callback,
 * so the body is whatever Send itself parsed. The call is logged as an Issue action against the
 * reservation, client and provider ids before success is set.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Request;
using Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter118
{
    public class Charter118BuyTicketRestClient : IScoped, ICharter118BuyTicketRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public Charter118BuyTicketRestClient(IHttpRestClient httpRestClient,
                                             IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// reservationID is not sent to the supplier; it only tags the log entry.
        /// </summary>
        public async Task<ApiResponse<Charter118BuyTicketResponseDTOModel>> SendRequestToServer(string reservationID, Charter118BuyTicketRequestDTOModel request,
                                                                                                                                 ClientProvidersDTOModel clientProvider)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/api/Flights/BuyTicket",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}") }
            };

            ApiResponse<Charter118BuyTicketResponseDTOModel> response = await _httpRestClient.Send<Charter118BuyTicketResponseDTOModel>(apiRequest);

            // This is logged before IsSuccess is assigned, so the log holds the flag as Send left
            // it.
            _flightRequestLog.Write(apiRequest, response, LogActionType.Issue, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

            // Success means HTTP 200 and a parsed body. Unlike the Charter issue client, no
            // supplier flag inside the body is read.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response is not null;

            return response;
        }
    }
}
