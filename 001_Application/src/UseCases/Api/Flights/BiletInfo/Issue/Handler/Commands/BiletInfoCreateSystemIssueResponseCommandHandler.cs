/*
 * Converts a provider issue response into the system's issue-ticket response synchronously,
 * combining it with the reservation id, the price of the stored reserve request's proposal, and
 * the client's currency.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.BiletInfo.Issue.Commands;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Handler.Commands
{
    internal class BiletInfoCreateSystemIssueResponseCommandHandler : IRequestHandler<BiletInfoCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(BiletInfoCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Success follows the ApiResponse's IsSuccess flag, and Reference is read only on
            // success. When Response is null, ErrorCode falls back to FM408 and ErrorMessage to
            // the invalid-provider-response message, while the end-user fields and ReservationNo
            // become null. TotalPrice comes from the reserve request's proposal, PriceChanged is
            // always false, and RequestDateTime is the current UTC time in round-trip o format.
            var isSuccess = inputParams.BiletInfoIssueResponse.IsSuccess;
            return Task.FromResult(new IssueTicketResponseDTOModel
            {
                Successful = isSuccess,
                Status = isSuccess ? "Successful" : "Failed",
                RequestType = 1,
                ReservationID = inputParams.ReservationID,
                Reference = isSuccess ? inputParams.BiletInfoIssueResponse.Response.Reference : null,
                ReservationNo = inputParams.BiletInfoIssueResponse.Response?.ReservationID,
                ErrorCode = inputParams.BiletInfoIssueResponse.Response != null ? inputParams.BiletInfoIssueResponse.Response.ErrorCode : "FM408",
                ErrorMessage = inputParams.BiletInfoIssueResponse.Response != null ? inputParams.BiletInfoIssueResponse.Response.ErrorMessage : SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = inputParams.BiletInfoIssueResponse.Response?.EndUserMessageCode,
                EndUserMessage = inputParams.BiletInfoIssueResponse.Response?.EndUserMessage,

                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.ReserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            });
        }
    }
}
