/*
 * Asks for a stored reservation to be checked against the client and provider's credit before
 * issuing.
 */
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Commands
{
    public class FlightIssueValidationCommand : IRequest<Unit>
    {
        public RequestsModel ReserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
    }
}
