/*
 * Books a flight with the Asialuxe API by posting the request model as JSON to the provider's
 * /v1/flight/book endpoint, authorised by a bearer key read from the client-provider record. The
 * shared HTTP client sends the call. A callback passed to it can rebuild a minimal response,
 * holding only error and message, from the raw body. The exchange is then logged under the
 * reservation, client and provider ids. Only after logging is IsSuccess worked out from the status
 * code and the parsed body.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe
{
    public class AsialuxeBookRestClient : IScoped, IAsialuxeBookRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public AsialuxeBookRestClient(IHttpRestClient httpRestClient,
                                        IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// clientProvider.Provider must be set, because both the API key and the base URL are read
        /// from it. reservationID is used only as the log key.
        /// </summary>
        public async Task<ApiResponse<AsialuxeBookFlightResponseDTOModel>> SendRequest(string reservationID, AsialuxeBookFlightRequestDTOModel request, ClientProvidersDTOModel clientProvider)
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
                ApiType = ApiType.Hotel,
                Data = request,
                Url = clientProvider.Provider.URL + "/v1/flight/book",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = headers
            };

            // The callback copies only error and message into a new response model, so a response
            // built here has data unset and cannot pass the data checks below.
            var apiResponse = await _httpRestClient.Send<AsialuxeBookFlightResponseDTOModel>(apiRequest, (response) =>
            {
                // A body that is not the base JSON shape leaves the response unset.
                AsialuxeBaseResponseDTOModel contentDeserialized = null;
                try { contentDeserialized = JsonConvert.DeserializeObject<AsialuxeBaseResponseDTOModel>(response.Content ?? string.Empty); }
                catch (JsonException) { }
                if (contentDeserialized is null)
                    return;
                response.Response = new AsialuxeBookFlightResponseDTOModel
                {
                    error = contentDeserialized.error,
                    message = contentDeserialized.message
                };
            });
            // The log is written before IsSuccess is reassigned on the next line.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.Request, reservationID, clientProvider.ClientId, clientProvider.ProviderId);
            // Success needs HTTP 200, a parsed body with error 0, non-null data, and data.status
            // among 0, 1, 2 or 3. For example, a 200 body with error 0 and status 4 yields false.
            // This assignment replaces whatever IsSuccess value Send returned.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK && apiResponse.Response is not null && apiResponse.Response.error == 0 && apiResponse.Response.data is not null && new int[] { 0, 1, 2, 3 }.Contains(apiResponse.Response.data.status);
            return apiResponse;
        }
    }
}
