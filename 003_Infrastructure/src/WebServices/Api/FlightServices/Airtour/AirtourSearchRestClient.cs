/*
 * Queries Airtour availability at the provider's Air_Available endpoint with a caller-chosen
 * timeout. Unlike reserve and retrieve, nothing is logged for a successful call. Logging happens
 * only inside the error callback handed to Send, and IsSuccess is only ever raised to true here.
 */
using System.Threading.Tasks;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Airtour
{
    public class AirtourSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog) : IAirtourSearchRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient = httpRestClient;
        private readonly IProviderSearchErrorLogger _flightErrorLog = flightErrorLog;

        public async Task<ApiResponse<AirtourFlightSearchResponseDTOModel>> SendRequest(
            ClientProvidersDTOModel clientProvider, AirtourFlightSearchRequestDTOModel request, double timeOut)
        {
            var apiRequest = new ApiRequest()
            {
                ApiType = ApiType.Airtour,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Air_Available",
                Timeout = timeOut
            };
            // The callback captures apiRequest and clientProvider, so the search-error logger can
            // record which provider and request the error belongs to.
            var apiResponse = await _httpRestClient.Send<AirtourFlightSearchResponseDTOModel>(apiRequest,
                errorResponse =>
                {
                    _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
                });
            // When any condition fails, IsSuccess keeps the value Send returned rather than being
            // forced to false.
            if (apiResponse.StatusCode == System.Net.HttpStatusCode.OK
                && apiResponse.Response != null
                && apiResponse.Response.Success)
            {
                apiResponse.IsSuccess = true;
            }
            return apiResponse;
        }
    }
}
