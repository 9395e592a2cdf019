/*
 * Builds the system's failed-issue response from an Asialuxe booking reply. Successful is always
 * false and Status is always "Failed". Reservation ID, reference and total price come from the
 * stored reserve request, the error code and message come from the provider reply, and the
 * currency comes from the client's settings.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Handler.Queries
{
    public class AsialuxeCreateSystemIssueFailedResponseQueryHandler : IRequestHandler<AsialuxeCreateSystemIssueFailedResponseQuery, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(AsialuxeCreateSystemIssueFailedResponseQuery inputParams, CancellationToken cancellationToken)
        {
            return Task.FromResult(new IssueTicketResponseDTOModel
            {
                Successful = false,
                Status = "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.reserveRequest.ReservationID,
                Reference = inputParams.reserveRequest.Reference,
                ReservationNo = null,
                ErrorCode = inputParams.AsialuxeBookFlightResponse.Response.error.GetValueOrDefault().ToString(),
                ErrorMessage = inputParams.AsialuxeBookFlightResponse.Response.message,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false,
            });
        }
    }
}
