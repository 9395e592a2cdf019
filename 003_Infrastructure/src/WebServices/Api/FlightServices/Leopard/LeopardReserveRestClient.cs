/*
 * Books a Leopard reservation by posting the request as JSON to /flight/reserve on the client's
 * provider URL, with the provider's APIKey as a bearer token. The exchange is logged as a
 * Reservation action for the given reservation, client and provider before success is judged. It
 * applies the strictest of the Leopard success rules: a reservation is accepted only when the
 * provider returns a reference and reports no price change.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
using Application.DTOs.Api.Flights.Leopard.Authentication;
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Partners;
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.Leopard;

public class LeopardReserveRestClient : ILeopardReserveRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public LeopardReserveRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<LeopardReserveResponseDTOModel>> SendRequest(string reservationID, LeopardReserveRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/reserve",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        var result = await _httpRestClient.Send<LeopardReserveResponseDTOModel>(apiRequest);
        // The logger receives the result before IsSuccess is overwritten below.
        _flightRequestLog.Write(apiRequest, result, LogActionType.Reservation, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Trace: HTTP 200, body StatusCode 200, no ResponseException and Refrence set, but
        // PriceChange true, gives IsSuccess false. An empty or null Refrence also gives failure,
        // even when every other check passes.
        result.IsSuccess = result.StatusCode == HttpStatusCode.OK && result.Response != null &&
                            (result.Response.StatusCode == 200 && result.Response.ResponseException == null &&
                            result.Response.Result != null && (!string.IsNullOrEmpty(result.Response.Result.Refrence)) &&
                             result.Response.Result.PriceChange == false);

        return result;
    }
}
