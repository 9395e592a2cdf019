/*
 * Polls Travelist for the offers of an earlier search identified by requestId. It sends a GET to
 * /flight/get-offers with the caller-supplied timeout. Data is null because requestId travels in
 * the query string. Failures reach the search error logger through the callback handed to Send,
 * and the response counts as successful only once its status reads ready.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist
{
    public class TravelistGetOffersRestClient : ITravelistGetOffersRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;
        public TravelistGetOffersRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }

        public async Task<ApiResponse<TravelistGetOfferResponseDTOModel>> SendRequest(
            ClientProvidersDTOModel clientProvider,
            string requestId,
            double timeOut)
        {
            // Unlike the other Travelist clients, this one also sends an Accept-Encoding of gzip
            // alongside the language and bearer token.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Accept-Encoding", "gzip"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.RESTGet,
                Data = null,
                Url = $"{clientProvider.Provider.URL}/flight/get-offers?request_id={requestId}",
                HttpRequestDataType = HttpRequestDataType.QueryParameter,
                Timeout = timeOut,
                Headers = headers,
            };
            // The callback forwards whatever response Send passes it, with the request and
            // clientProvider, to the search error logger. It does not alter the response.
            var response = await _httpRestClient.Send<TravelistGetOfferResponseDTOModel>(apiRequest,
                errorResponse =>
                {
                    _flightErrorLog.Write<TravelistGetOfferResponseDTOModel>(apiRequest, errorResponse, clientProvider);
                    return;
                });
            // Only a status of "ready" in any casing raises IsSuccess. For example, "Ready" or
            // "READY" pass, while any other status, a non-200 code or a null body leaves IsSuccess
            // as Send returned it.
            if (response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.status.ToLower() == "ready")
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
