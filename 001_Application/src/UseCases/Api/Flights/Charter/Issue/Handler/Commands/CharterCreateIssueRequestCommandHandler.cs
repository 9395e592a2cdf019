/*
 * Builds the provider's ticket-issue request by parsing the reservation's ReservationIDEx into the
 * order key GUID; no provider call is made and the result is returned as an already completed
 * task.
 */
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.UseCases.Api.Flights.Charter.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Issue.Handler.Commands
{
    internal class CharterCreateIssueRequestCommandHandler : IRequestHandler<CharterCreateIssueRequestCommand, CharterTicketIssueRequestDTOModel>
    {
        public Task<CharterTicketIssueRequestDTOModel> Handle(CharterCreateIssueRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Guid.Parse throws FormatException when ReservationIDEx is not in GUID form, so
            // issuing fails here for such a reservation.
            return Task.FromResult(new CharterTicketIssueRequestDTOModel
            {
                OrderKey = Guid.Parse(inputParams.ReserveRequest.ReservationIDEx)
            });
        }
    }
}
