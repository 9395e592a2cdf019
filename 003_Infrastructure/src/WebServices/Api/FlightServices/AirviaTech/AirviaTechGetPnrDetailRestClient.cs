/*
 * Fetches PNR details for a reservation from an AirviaTech provider with a bearer-authenticated
 * JSON POST. When the provider answers with an error, the client still tries to read the error
 * body into the normal response type. It then logs the exchange under the Retrieve action and
 * returns the response. Success is recomputed from the HTTP status and the body's success flag.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechGetPnrDetailRestClient : IScoped, IAirviaTechGetPnrDetailRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _providerRequestLogger;

    public AirviaTechGetPnrDetailRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger providerRequestLogger
    )
    {
        _httpRestClient = httpRestClient;
        _providerRequestLogger = providerRequestLogger;
    }

    /// <summary>
    /// The client id and the provider are passed separately rather than as a
    /// ClientProvidersDTOModel. Because of this, provider.Id, not a link record, is what ends up in
    /// the log.
    /// </summary>
    public async Task<ApiResponse<AirviaTechGetPnrDetailResponseDTOModel>> SendRequest(
        AirviaTechGetPnrDetailRequestDTOModel airviaTechGetPnrDetailRequest,
        string reservationID,
        int clientId,
        ProvidersModel provider
    )
    {
        // The Authorization header is built from provider.APIKey; a null key still produces a
        // header whose value is just "Bearer ".
        ApiRequest flightRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = airviaTechGetPnrDetailRequest,
                Url = $"{provider.URL}/api/get-pnr-detail",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0d,
                Headers =
                [
                    new KeyValuePair<string, string>(
                        "Authorization",
                        $"Bearer {provider.APIKey}"
                    ),
                ],
            };

        // The callback receives an error response and tries to parse its Content into the same
        // DTO, so the provider's own error details reach the caller. A parse failure is swallowed
        // and leaves Response as it was.
        var apiResponse = await _httpRestClient.Send<AirviaTechGetPnrDetailResponseDTOModel>(
            flightRequest,
            (errorResponse) =>
            {
                try
                {
                    errorResponse.Response = JsonConvert.DeserializeObject<AirviaTechGetPnrDetailResponseDTOModel>(
                        errorResponse.Content
                    );
                }
                catch { }
            }
        );

        // Logging sees Response after the callback may have filled it, so error bodies are logged
        // in parsed form where possible.
        _providerRequestLogger.Write(
            flightRequest,
            apiResponse,
            LogActionType.Retrieve,
            reservationID,
            clientId,
            provider.Id
        );

        // Even when the callback parsed an error body, a non-200 status keeps IsSuccess false; the
        // parsed body only carries details.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK
            && apiResponse.Response != null
            && apiResponse.Response.success;

        return apiResponse;
    }
}
