/*
 * Queries a Charter supplier's FlightOrderRetrieve endpoint for one reservation and reports
 * success only once the order has a PNR. The call takes the provider and a separate clientId
 * directly, and sends the API key as a Bearer token. As in the other Charter clients, an error
 * flagged by Send's callback triggers a second parse of a non-blank body. Logging depends on the
 * reply's content. IsSuccess is computed twice: first from the HTTP status and the supplier flag,
 * then narrowed by the PNR check.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter
{
    public class CharterRetrieveRestClient : IScoped, ICharterRetrieveRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger;
        public CharterRetrieveRestClient(IHttpRestClient httpRestClient,
                                         IProviderRequestLogger providerRequestLogger)
        {
            _httpRestClient = httpRestClient;
            _providerRequestLogger = providerRequestLogger;
        }

        /// <summary>
        /// The fields Result.Order.IsPendingIssuance and Result.Order.PNR decide both whether the
        /// call is logged and what the final result is.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>> SendRequestToServer(string reservationID, CharterFlightOrderRetrieveRequestDTOModel request, int clientId, ProvidersModel provider)
        {
            var headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {provider.APIKey}") };

            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{provider.URL}/FlightOrderRetrieve",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = 0,
                Headers = headers
            };

            var hasError = false;
            ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>> response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>(apiRequest, error =>
            {
                hasError = true;
                return;
            });
            if (hasError && !string.IsNullOrWhiteSpace(response.Content))
            {
                try { response.Response = JsonConvert.DeserializeObject<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>(response.Content); }
                catch (JsonException) { }
            }

            // First pass: this requires HTTP 200, a parsed body and Success true.
            response.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && response.Response != null && response.Response.Success;

            // The short-circuit order matters here, because when IsSuccess is false the Order
            // fields are never read. Only one case is left out of the log: a successful reply
            // whose order is still pending issuance and has a blank PNR. A failed reply, a
            // non-pending order, and any order with a PNR are all logged.
            if ((response.IsSuccess == false || response.Response.Result.Order.IsPendingIssuance == false || !string.IsNullOrWhiteSpace(response.Response.Result.Order.PNR)))
            {
                _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, clientId, provider.Id);
            }

            // This narrows the result so that a successful reply with a blank PNR returns false;
            // for example, Success true with an empty PNR gives IsSuccess false. When the first
            // pass was false, && stops before Response is touched.
            response.IsSuccess = response.IsSuccess && !string.IsNullOrWhiteSpace(response.Response.Result.Order.PNR);

            return response;
        }
    }
}
