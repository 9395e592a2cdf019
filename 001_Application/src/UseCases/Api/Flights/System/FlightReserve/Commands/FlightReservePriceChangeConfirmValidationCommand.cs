/*
 * Asks for a stored reservation to be validated when a changed price is confirmed, in the context
 * of a client provider.
 */
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    public class FlightReservePriceChangeConfirmValidationCommand : IRequest<Unit>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public RequestsModel reserveRequest { get; set; }
    }
}
