/*
 * Converts an AirviaTech issue result into the system's IssueTicketResponseDTOModel. Success, the
 * booking references and the error fields are taken from the provider response. The reservation id
 * and total price come from the stored request, and the currency comes from the client. The work
 * is synchronous and wrapped in a completed task.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Handler.Commands
{
    internal class AirviaTechCreateSystemIssueResponseCommandHandler : IRequestHandler<AirviaTechCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(AirviaTechCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Only the wrapper's IsSuccess flag decides success; the contents of the body do not.
            bool isIssued = inputParams.AirviaTechIssueResponse.IsSuccess;

            // On success, the PNRs and order ids of all orders are joined with " - ". For example,
            // orders with PNRs ABC123 and DEF456 give the Reference "ABC123 - DEF456". When the
            // body is null, the error fields hold a fixed code and the invalid-response message.
            // Otherwise they hold the first provider message's code and text, or null if there is
            // none, and this is true even on success. PriceChanged is always false, and the
            // timestamp uses the round-trip "o" format.
            var response = new IssueTicketResponseDTOModel()
            {
                Successful = isIssued,
                Status = isIssued ? "Successful" : "Failed",
                RequestType = 1,
                Reference = isIssued
                    ? string.Join(" - ", inputParams.AirviaTechIssueResponse?.Response?.orders?.Select(c => c.pnrDetail.header.pnr))
                    : null,
                ReservationID = inputParams.Request.ReservationID,
                ReservationNo = isIssued
                    ? string.Join(" - ", inputParams.AirviaTechIssueResponse?.Response?.orders?.Select(c => c.orderId.ToString()))
                    : null,
                ErrorCode = inputParams.AirviaTechIssueResponse.Response is null
                ? "FM408"
                : inputParams.AirviaTechIssueResponse.Response.messages.FirstOrDefault()?.code.ToString(),
                ErrorMessage = inputParams.AirviaTechIssueResponse.Response is null
                ? Objects.Panel.SystemCommonMessage.InvalidResponseFromProvider
                : inputParams.AirviaTechIssueResponse.Response.messages.FirstOrDefault()?.text,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.Request.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            };

            return Task.FromResult(response);
        }
    }
}
