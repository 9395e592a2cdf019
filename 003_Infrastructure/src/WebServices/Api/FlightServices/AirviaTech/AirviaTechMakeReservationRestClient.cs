/*
 * Places a reservation with an AirviaTech provider through a bearer-authenticated JSON POST to its
 * make-reservation endpoint. An error reply is still parsed into the reservation response type
 * where possible. The exchange is logged under the Reserve action with the reservation, client and
 * provider ids. Success is then derived from the status code and the body's success field.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechMakeReservationRestClient : IScoped, IAirviaTechMakeReservationRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public AirviaTechMakeReservationRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger flightRequestLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// Base URL and API key both come from clientProvider.Provider, while the log ids come from
    /// clientProvider itself. The object must therefore have both levels populated.
    /// </summary>
    public async Task<
        ApiResponse<AirviaTechMakeReservationResponseDTOModel>
    > SendRequest(
        AirviaTechMakeReservationRequestDTOModel request,
        string reservationID,
        ClientProvidersDTOModel clientProvider
    )
    {
        ApiRequest flightRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/make-reservation",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0d,
                Headers =
                [
                    new KeyValuePair<string, string>(
                        "Authorization",
                        $"Bearer {clientProvider.Provider.APIKey}"
                    ),
                ],
            };

        // The callback receives an error response and tries to deserialize its raw Content into
        // the normal DTO. This keeps any structured failure message from the provider available to
        // the caller. Any deserialization exception is discarded, so an unparseable body leaves
        // Response untouched rather than failing the call.
        var apiResponse = await _httpRestClient.Send<AirviaTechMakeReservationResponseDTOModel>(
            flightRequest,
            (errorResponse) =>
            {
                try
                {
                    errorResponse.Response = JsonConvert.DeserializeObject<AirviaTechMakeReservationResponseDTOModel>(
                        errorResponse.Content
                    );
                }
                catch { }
            }
        );

        // The log call comes after the callback, so it records the parsed error body when one was
        // recovered.
        _flightRequestLog.Write(
            flightRequest,
            apiResponse,
            LogActionType.Reserve,
            reservationID,
            clientProvider.ClientId,
            clientProvider.ProviderId
        );

        // The order of these checks matters: Response is tested for null before success is read.
        // For example, a 400 with a parsed body has IsSuccess false regardless of its success
        // value.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK
            && apiResponse.Response != null
            && apiResponse.Response.success;

        return apiResponse;
    }
}
