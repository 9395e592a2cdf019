/*
 * Maps a Charter ticket issue reply onto the system's common issue response. Success comes from
 * the API call's IsSuccess flag. The PNR, error details and pending time limit come from the
 * provider body, while the price and pending flag come from the stored reserve request. No I/O is
 * done; the result is returned as a completed task.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.Charter.Issue.Commands;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter.Issue.Handler.Commands
{
    class CharterCreateSystemIssueResponseCommandHandler : IRequestHandler<CharterCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(CharterCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // IsSuccess drives both Successful and the "Successful" or "Failed" status text.
            var issueStatus = inputParams.CharterIssueResponse.IsSuccess;

            return Task.FromResult(new IssueTicketResponseDTOModel
            {
                Successful = issueStatus,
                Status = issueStatus ? "Successful" : "Failed",
                RequestType = (short)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.reservationID,
                Reference = inputParams.CharterIssueResponse.Response?.Result?.Order.PNR,
                ErrorCode = inputParams.CharterIssueResponse.Response != null ? inputParams.CharterIssueResponse.Response.Messages.First().Code.ToString() : "FM408",
                ErrorMessage = inputParams.CharterIssueResponse.Response != null ? inputParams.CharterIssueResponse.Response.Messages.First().Detail.ToString() : SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                IsPendingIssuance = inputParams.reserveRequest.RequestFlightProposal.IsPendingIssuance,
                PendingIssuanceTimeLimit = inputParams.CharterIssueResponse.Response?.Result?.Order.PendingIssuanceTimeLimit,
                TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            });
        }
    }
}
