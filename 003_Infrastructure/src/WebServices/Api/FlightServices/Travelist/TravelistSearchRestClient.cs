/*
 * Starts a Travelist flight search by posting the request as JSON to /flight/search. The call
 * carries the provider's APIKey as a bearer token and uses the caller-supplied timeout. Errors go
 * to the search error logger through the callback given to Send; no request log is written
 * otherwise. Any HTTP 200 with a parsed body counts as success, and nothing inside the body is
 * checked.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Travelist
{
    public class TravelistSearchRestClient : ITravelistSearchRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;
        public TravelistSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }

        public async Task<ApiResponse<TravelistFlightSearchResponseDTOModel>> SendRequest(
            ClientProvidersDTOModel clientProvider,
            TravelistFlightSearchRequestDTOModel request,
            double timeOut)
        {
            // The headers are only the English language preference and the bearer APIKey. No
            // content-type header is listed here, unlike the Sepehr clients.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept-Language", "en"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/flight/search",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = timeOut,
                Headers = headers,
            };

            // Whatever response Send passes to this callback is written, with the request and
            // clientProvider, to the search error logger. Nothing on the response is changed.
            var response = await _httpRestClient.Send<TravelistFlightSearchResponseDTOModel>(apiRequest,
                errorResponse =>
                {
                    _flightErrorLog.Write<TravelistFlightSearchResponseDTOModel>(apiRequest, errorResponse, clientProvider);
                    return;
                });
            // IsSuccess is only raised here, never cleared. A non-200 code or a null Response
            // keeps the value Send returned.
            if (response.StatusCode == HttpStatusCode.OK && response.Response != null)
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
