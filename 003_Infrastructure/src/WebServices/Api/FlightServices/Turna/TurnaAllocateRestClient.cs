/*
 * Asks a provider to allocate a booking. Headers come from the proposal reference through
 * ToTurnaRequestHeaders, and the request goes to /flight/booking/allocate. The exchange is logged
 * as a Reserve action, and the call counts as successful only when the reply is HTTP 200 with a
 * positive BasketId.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Common;
using Application.Contracts.Application.Logger.Api;
using Domain.Enums;
using System.Net;
using Infrastructure.Extentions;
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaAllocateRestClient : IScoped, ITurnaAllocateRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public TurnaAllocateRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    public async Task<ApiResponse<TurnaAllocateResponseDTOModel>> SendRequest
        (string reservationID, string flightProposalReferenceEx, TurnaAllocateRequestDTOModel request, ClientProvidersDTOModel clientProvider)
    {
        // Headers are derived from the proposal reference alone; no key from clientProvider is
        // added, unlike the bearer-token clients.
        var headers = flightProposalReferenceEx.ToTurnaRequestHeaders();

        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = clientProvider.Provider.URL + "/flight/booking/allocate",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        var response = await _httpRestClient.Send<TurnaAllocateResponseDTOModel>(apiRequest);

        _flightRequestLog.Write(apiRequest, response, LogActionType.Reserve, reservationID, clientProvider.ClientId, clientProvider.ProviderId);

        // A BasketId of 0 or below counts as failure even on HTTP 200. For example, a 200 reply
        // with BasketId 0 gives IsSuccess false, and a null body also gives false.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                             response.Response is not null &&
                             response.Response.BasketId > 0;

        return response;
    }
}
