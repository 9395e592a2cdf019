/*
 * Issues a Leopard reservation by posting the request as JSON to /flight/issue on the client's
 * provider URL. The call carries the provider's APIKey as a bearer token. After the shared HTTP
 * client returns, the exchange is logged as an Issue action keyed by reservation, client and
 * provider. IsSuccess is then recomputed from the parsed body. The reservation ID is used only for
 * that log entry and is not added to the request.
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

public class LeopardIssueRestClient : ILeopardIssueRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public LeopardIssueRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// clientProvider.Provider is read for both URL and APIKey, so it must be set before calling.
    /// </summary>
    public async Task<ApiResponse<LeopardIssueResponseDTOModel>> SendRequest(string reservationID, LeopardIssueRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/issue",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + clientProvider.Provider.APIKey)]
        };

        var response = await _httpRestClient.Send<LeopardIssueResponseDTOModel>(apiRequest);
        _flightRequestLog.Write(apiRequest, response, LogActionType.Issue, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // Success needs HTTP 200, a body, no ResponseException and a non-null Result; for example,
        // a 200 whose body carries a ResponseException alongside a filled Result is still a
        // failure.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.ResponseException == null && response.Response.Result != null;
        return response;
    }
}
