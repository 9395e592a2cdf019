/*
 * Fetches an existing Asialuxe flight order by its reservation number from
 * /v1/flight/order/{reservationNo}. It takes a provider record directly instead of a
 * client-provider pair, so the client id is passed in separately for logging. Send gets no
 * callback here, so the response body is only what Send itself produces. The call is logged as
 * Retrieve, and then success is set from the status code and the body's error field.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe
{
    public class AsialuxeFlightOrderRestClient : IScoped, IAsialuxeFlightOrderRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger;
        public AsialuxeFlightOrderRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
        {
            _httpRestClient = httpRestClient;
            _providerRequestLogger = providerRequestLogger;
        }

        /// <summary>
        /// reservationID keys the log entry, while reservationNo goes into the URL path. The two
        /// are separate values and must not be swapped.
        /// </summary>
        public async Task<ApiResponse<AsialuxeFlightOrderResponseDTOModel>> SendRequest(string reservationID, string reservationNo, int clientId, ProvidersModel provider)
        {
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Content-Type", "application/json"),
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {provider.APIKey}")
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.Flight,
                Data = default(string),
                Url = provider.URL + $"/v1/flight/order/{reservationNo}",
                HttpRequestDataType = HttpRequestDataType.FormData,
                Timeout = 0,
                Headers = headers
            };

            var response = await _httpRestClient.Send<AsialuxeFlightOrderResponseDTOModel>(apiRequest);
            // provider.Id is logged as the provider id, and clientId comes straight from the
            // caller.
            _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, clientId, provider.Id);
            // No data check is made here, so a 200 body with error 0 counts as a success even if
            // it holds no order details.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response is not null && response.Response.error == 0;
            return response;
        }
    }
}
