/*
 * Runs a flight search against an AirviaTech provider with a bearer-authenticated JSON POST, using
 * a caller-supplied timeout and asking for gzip. An HTTP 500 reply is parsed into a search
 * response and passed back as a success. Any other error reply, and any 500 body that cannot be
 * parsed, goes to the search error logger instead. Unlike the booking clients, successful searches
 * are not logged here.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechSearchRestClient : IScoped, IAirviaTechSearchRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderSearchErrorLogger _flightErrorLog;

    public AirviaTechSearchRestClient(
        IHttpRestClient httpRestClient,
        IProviderSearchErrorLogger flightErrorLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightErrorLog = flightErrorLog;
    }

    /// <summary>
    /// timeOut goes straight into the request's Timeout, so the caller controls how long one search
    /// may take.
    /// </summary>
    public async Task<
        ApiResponse<AirviaTechFlightSearchResponseDTOModel>
    > SendRequest(
        ClientProvidersDTOModel clientProvider,
        AirviaTechFlightSearchRequestDTOModel request,
        double timeOut
    )
    {
        ApiRequest apiRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/flight-search",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = timeOut,
                Headers =
                [
                    new KeyValuePair<string, string>("Accept-Encoding", "gzip"),
                    new KeyValuePair<string, string>(
                        "Authorization",
                        $"Bearer {clientProvider.Provider.APIKey}"
                    ),
                ],
            };

        // This local is written only inside the callback, and only when a 500 body parses. It lets
        // the 500 body be returned below without writing to errorResponse.Response.
        AirviaTechFlightSearchResponseDTOModel flightSearchErrorResponse = null;

        var apiResponse = await _httpRestClient.Send<AirviaTechFlightSearchResponseDTOModel>(
            apiRequest,
            (errorResponse) =>
            {
                try
                {
                    // Only a 500 is treated as a readable search body. Any other status throws
                    // into the catch, so that one catch logs both non-500 errors and 500 bodies
                    // that fail to parse.
                    if (errorResponse.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                    {
                        flightSearchErrorResponse = JsonConvert.DeserializeObject<AirviaTechFlightSearchResponseDTOModel>(
                            errorResponse.Content
                        );
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                catch
                {
                    _flightErrorLog.Write(apiRequest, errorResponse, clientProvider);
                }
            }
        );

        // When the normal response is empty but a 500 body was parsed, that body becomes the
        // Response and IsSuccess is set to true. Callers therefore have to inspect the body itself
        // to tell a provider error from results.
        if (apiResponse.Response == null && flightSearchErrorResponse != null)
        {
            apiResponse.IsSuccess = true;
            apiResponse.Response = flightSearchErrorResponse;
        }
        else if (apiResponse.StatusCode == System.Net.HttpStatusCode.OK && apiResponse.Response != null)
        {
            apiResponse.IsSuccess = true;
        }

        return apiResponse;
    }
}
