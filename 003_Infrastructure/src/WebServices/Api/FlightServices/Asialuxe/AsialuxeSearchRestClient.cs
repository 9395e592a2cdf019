/*
 * Runs a flight search against the Asialuxe provider with a bearer-authenticated JSON POST and a
 * caller-supplied timeout. Every error response passed to the callback is written to the search
 * error logger without being parsed. A reply is marked successful only when it is HTTP 200, has a
 * body and the body's error code is 0.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Asialuxe;

public class AsialuxeSearchRestClient : IScoped, IAsialuxeSearchRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderSearchErrorLogger _flightErrorLog;

    public AsialuxeSearchRestClient(
        IHttpRestClient httpRestClient,
        IProviderSearchErrorLogger flightErrorLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightErrorLog = flightErrorLog;
    }

    /// <summary>
    /// timeOut is passed straight into the request's Timeout, so the caller decides how long one
    /// search may take.
    /// </summary>
    public async Task<ApiResponse<AsialuxeFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider,
        AsialuxeFlightSearchRequestDTOModel request,
        double timeOut
    )
    {
        // Besides the bearer token, the request sets Accept and Content-Type to JSON and
        // Accept-Language to en. All four are sent as explicit header pairs.
        ApiRequest apiRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/v1/flight/search",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = timeOut,
                Headers =
                [
                    new KeyValuePair<string, string>("Accept", "application/json"),
                    new KeyValuePair<string, string>("Content-Type", "application/json"),
                    new KeyValuePair<string, string>("Accept-Language", "en"),
                    new KeyValuePair<string, string>(
                        "Authorization",
                        $"Bearer {clientProvider.Provider.APIKey}"
                    ),
                ],
            };

        // The callback only logs the error response; unlike the AirviaTech search, no error body
        // is parsed or returned as a result.
        var apiResponse = await _httpRestClient.Send<AsialuxeFlightSearchResponseDTOModel>(
            apiRequest,
            (errorResponse) =>
            {
                _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
            }
        );

        // The error field is checked only after the status and body are confirmed, so a null body
        // never reaches that check.
        if (apiResponse.StatusCode == System.Net.HttpStatusCode.OK && apiResponse.Response != null)
        {
            // Only error == 0 counts as success. For example, a 200 whose body has error = 1
            // leaves IsSuccess as Send set it.
            if (apiResponse.Response.error == 0)
            {
                apiResponse.IsSuccess = true;
            }
        }

        return apiResponse;
    }
}
