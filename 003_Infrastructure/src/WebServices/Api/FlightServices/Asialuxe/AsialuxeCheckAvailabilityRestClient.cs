/*
 * Asks the Asialuxe API whether an offer, identified by its buy_id, can be ticketed. The buy_id
 * travels in the query string of /v1/flight/check, and the request has no body. It follows the
 * booking client's sequence. First it sends with a callback that rebuilds error and message from
 * the raw body. Then it logs the exchange as a CheckAvailability entry and sets IsSuccess, which
 * here also requires the response's ticket flag to be true.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Request;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe
{
    public class AsialuxeCheckAvailabilityRestClient : IScoped, IAsialuxeCheckAvailabilityRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public AsialuxeCheckAvailabilityRestClient(IHttpRestClient httpRestClient,
                                                   IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// The parameter order differs from the booking client: clientProvider comes before request
        /// here. Callers must pass arguments in this order.
        /// </summary>
        public async Task<ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel>> SendRequest(string reservationID, ClientProvidersDTOModel clientProvider, AsialuxeCheckAvailabilityRequestDTOModel request)
        {
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Content-Type", "application/json"),
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            // Data is a null string, so the only input sent is request.buy_id, which is appended
            // as-is to the URL. request must therefore be non-null.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.Flight,
                Data = default(string),
                Url = clientProvider.Provider.URL + $"/v1/flight/check?buy_id=" + request.buy_id,
                HttpRequestDataType = HttpRequestDataType.FormData,
                Timeout = 0,
                Headers = headers
            };

            // As in booking, only error and message are copied into the new model. A response
            // rebuilt here therefore has data unset and always fails the success test below.
            var apiResponse = await _httpRestClient.Send<AsialuxeCheckAvailabilityResponseDTOModel>(apiRequest, (response) =>
            {
                // A body that is not the base JSON shape leaves the response unset.
                AsialuxeBaseResponseDTOModel contentDeserialized = null;
                try { contentDeserialized = JsonConvert.DeserializeObject<AsialuxeBaseResponseDTOModel>(response.Content ?? string.Empty); }
                catch (JsonException) { }
                if (contentDeserialized is null)
                    return;
                response.Response = new AsialuxeCheckAvailabilityResponseDTOModel
                {
                    error = contentDeserialized.error,
                    message = contentDeserialized.message
                };
            });
            // The entry is written under LogActionType.CheckAvailability before IsSuccess is
            // reassigned, using the client and provider ids from clientProvider.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.CheckAvailability, reservationID, clientProvider.ClientId, clientProvider.ProviderId);
            // Success needs HTTP 200, a parsed body with error 0, non-null data, and data.ticket
            // true. A 200 response with error 0 but ticket false is reported as a failure. The
            // assignment replaces the value Send returned.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK && apiResponse.Response is not null && apiResponse.Response.error == 0 && apiResponse.Response.data is not null && apiResponse.Response.data.ticket;
            return apiResponse;
        }
    }
}
