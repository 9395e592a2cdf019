/*
 * Requests price details for a reservation from an AirviaTech provider with a bearer-authenticated
 * JSON POST. When the provider replies with an error, the client tries to turn the error body into
 * the price-detail response. The exchange is logged under the Reserve action with the reservation,
 * client and provider ids. The response is returned with IsSuccess recomputed from the status and
 * the body's success flag.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechPriceDetailsRestClient : IScoped, IAirviaTechPriceDetailsRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public AirviaTechPriceDetailsRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger flightRequestLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// The reservation id is used only for logging and is not sent to the provider.
    /// </summary>
    public async Task<
        ApiResponse<AirviaTechPriceDetailResponseDTOModel>
    > SendRequest(
        AirviaTechPriceDetailRequestDTOModel request,
        string reservationID,
        ClientProvidersDTOModel clientProvider
    )
    {
        // The API key and base URL are read from clientProvider.Provider; the Authorization header
        // carries the key as a bearer token.
        ApiRequest flightRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/price-detail",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers =
                [
                    new KeyValuePair<string, string>(
                        "Authorization",
                        $"Bearer {clientProvider.Provider.APIKey}"
                    ),
                ],
            };

        // The callback receives the error response and attempts to deserialize its Content as a
        // price-detail DTO, so provider error messages can be surfaced. Exceptions from that
        // attempt are swallowed, and Response stays as Send left it.
        var apiResponse = await _httpRestClient.Send<AirviaTechPriceDetailResponseDTOModel>(
            flightRequest,
            (errorResponse) =>
            {
                try
                {
                    errorResponse.Response = JsonConvert.DeserializeObject<AirviaTechPriceDetailResponseDTOModel>(
                        errorResponse.Content
                    );
                }
                catch { }
            }
        );

        // This call is logged under the Reserve action, the same action the make-reservation
        // client uses for its call.
        _flightRequestLog.Write(
            flightRequest,
            apiResponse,
            LogActionType.Reserve,
            reservationID,
            clientProvider.ClientId,
            clientProvider.ProviderId
        );

        // Success requires HTTP 200, a parsed body and success = true. A 200 whose body says
        // success = false is returned as a failure with the body intact.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK
            && apiResponse.Response != null
            && apiResponse.Response.success;

        return apiResponse;
    }
}
