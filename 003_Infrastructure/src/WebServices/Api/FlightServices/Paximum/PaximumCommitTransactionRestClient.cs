/*
 * Commits a Paximum booking transaction by posting the request as JSON to
 * /bookingservice/committransaction on the client's provider URL. The call uses the provider's
 * APIKey as a bearer token. The exchange is logged as an Issue action for the reservation, client
 * and provider. IsSuccess is then recomputed from the response header. Paximum clients judge
 * success by Header.Success instead of the StatusCode and ResponseException fields used by the
 * Leopard clients.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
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

public class PaximumCommitTransactionRestClient : IPaximumCommitTransactionRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public PaximumCommitTransactionRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// clientProvider.Provider must be set; reservationID is only used for the log entry.
    /// </summary>
    public async Task<ApiResponse<PaximumCommitTransactionResponseDTOModel>> SendRequest(string reservationID, PaximumCommitTransactionRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/bookingservice/committransaction",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        var response = await _httpRestClient.Send<PaximumCommitTransactionResponseDTOModel>(apiRequest);
        _flightRequestLog.Write(apiRequest, response, LogActionType.Issue, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // A 200 whose body lacks a Header, or whose Header.Success is false, is reported as
        // failure.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.Header != null && response.Response.Header.Success;
        return response;
    }
}
