/*
 * Retrieves a Travelist flight order by the provider's reservation number. It sends a GET to
 * /flight/order that asks for related services, transactions, passengers and voucher token in the
 * same reply. The exchange is logged as a Retrieve action under the local reservation id, the
 * client id and provider.Id. IsSuccess is then recomputed from the status code, the data and the
 * message.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist
{
    public class TravelistOrderRestClient : ITravelistOrderRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger;

        public TravelistOrderRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
        {
            _httpRestClient = httpRestClient;
            _providerRequestLogger = providerRequestLogger;
        }

        /// <summary>
        /// The two ids play separate roles: reservationID only keys the log entry, while
        /// reservationNo is the id sent to the provider.
        /// </summary>
        public async Task<ApiResponse<TravelistOrderResponseDTOModel>> SendRequest(
            string reservationID,
            string reservationNo,
            int clientId,
            ProvidersModel provider)
        {
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {provider.APIKey}")
            };

            // reservationNo is interpolated into the id parameter. For example, reservationNo 7001
            // gives
            // /flight/order?id=7001&include=services,transactions,passengersAll,voucherToken.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.RESTGet,
                Data = null,
                Url = $"{provider.URL}/flight/order?id={reservationNo}&include=services,transactions,passengersAll,voucherToken",
                HttpRequestDataType = HttpRequestDataType.QueryParameter,
                Timeout = 0,
                Headers = headers,
            };

            var response = await _httpRestClient.Send<TravelistOrderResponseDTOModel>(apiRequest);

            // provider.Id and the clientId parameter identify the log entry, because no
            // ClientProvidersDTOModel is passed in. This runs before the success rule below.
            _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, clientId, provider.Id);

            // Success needs HTTP 200, a body with data, and the message "success" in any casing; a
            // null message reads as a failure.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.data != null && response.Response.message?.ToLower() == "success";

            return response;
        }
    }
}
