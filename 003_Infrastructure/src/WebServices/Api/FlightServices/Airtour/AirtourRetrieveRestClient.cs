/*
 * Reads an existing Airtour booking through the provider's Air_Read endpoint, logs the call under
 * RetrieveFlight, and sets IsSuccess from the HTTP status and the body's Success flag. Unlike the
 * reserve client, it takes the client ID and the provider model as separate arguments.
 */
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;

namespace Infrastructure.WebServices.Api.FlightServices.Airtour
{
    public class AirtourRetrieveRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger) : IAirtourRetrieveRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient = httpRestClient;
        private readonly IProviderRequestLogger _providerRequestLogger = providerRequestLogger;

        public async Task<ApiResponse<AirtourRetrievePNRResponseDTOModel>> SendRequestToServer(string reservationID,
            AirtourRetrievePNRRequestDTOModel request, int ClientId, ProvidersModel provider)
        {
            var apiRequest = new ApiRequest()
            {
                ApiType = ApiType.Airtour,
                Data = request,
                Url = $"{provider.URL}/Air_Read"
            };
            var apiResponse = await _httpRestClient.Send<AirtourRetrievePNRResponseDTOModel>(apiRequest);

            // Logged for every outcome, keyed by the reservation ID, the passed ClientId and
            // provider.Id.
            _providerRequestLogger.Write(apiRequest, apiResponse, LogActionType.RetrieveFlight, reservationID,
                ClientId, provider.Id);

            // A 200 whose body is null gives false, not a null dereference, because the null check
            // short-circuits before Success is read.
            apiResponse.IsSuccess = apiResponse.StatusCode == System.Net.HttpStatusCode.OK
                && apiResponse.Response != null
                && apiResponse.Response.Success;
            return apiResponse;
        }
    }
}
