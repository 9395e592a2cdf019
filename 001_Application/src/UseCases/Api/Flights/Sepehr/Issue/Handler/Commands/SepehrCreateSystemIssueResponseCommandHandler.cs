/*
 * Turns a raw Sepehr issue ApiResponse into the system issue ticket response. Success comes from
 * the ApiResponse, while price and currency come from the stored reservation and the client.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.Sepehr.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Handler.Commands
{
    internal class SepehrCreateSystemIssueResponseCommandHandler : IRequestHandler<SepehrCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(SepehrCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // IsSuccess alone sets Successful and Status. The error fields are filled from the
            // provider body whenever that body exists, even on success.
            bool isSuccess = inputParams.SepehrIssueResponse.IsSuccess;
            // When Response is null, Reference is null and a fixed code with the invalid-response
            // message is used. The timestamp is the current UTC time in round-trip format, and
            // PriceChanged is always false here.
            return Task.FromResult(new IssueTicketResponseDTOModel()
            {
                Successful = isSuccess,
                Status = isSuccess ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.reservationID,
                Reference = inputParams.SepehrIssueResponse.Response?.LocalPnr,
                ErrorCode = inputParams.SepehrIssueResponse.Response != null ? inputParams.SepehrIssueResponse.Response?.ExceptionType : "FM408",
                ErrorMessage = inputParams.SepehrIssueResponse.Response != null ? inputParams.SepehrIssueResponse.Response?.ErrorMessage : Objects.Panel.SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            });
        }
    }
}
