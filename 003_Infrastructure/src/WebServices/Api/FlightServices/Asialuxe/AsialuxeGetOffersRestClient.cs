/*
 * Fetches the offers for one offer id from the Asialuxe API during a flight search. The offer id
 * is placed in the query string of /v1/flight/offers. Unlike the other Asialuxe clients, which
 * pass a fixed timeout, this one uses the timeout given by the caller. It uses a search-error
 * logger instead of the request logger, and that logger is called only from the callback given to
 * Send.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe
{
    public class AsialuxeGetOffersRestClient : IScoped, IAsialuxeGetOffersRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;

        public AsialuxeGetOffersRestClient(IHttpRestClient httpRestClient,
                                           IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }

        /// <summary>
        /// timeOut is forwarded unchanged into ApiRequest.Timeout and is read in whatever unit the
        /// HTTP client uses.
        /// </summary>
        public async Task<ApiResponse<AsialuxeGetOfferResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, string offerId, double timeOut)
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
                Data = default(string),
                Url = clientProvider.Provider.URL + $"/v1/flight/offers?offer_id={offerId}",
                HttpRequestDataType = HttpRequestDataType.FormData,
                Timeout = timeOut,
                Headers = headers
            };

            // This callback only logs, with the request, its response and the client-provider
            // record. It never sets response.Response, so the check below sees only what Send
            // parsed.
            var response = await _httpRestClient.Send<AsialuxeGetOfferResponseDTOModel>(apiRequest, (errorResponse) =>
            {
                _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
            });
            // IsSuccess is set only to true here. When the check fails, it keeps the value Send
            // returned instead of being forced to false.
            if (response.StatusCode == HttpStatusCode.OK && response.Response is not null && response.Response.error == 0)
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
