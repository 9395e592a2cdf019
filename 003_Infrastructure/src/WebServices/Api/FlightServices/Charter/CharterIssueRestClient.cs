/*
 * Sends a Charter TicketIssue request for a reservation and returns the reply with IsSuccess set.
 * The request carries the provider's API key from clientProvider as a Bearer token. Instead of
 * setting a flag, the callback given to Send receives a response object. When that object's
 * Content is non-blank, the callback deserializes it into its Response, so failure bodies are
 * parsed inside the callback. The exchange is then logged as an Issue action with the reservation,
 * client and provider ids, and only after that is success decided.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter
{
    public class CharterIssueRestClient : IScoped, ICharterIssueRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public CharterIssueRestClient(IHttpRestClient httpRestClient,
                                      IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// reservationID only feeds the log call; the supplier sees only request.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>> SendRequestToServer(string reservationID, CharterTicketIssueRequestDTOModel request,
                                                                                                                                 ClientProvidersDTOModel clientProvider)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/TicketIssue",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}") }
            };

            // Inside the lambda, response refers to the callback's own argument, the object Send
            // hands to it, not to the local being assigned here.
            ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>> response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>(apiRequest, (response) =>
            {
                if (!string.IsNullOrWhiteSpace(response.Content))
                {
                    // A JsonException is swallowed, so an unreadable body leaves Response
                    // unchanged and the method still returns normally.
                    try { response.Response = JsonConvert.DeserializeObject<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>(response.Content); }
                    catch (JsonException) { }
                }
                return;
            });

            // This is written before IsSuccess is assigned, so the logger sees the flag as Send
            // set it.
            _flightRequestLog.Write(apiRequest, response, LogActionType.Issue, reservationID, clientProvider.ClientId, clientProvider.ProviderId);


            // Needs both HTTP 200 and the supplier's Success flag. response.Response may be
            // null here.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response != null && response.Response.Success;

            return response;
        }
    }
}
