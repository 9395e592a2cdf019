/*
 * Turns the raw Airtour issue reply into the system's generic issue-ticket response. The
 * reservation ID, total price and currency come from the caller's data. Status, reference, errors
 * and the price-change flag come from the provider reply. Successful copies IsSuccess as it is,
 * and nothing further checks the reference or the price change.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.Airtour.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Handler.Commands;
/// <summary>
/// airtourIssueResponse, reserveRequest.RequestFlightProposal and ClientProvider.Client.Currency
/// are read without checks, so all must be present; only the inner Response may be null. When
/// Response is null, ErrorCode becomes "FM408" and ErrorMessage becomes the
/// invalid-provider-response message. Otherwise both come from Response.Error and stay null if it
/// has no error.
/// </summary>
internal class AirtourCreateSystemIssueResponseCommandHandler : IRequestHandler<AirtourCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
{
    /// <summary>
    /// Airtour Create System Issue Response Command
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<IssueTicketResponseDTOModel> Handle(AirtourCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // Prepare response of issue model to return
        IssueTicketResponseDTOModel response = new IssueTicketResponseDTOModel
        {
            Successful = inputParams.airtourIssueResponse.IsSuccess,
            Status = inputParams.airtourIssueResponse.IsSuccess ? "Successful" : "Failed",
            RequestType = (int)Enums.Shared.RequestTypes.Issue,
            ReservationID = inputParams.reservationID,
            Reference = inputParams.airtourIssueResponse.Response?.AirReservation?.BookingReferenceID?.Id,
            ErrorCode = inputParams.airtourIssueResponse.Response != null ? inputParams.airtourIssueResponse.Response?.Error?.Code : "FM408",
            ErrorMessage = inputParams.airtourIssueResponse.Response != null ? inputParams.airtourIssueResponse.Response?.Error?.Message : SystemCommonMessage.InvalidResponseFromProvider,
            EndUserMessageCode = null,
            EndUserMessage = inputParams.airtourIssueResponse.Response?.Message,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = inputParams.airtourIssueResponse.Response?.PriceChange is not null ? inputParams.airtourIssueResponse.Response?.PriceChange.Value : false
        };
        // The mapping does no I/O, so the response is returned as a completed task.
        return Task.FromResult(response);
    }
}
