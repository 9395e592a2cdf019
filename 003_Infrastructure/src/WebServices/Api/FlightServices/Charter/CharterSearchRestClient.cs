/*
 * Runs a flight search against a Charter supplier's FlightSearch endpoint with a timeout chosen by
 * the caller. The provider URL and API key come from clientProvider, and the key is sent as a
 * Bearer token. Only failures are logged here: the callback passed to Send hands its argument to
 * the search error logger together with the request and clientProvider. A reply counts as
 * successful only when it is HTTP 200, its Success flag is true, and it holds at least one trip.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Infrastructure.WebServices.Api.FlightServices.Charter
{
    public class CharterSearchRestClient : IScoped, ICharterSearchRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;

        public CharterSearchRestClient(IHttpRestClient httpRestClient,
                                       IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }

        /// <summary>
        /// timeOut is passed straight into ApiRequest.Timeout, whereas the other Charter clients
        /// use fixed values.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>> SendRequest(ClientProvidersDTOModel clientProvider, CharterFlightSearchRequestDTOModel request, double timeOut)
        {
            ApiRequest apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/FlightSearch",
                HttpRequestDataType = HttpRequestDataType.JSON,
                Timeout = timeOut,
                Headers = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}") }
            };

            var response = await _httpRestClient.Send<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>(apiRequest, errorResponse =>
            {
                _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
            });

            // The ?. on Response, Result and Trips makes a missing body, result or trip list count
            // as unsuccessful. An empty Trips list fails as well.
            if (response.StatusCode == System.Net.HttpStatusCode.OK && response.Response?.Success == true && response.Response.Result?.Trips?.Any() == true)
            {
                // IsSuccess is only ever set to true here and is never reset to false, so on any
                // other outcome it keeps the value Send returned.
                response.IsSuccess = true;
            }

            return response;
        }
    }
}
