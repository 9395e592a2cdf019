/*
 * Books an Airtour flight by posting the caller's request to the client provider's Air_Book
 * endpoint, then logs the exchange. The response counts as successful only when both the HTTP
 * status and the provider's own flag agree. The reservation ID and the client and provider IDs tie
 * the log entry to the booking.
 */
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Airtour
{
    public class AirtourReserveRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog) : IAirtourReserveRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient = httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog = flightRequestLog;

        public async Task<ApiResponse<AirtourFlightBookResponseDTOModel>> SendRequestToServer(string reservationID,
            AirtourFlightBookRequestDTOModel request, ClientProvidersDTOModel clientProvider)
        {
            var apiRequest = new ApiRequest()
            {
                ApiType = ApiType.Airtour,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Air_Book"
            };
            var apiResponse = await _httpRestClient.Send<AirtourFlightBookResponseDTOModel>(apiRequest);

            // Every response is logged, success or not, before IsSuccess is recomputed below.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.ReserveFlight, reservationID,
                clientProvider.ClientId, clientProvider.ProviderId);

            // IsSuccess needs HTTP 200, a parsed body and its Success flag, and it overwrites
            // whatever value Send set. E.g. a 200 with Success false yields false.
            apiResponse.IsSuccess = apiResponse.StatusCode == System.Net.HttpStatusCode.OK
                && apiResponse.Response != null
                && apiResponse.Response.Success;
            return apiResponse;
        }
    }
}
