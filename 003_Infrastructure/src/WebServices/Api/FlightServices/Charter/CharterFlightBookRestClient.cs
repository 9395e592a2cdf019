/*
 * Posts a Charter FlightBook request for one reservation and returns the supplier reply with
 * IsSuccess set. The provider's URL and API key come from clientProvider, and the key is sent as a
 * Bearer token. When Send's callback flags an error and the reply has a non-blank body, the body
 * is deserialized again so the supplier's own failure details are kept. The call is logged as a
 * Book action against the reservation, client and provider ids. Success then requires HTTP 200
 * plus a true Success flag in the body.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter
{
    public class CharterFlightBookRestClient : IScoped, ICharterFlightBookRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;

        public CharterFlightBookRestClient(IHttpRestClient httpRestClient,
                                           IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        /// <summary>
        /// reservationID is used only for the log entry and is not put into the request sent to the
        /// supplier.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>> SendRequest(string reservationID, CharterFlightBookRequestDTOModel request,
                                                                                                                        ClientProvidersDTOModel clientProvider)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/FlightBook",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
                }
            };

            // Only Send's callback sets this to true.
            var hasError = false;
            ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>> response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>(apiRequest, error =>
            {
                hasError = true;
                return;
            });
            if (hasError && !string.IsNullOrWhiteSpace(response.Content))
            {
                // Swallowing JsonException stops a malformed error body from throwing, and
                // Response keeps whatever Send set.
                try { response.Response = JsonConvert.DeserializeObject<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>(response.Content); }
                catch (JsonException) { }
            }

            _flightRequestLog.Write(apiRequest, response, LogActionType.Book, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

            // The null-conditional result is compared to true, so a missing body and a false
            // Success both give false; for example, HTTP 200 with no body yields IsSuccess false.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response?.Success == true;

            return response;
        }
    }
}
