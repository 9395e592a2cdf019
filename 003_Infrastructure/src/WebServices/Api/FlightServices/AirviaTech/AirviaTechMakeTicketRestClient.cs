/*
 * Issues tickets for a reservation with an AirviaTech provider by a bearer-authenticated JSON POST
 * to the make-ticket endpoint. It attempts to read error replies into the issue response type,
 * then logs the exchange under the Ticket action with the reservation, client and provider ids. It
 * returns the response with IsSuccess set from the HTTP status and the body's flag. The response
 * type is shared with the ticket-reservation client.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Issue.MakeTicket;
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;

namespace Infrastructure.WebServices.Api.FlightServices.AirviaTech;

public class AirviaTechMakeTicketRestClient : IScoped, IAirviaTechMakeTicketRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public AirviaTechMakeTicketRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger flightRequestLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// AirviaTechIssueResponseDTOModel is the same response type that
    /// AirviaTechTicketReservationRestClient returns, so callers can handle both issue paths alike.
    /// </summary>
    public async Task<
        ApiResponse<AirviaTechIssueResponseDTOModel>
    > SendRequest(
        AirviaTechMakeTicketRequestDTOModel request,
        string reservationID,
        ClientProvidersDTOModel clientProvider
    )
    {
        ApiRequest flightRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/api/make-ticket",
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

        // The callback gets an error response and tries to deserialize its Content into the issue
        // DTO, so a failed issue still carries the provider's body. Parse exceptions are caught
        // and ignored, leaving Response as it was.
        var apiResponse = await _httpRestClient.Send<AirviaTechIssueResponseDTOModel>(
            flightRequest,
            (errorResponse) =>
            {
                try
                {
                    errorResponse.Response = JsonConvert.DeserializeObject<AirviaTechIssueResponseDTOModel>(
                        errorResponse.Content
                    );
                }
                catch { }
            }
        );

        // Logging happens after any recovered error body is set, so the log holds the parsed
        // details when they exist.
        _flightRequestLog.Write(
            flightRequest,
            apiResponse,
            LogActionType.Ticket,
            reservationID,
            clientProvider.ClientId,
            clientProvider.ProviderId
        );

        // A ticket counts as issued only with status 200, a non-null body and success = true. A
        // 500 with a parsed body still returns false.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK
            && apiResponse.Response != null
            && apiResponse.Response.success;

        return apiResponse;
    }
}
