/*
 * Maps a commit-transaction ApiResponse onto the system's issue-ticket response without making any
 * further calls. Success and status follow the ApiResponse flag alone, while the reference,
 * reservation number and error details are read from the reply body and header. The total price
 * comes from the stored reserve request and the currency from the client.
 */
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.Paximum.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Issue.Handler.Commands;

internal class PaximumCreateSystemIssueResponseCommandHandler : IRequestHandler<PaximumCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
{
    public Task<IssueTicketResponseDTOModel> Handle(PaximumCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
    {
        bool isSuccessfulCommit = inputParams.paximumCommitTransactionResponse.IsSuccess;
        IssueTicketResponseDTOModel issueResponse = new()
        {
            Successful = isSuccessfulCommit,
            Status = isSuccessfulCommit ? "Successful" : "Failed",
            RequestType = 1,
            ReservationID = inputParams.reservationID,
            Reference = inputParams.paximumCommitTransactionResponse.Response?.Body?.ReservationData?.ReservationInfo?.AgencyReservationNumber,
            ReservationNo = inputParams.paximumCommitTransactionResponse.Response?.Body?.ReservationNumber,
            ErrorCode = inputParams.paximumCommitTransactionResponse.Response == null ? "FM408" : inputParams.paximumCommitTransactionResponse.Response.Header?.Messages.First()?.Id?.ToString(),
            ErrorMessage = inputParams.paximumCommitTransactionResponse.Response == null ? SystemCommonMessage.InvalidResponseFromProvider : inputParams.paximumCommitTransactionResponse.Response.Header?.Messages.First()?.Message,
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = false
        };

        // When the reply carries no agency reservation number, the reference recorded with the
        // original reserve request is reported instead, so issue responses still carry a
        // reference.
        if (string.IsNullOrWhiteSpace(issueResponse.Reference))
        {
            issueResponse.Reference = inputParams.reserveRequest.Reference;
        }

        return Task.FromResult(issueResponse);
    }
}
