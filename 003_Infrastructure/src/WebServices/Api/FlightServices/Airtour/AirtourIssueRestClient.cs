/*
 * Sends a ticket-issue request for a reservation to the Airtour provider as a JSON REST call. It
 * logs the request and response under the Ticket action with the reservation, client and provider
 * ids, then returns the response with IsSuccess recomputed. The class works in the same way as the
 * Airtour cancel client; only the endpoint, the DTO types and the log action differ.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;

namespace Infrastructure.WebServices.Api.FlightServices.Airtour;

public class AirtourIssueRestClient : IAirtourIssueRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _flightRequestLog;

    public AirtourIssueRestClient(
        IHttpRestClient httpRestClient,
        IProviderRequestLogger flightRequestLog
    )
    {
        _httpRestClient = httpRestClient;
        _flightRequestLog = flightRequestLog;
    }

    /// <summary>
    /// The target is the provider's Air_Issue path; clientProvider.Provider supplies the base URL,
    /// so it must be set before calling.
    /// </summary>
    public async Task<
        ApiResponse<AirtourIssueTicketResponseDTOModel>
    > SendRequestToServer(
        string reservationID,
        AirtourIssueTicketRequestDTOModel request,
        ClientProvidersDTOModel clientProvider
    )
    {
        ApiRequest apiRequest =
            new()
            {
                ApiType = ApiType.Rest,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Air_Issue",
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = null,
            };

        var apiResponse = await _httpRestClient.Send<AirtourIssueTicketResponseDTOModel>(apiRequest);

        // Logging happens before the success flag is reassigned, so whatever IsSuccess Send
        // produced is what the log call sees.
        _flightRequestLog.Write(
            apiRequest,
            apiResponse,
            LogActionType.Ticket,
            reservationID,
            clientProvider.ClientId,
            clientProvider.ProviderId
        );

        // A call counts as successful only if the status is 200, the body parsed, and
        // Response.Success is true. For example, a 200 with a null body yields false.
        apiResponse.IsSuccess =
            apiResponse.StatusCode == System.Net.HttpStatusCode.OK && apiResponse.Response != null
            && apiResponse.Response.Success;

        return apiResponse;
    }
}
