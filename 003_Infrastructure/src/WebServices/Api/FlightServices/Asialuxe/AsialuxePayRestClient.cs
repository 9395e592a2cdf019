/*
 * Pays for an Asialuxe flight order by posting the pay request model as JSON to
 * /v1/flight/pay/{order_id}. The order id is taken from the same model that forms the body. It
 * follows the booking client's sequence. It sends with a callback that rebuilds error and message
 * from the raw body, logs the exchange as a Request entry, and then assigns IsSuccess. The success
 * rule here is looser than booking's because no data object is required.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Response;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe
{
    public class AsialuxePayRestClient : IScoped, IAsialuxePayRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public AsialuxePayRestClient(IHttpRestClient httpRestClient,
                                     IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// request must be non-null, because request.order_id is read to build the URL before
        /// anything is sent.
        /// </summary>
        public async Task<ApiResponse<AsialuxePayFlightResponseDTOModel>> SendRequest(string reservationID, AsialuxePayFlightRequestDTOModel request, ClientProvidersDTOModel clientProvider)
        {
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Content-Type", "application/json"),
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.Flight,
                Data = request,
                Url = clientProvider.Provider.URL + $"/v1/flight/pay/{request.order_id}",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = headers
            };

            // The success test below does not look at data. So a response rebuilt here, with error
            // 0 on an HTTP 200 status, would count as a success.
            var apiResponse = await _httpRestClient.Send<AsialuxePayFlightResponseDTOModel>(apiRequest, (response) =>
            {
                // A body that is not the base JSON shape leaves the response unset.
                AsialuxeBaseResponseDTOModel contentDeserialized = null;
                try { contentDeserialized = JsonConvert.DeserializeObject<AsialuxeBaseResponseDTOModel>(response.Content ?? string.Empty); }
                catch (JsonException) { }
                if (contentDeserialized is null)
                    return;
                response.Response = new AsialuxePayFlightResponseDTOModel
                {
                    error = contentDeserialized.error,
                    message = contentDeserialized.message
                };
            });
            // The entry uses the same LogActionType.Request as booking, so the action type alone
            // does not tell a payment entry from a booking entry.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.Request, reservationID, clientProvider.ClientId, clientProvider.ProviderId);
            // Success needs HTTP 200, a parsed body and error 0. For example, a 200 body with
            // error 5 yields false. The assignment replaces the value Send returned.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK && apiResponse.Response is not null && apiResponse.Response.error == 0;
            return apiResponse;
        }
    }
}
