/*
 * Asks Sepehr to lock a booking for a reservation and returns the provider's lock response. The
 * JSON body goes to the provider's /Booking/V11/Lock path with fixed content, accept and encoding
 * headers plus the provider's APIKey as a bearer token. A callback passed to Send re-parses the
 * raw content for the error fields. The exchange is logged as a Lock action, and IsSuccess is then
 * computed from the status code and ExceptionType.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Sepehr
{
    public class SepehrLockRestClient : ISepehrLockRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public SepehrLockRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        public async Task<ApiResponse<SepehrLockResponseDTOModel>> SendRequest(
            string reservationID,
            SepehrLockRequestDTOModel request,
            ClientProvidersDTOModel clientProvider)
        {
            // The bearer token is clientProvider.Provider.APIKey. The content-type, accept and
            // gzip/deflate encoding entries are fixed strings and are the same ones the Sepehr
            // issue client uses.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Content-Type", "application/json; charset=utf-8"),
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Accept-Encoding", "gzip, deflate"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Booking/V11/Lock",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = headers,
            };

            // Whenever Send calls this callback, response.Content is deserialized again as
            // SepehrLockResponseDTOModel. Its ErrorMessage and ExceptionType are copied onto the
            // Response already held. Both objects must be non-null, as the ! operators assume.
            var apiResponse = await _httpRestClient.Send<SepehrLockResponseDTOModel>(apiRequest, response =>
            {
                var errorMessage = JsonConvert.DeserializeObject<SepehrLockResponseDTOModel>(response.Content!);
                response.Response!.ErrorMessage = errorMessage!.ErrorMessage;
                response.Response.ExceptionType = errorMessage.ExceptionType;
            });

            // Logged under LogActionType.Lock with reservationID, clientProvider.ClientId and
            // clientProvider.ProviderId. This runs before the success rule below changes
            // IsSuccess.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.Lock, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

            // All three checks must hold: HTTP 200, a parsed body, and a blank ExceptionType. For
            // example, a 200 reply whose ExceptionType holds any text still comes back with
            // IsSuccess false.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK &&
                                   apiResponse.Response is not null &&
                                   string.IsNullOrWhiteSpace(apiResponse.Response.ExceptionType);

            return apiResponse;
        }
    }
}
