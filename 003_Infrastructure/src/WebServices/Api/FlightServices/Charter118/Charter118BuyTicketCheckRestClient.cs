/*
 * Calls a Charter118 supplier's BuyTicketCheck endpoint for a reservation and returns the reply
 * with IsSuccess set. It takes the provider and client id separately and sends the provider's API
 * key as a Bearer token. Send is called without a callback, so only Send itself parses the reply.
 * The exchange is logged under the Retrieve action with the reservation, client and provider ids.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Request;
using Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter118
{
    public class Charter118BuyTicketCheckRestClient : IScoped, ICharter118BuyTicketCheckRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger;

        public Charter118BuyTicketCheckRestClient(IHttpRestClient httpRestClient,
                                                  IProviderRequestLogger providerRequestLogger)
        {
            _httpRestClient = httpRestClient;
            _providerRequestLogger = providerRequestLogger;
        }

        /// <summary>
        /// reservationID and ClientId are used only for the log entry, not in the request sent to
        /// the supplier.
        /// </summary>
        public async Task<ApiResponse<Charter118BuyTicketCheckResponseDTOModel>> SendRequestToServer(string reservationID, Charter118BuyTicketCheckRequestDTOModel request, int ClientId, ProvidersModel provider)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{provider.URL}/api/api/Flights/BuyTicketCheck",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {provider.APIKey}") }
            };

            ApiResponse<Charter118BuyTicketCheckResponseDTOModel> response = await _httpRestClient.Send<Charter118BuyTicketCheckResponseDTOModel>(apiRequest);

            // This is logged before IsSuccess is assigned, so the entry holds the flag as Send
            // left it.
            _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, ClientId, provider.Id);

            // No status inside the body is checked, so any parsed body on HTTP 200 counts as
            // success. Callers must read the body's own fields to learn the outcome of the check.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response is not null;

            return response;
        }
    }
}
