/*
 * Runs a flight search against a provider's /flight/booking/search endpoint with a timeout chosen
 * by the caller and no extra headers. Only failures are logged, through a callback handed to Send.
 * Success needs just HTTP 200 and a non-null body.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Application.Contracts.Application.Logger.Api;
using Domain.Enums;
using System.Net;
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaSearchRestClient : ITurnaSearchRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderSearchErrorLogger _flightErrorLog;

    public TurnaSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
    {
        _httpRestClient = httpRestClient;
        _flightErrorLog = flightErrorLog;
    }

    public async Task<ApiResponse<TurnaFlightSearchResponseDTOModel>> SendRequest
        (ClientProvidersDTOModel clientProvider, TurnaFlightSearchRequestDTOModel request, double timeOut)
    {
        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/booking/search",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = timeOut,
            Headers = null
        };
        
        // This callback is the only logging path in this client. When it fires is up to Send, and
        // it writes the error response together with the client-provider record.
        var response = await _httpRestClient.Send<TurnaFlightSearchResponseDTOModel>(apiRequest, errorResponse =>
        {
            _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
        });


        // IsSuccess is only set to true here, never to false, so on any other outcome it keeps
        // whatever value Send returned.
        if (response.StatusCode == HttpStatusCode.OK && response.Response is not null)
        {
            response.IsSuccess = true;
        }

        return response;
    }
}
