/*
 * Searches Charter118 flights by posting the request model as JSON to the provider's search path.
 * It uses the timeout given by the caller and sends a bearer Authorization header built from the
 * provider's API key. The callback given to Send writes its response to the search-error logger
 * with the request and client-provider record. After the call, the response is marked successful
 * only when the body's Result flag is true on an HTTP 200 status.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Charter118
{
    public class Charter118SearchRestClient : IScoped, ICharter118SearchRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;
        public Charter118SearchRestClient(IHttpRestClient httpRestClient,
                                          IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }
        public async Task<ApiResponse<Charter118FlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, Charter118FlightSearchRequestDTOModel request, double timeOut)
        {
            // The bearer header is the only header set, with no Accept or Content-Type entries,
            // unlike the Asialuxe clients. The key is joined to "Bearer " with a single space.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST_JSON,
                Data = request,
                Url = clientProvider.Provider.URL + "/api/api/Flights/SerachAvail",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = timeOut,
                Headers = new List<KeyValuePair<string, string>> {
                    new KeyValuePair<string ,string>("Authorization","Bearer "+clientProvider.Provider.APIKey)
                }
            };
            // The callback only logs. Like the other search clients, it leaves the parsed response
            // as Send produced it.
            var response = await _httpRestClient.Send<Charter118FlightSearchResponseDTOModel>(apiRequest, (errorResponse) =>
            {
                _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
            });
            // A 200 response whose body has Result false is not marked successful. In that case,
            // and on any other failed check, IsSuccess keeps the value Send returned.
            if (response.StatusCode == HttpStatusCode.OK && response.Response is not null && response.Response.Result)
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
