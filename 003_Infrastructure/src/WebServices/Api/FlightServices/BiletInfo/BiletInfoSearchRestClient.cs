/*
 * Runs a BiletInfo flight search by sending the request model as XML to the provider's
 * api1.modulex endpoint, using the timeout given by the caller. The callback given to Send passes
 * its response to the search-error logger, together with the request and the client-provider
 * record. After the call, the response is marked successful on HTTP 200 with a parsed body.
 */
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.BiletInfo;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.BiletInfo
{
    public class BiletInfoSearchRestClient : IBiletInfoSearchRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog;
        public BiletInfoSearchRestClient(IHttpRestClient httpRestClient,
                                         IProviderSearchErrorLogger flightErrorLog)
        {
            _httpRestClient = httpRestClient;
            _flightErrorLog = flightErrorLog;
        }
        public async Task<ApiResponse<BiletInfoFlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, BiletInfoFlightSearchRequestDTOModel request, double timeOut)
        {
            // Unlike the BiletInfo issue client, this request adds no type or token to the URL and
            // sets no headers. The XML-serialised request model is the whole payload.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.Flight,
                Data = request,
                Url = clientProvider.Provider.URL + "/provider/api1.modulex",
                HttpRequestDataType = HttpRequestDataType.Xml,
                Timeout = timeOut
            };
            // The callback only logs and never sets the response, so the result depends entirely
            // on what Send parsed.
            var response = await _httpRestClient.Send<BiletInfoFlightSearchResponseDTOModel>(apiRequest, (errorResponse) =>
            {
                _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
            });
            // Success needs only HTTP 200 and a parsed body, with no flag inside the body checked.
            // Otherwise, IsSuccess keeps the value Send returned.
            if (response.StatusCode == HttpStatusCode.OK && response.Response is not null)
            {
                response.IsSuccess = true;
            }
            return response;
        }
    }
}
