/*
 * Runs a Paximum price search by posting the request as JSON to /productservice/pricesearch. The
 * call sends the provider's APIKey as a bearer token and asks for gzip encoding. The caller
 * supplies the timeout. Errors reach the search error logger by two routes: as a callback from the
 * HTTP client, and directly when an HTTP 200 body is neither a success nor a no-flight reply.
 * IsSuccess is only ever raised to true here, never forced to false.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
using System.Text;
using Application.DTOs.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.DTOs.Api.Partners;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using System.Net.Http.Headers;

namespace Infrastructure.WebServices.Api.FlightServices.Paximum;

public class PaximumSearchRestClient : IPaximumSearchRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderSearchErrorLogger _flightErrorLog;

    public PaximumSearchRestClient(IHttpRestClient httpRestClient, IProviderSearchErrorLogger flightErrorLog)
    {
        _httpRestClient = httpRestClient;
        _flightErrorLog = flightErrorLog;
    }

    public async Task<ApiResponse<PaximumFlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, PaximumFlightSearchRequestDTOModel request, double timeOut)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/productservice/pricesearch",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = timeOut,
            Headers =
            [
                new KeyValuePair<string, string>("Accept-Encoding", "gzip"),
                new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)
            ]
        };

        // The lambda captures apiRequest and clientProvider so the callback can log the failing
        // provider and request whenever Send invokes it.
        var response = await _httpRestClient.Send<PaximumFlightSearchResponseDTOModel>(apiRequest, errorResponse => _flightErrorLog.Write(apiRequest, errorResponse, clientProvider));

        if (response.StatusCode == HttpStatusCode.OK && response.Response != null)
        {
            // The null-conditional chain keeps a missing Header or empty Messages from throwing.
            // Trace: Header.Success false but first message Id 30000009 gives true. Header.Success
            // false with a first message of any other Id goes to the else branch.
            if (response.Response.Header?.Success == true || response.Response.Header?.Messages?.FirstOrDefault()?.Id == 30000009)
            {
                //NoFlight
                response.IsSuccess = true;
            }
            else
            {
                // This logs provider-level failures that came back as HTTP 200. If the callback
                // also fires for such a response, the same failure may be logged twice.
                _flightErrorLog.Write(apiRequest, response, clientProvider);
            }
        }
        return response;
    }
}
