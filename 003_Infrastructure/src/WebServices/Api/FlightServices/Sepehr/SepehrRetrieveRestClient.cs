/*
 * Queries Sepehr for a booking's status through /RetrieveBooking/V2/GetStatus and reports success
 * only for one specific status value. Unlike the Sepehr lock and issue clients, it receives a
 * ProvidersModel and a separate clientId, sends no Authorization header, and passes no callback to
 * Send. The exchange is logged as a Retrieve action, and the success rule is applied afterwards to
 * the same response object.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.RequestModel;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Sepehr
{
    public class SepehrRetrieveRestClient : ISepehrRetrieveRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger;

        public SepehrRetrieveRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
        {
            _httpRestClient = httpRestClient;
            _providerRequestLogger = providerRequestLogger;
        }

        public async Task<ApiResponse<SepehrStatusResponseDTOModel>> SendRequestToServer(
            string reservationID,
            SepehrStatusRequestDTOModel request,
            int clientId,
            ProvidersModel provider)
        {
            // Only content-type, accept and encoding headers are sent. No bearer token from the
            // provider is attached to this request.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Content-Type", "application/json; charset=utf-8"),
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Accept-Encoding", "gzip, deflate"),
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{provider.URL}/RetrieveBooking/V2/GetStatus",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = headers,
            };

            // This overload of Send is called without a callback, so the ErrorMessage and
            // ExceptionType fields are not copied from the raw content here.
            var response = await _httpRestClient.Send<SepehrStatusResponseDTOModel>(apiRequest);

            // The provider id comes from provider.Id and the client id from the clientId
            // parameter, because no ClientProvidersDTOModel is passed in. Write runs before
            // IsSuccess is computed.
            _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, clientId, provider.Id);

            // All four checks must pass, including StatusId exactly 1. A 200 reply with a blank
            // ExceptionType but StatusId 2 still returns IsSuccess false.
            response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                                 response.Response is not null &&
                                 string.IsNullOrWhiteSpace(response.Response.ExceptionType) &&
                                 response.Response.StatusId == 1;

            return response;
        }
    }
}
