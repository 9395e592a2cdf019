/*
 * Issues a booking with the BiletInfo provider by posting the request model as JSON to its
 * api1.modulex endpoint. type=book and the provider's API key are passed as query parameters
 * instead of headers. Send is called without a callback. The exchange is logged as a Request entry
 * under the reservation, client and provider ids, and success is then read from the body's
 * Successful flag.
 */
using System.Net;
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.BiletInfo;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.BiletInfo
{
    public class BiletInfoIssueRestClient : IScoped, IBiletInfoIssueRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public BiletInfoIssueRestClient(IHttpRestClient httpRestClient,
                                        IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        public async Task<ApiResponse<BiletInfoIssueResponseDTOModel>> SendRequest(string reservationID, BiletInfoIssueRequestDTOModel request, ClientProvidersDTOModel clientProvider)
        {
            // No headers are set on this request, so the API key reaches the provider only through
            // the URL.
            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.Hotel,
                Data = request,
                Url = clientProvider.Provider.URL + "/provider/api1.modulex?type=book&token=" + clientProvider.Provider.APIKey,
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0
            };
            var apiResponse = await _httpRestClient.Send<BiletInfoIssueResponseDTOModel>(apiRequest);
            // The entry is written before IsSuccess is reassigned below.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.Request, reservationID, clientProvider.ClientId, clientProvider.ProviderId);
            // IsSuccess is replaced here. It is true only for HTTP 200 with a parsed body whose
            // Successful flag is true, and false in every other case.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK && apiResponse.Response is not null && apiResponse.Response.Successful;
            return apiResponse;
        }
    }
}
