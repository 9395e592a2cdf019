/*
 * Sends a cancellation for one reservation to the Airtour provider as a JSON REST call, then logs
 * the exchange against that reservation, client and provider. It returns the response after
 * recomputing its success flag. The class keeps no state beyond its two injected services, so
 * calls within a scope do not affect one another.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Airtour;

public class AirtourCancelRestClient : IScoped, IAirtourCancelRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public AirtourCancelRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger flightRequestLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// Builds the URL from clientProvider.Provider.URL, so clientProvider and its Provider must
    /// both be non-null or this throws before any request is sent.
    /// </summary>
    public async Task<ApiResponse<AirtourCancelResponseDTOModel>> SendRequestToServer(
        string reservationID,
        AirtourCancelRequestDTOModel request,
        ClientProvidersDTOModel clientProvider
    )
    {
        ApiRequest apiRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Air_Cancel",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = null,
            };

        var apiResponse = await _httpRestClient.Send<AirtourCancelResponseDTOModel>(apiRequest);

        // The exchange is logged before IsSuccess is overwritten below, so the logger receives the
        // response exactly as Send returned it, whether it succeeded or failed.
        _flightRequestLog.Write(
            apiRequest,
            apiResponse,
            LogActionType.Reserve,
            reservationID,
            clientProvider.ClientId,
            clientProvider.ProviderId
        );

        // All three must hold: HTTP 200, a body that parsed, and the body's own Success flag. A
        // 200 whose body reports Success = false still ends up as a failure.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK && apiResponse.Response != null
            && apiResponse.Response.Success;

        return apiResponse;
    }
}
