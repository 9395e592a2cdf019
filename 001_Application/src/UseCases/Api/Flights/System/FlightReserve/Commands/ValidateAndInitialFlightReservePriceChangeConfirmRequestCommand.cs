/*
 * Asks for a price-change confirmation request to be validated and returned for further
 * processing.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    internal class ValidateAndInitialFlightReservePriceChangeConfirmRequestCommand : IRequest<ReservePriceChangeConfirmRequestDTOModel>
    {
        public ReservePriceChangeConfirmRequestDTOModel request { get; set; }
    }
}
