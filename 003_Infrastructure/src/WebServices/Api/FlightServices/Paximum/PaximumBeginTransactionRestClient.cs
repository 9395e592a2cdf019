/*
 * Starts a Paximum booking transaction for one reservation. The request DTO is posted as JSON to
 * the provider's /bookingservice/begintransaction path, with the provider's APIKey sent as a
 * bearer token. The exchange is written to the request logger under the reservation, client and
 * provider ids, and the body's Header then decides IsSuccess. The ApiResponse instance that Send
 * produced is returned, with only IsSuccess changed here.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Paximum
{
    public class PaximumBeginTransactionRestClient : IPaximumBeginTransactionRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public PaximumBeginTransactionRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }
        public async Task<ApiResponse<PaximumBeginTransactionResponseDTOModel>> SendRequest(
            string reservationID,
            PaximumBeginTransactionRequestDTOModel request,
            ClientProvidersDTOModel clientProvider)
        {
            // The URL and the token both come from clientProvider.Provider, so clientProvider and
            // its Provider must be non-null before this method is called. reservationID is used
            // only for logging and never reaches the request.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/bookingservice/begintransaction",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
                },
            };

            var response = await _httpRestClient.Send<PaximumBeginTransactionResponseDTOModel>(apiRequest);

            // The call is tagged LogActionType.Lock with reservationID, clientProvider.ClientId
            // and clientProvider.ProviderId. It runs before IsSuccess is set, so the entry sees
            // the response as Send left it.
            _flightRequestLog.Write(apiRequest, response, LogActionType.Lock, reservationID, clientProvider.ClientId, clientProvider.ProviderId);


            // Header.Success in the body decides the result; a body without a Header fails.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                                 response.Response != null &&
                                 response.Response.Header?.Success == true;
            return response;
        }
    }
}
