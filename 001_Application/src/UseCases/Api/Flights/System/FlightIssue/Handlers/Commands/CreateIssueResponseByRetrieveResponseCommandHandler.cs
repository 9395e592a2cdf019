/*
 * Maps retrieved ticket information into an issue-ticket response. Success, status text,
 * reservation, reference, price and messages are copied, and the request type is stamped as Issue.
 * The end-user message fields are left null, and the request time is set to the current UTC time
 * in round-trip ("o") format.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Handlers.Commands
{
    internal class CreateIssueResponseByRetrieveResponseCommandHandler
        : IRequestHandler<CreateIssueResponseByRetrieveResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(CreateIssueResponseByRetrieveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // RetrieveTicketInfo must be non-null: most properties are read from it directly.
            // Status is "Successful" or "Failed" depending only on IsSuccess.
            var response = new IssueTicketResponseDTOModel
            {
                Successful = inputParams.RetrieveTicketInfo.IsSuccess,
                Status = inputParams.RetrieveTicketInfo.IsSuccess ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.RetrieveTicketInfo.ReservationID,
                Reference = inputParams.RetrieveTicketInfo.Reference,
                ErrorCode = inputParams.RetrieveTicketInfo.MessageCode,
                ErrorMessage = inputParams.RetrieveTicketInfo.MessageText,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.RetrieveTicketInfo.TotalPrice,
                Currency = inputParams.RetrieveTicketInfo?.Currency,
                PriceChanged = inputParams.RetrieveTicketInfo.PriceChanged
            };

            return Task.FromResult(response);
        }
    }
}
