/*
 * Runs a Sepehr availability search by route and date. It posts the request as JSON to
 * /Availability/V16/SearchByRouteAndDate with the caller-supplied timeout. No request log is
 * written on the normal path; the search error logger is reached only through the callback given
 * to Send. IsSuccess is raised for any HTTP 200 with a parsed body, and ExceptionType is not
 * checked.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Sepehr
{
    public class SepehrSearchRestClient : ISepehrSearchRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;

        public SepehrSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }
        public async Task<ApiResponse<SepehrFlightSearchResponseDTOModel>> SendRequest(
            ClientProvidersDTOModel clientProvider,
            SepehrFlightSearchRequestDTOModel request,
            double timeOut)
        {
            // No Authorization header is built here, so clientProvider supplies only Provider.URL
            // for the address and is otherwise passed on to the error logger.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Content-Type", "application/json; charset=utf-8"),
                new KeyValuePair<string, string>("Accept-Encoding", "gzip, deflate"),
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Availability/V16/SearchByRouteAndDate",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = timeOut,
                Headers = headers,
            };

            // Whatever response Send hands to this callback is written, with the request and
            // clientProvider, to the search error logger. The callback does not change the
            // response itself.
            var response = await _httpRestClient.Send<SepehrFlightSearchResponseDTOModel>(apiRequest,
                errorResponse =>
                {
                    _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
                    return;
                });
            // IsSuccess is only ever set to true here. A non-200 status or a null Response leaves
            // the value Send produced unchanged.
            if (response.StatusCode == HttpStatusCode.OK && response.Response is not null)
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
