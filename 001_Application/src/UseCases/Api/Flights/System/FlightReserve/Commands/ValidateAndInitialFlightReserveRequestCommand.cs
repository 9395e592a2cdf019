/*
 * Asks for a booking request to be validated, normalized and returned.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    public class ValidateAndInitialFlightReserveRequestCommand : IRequest<BookingRequestDTOModel>
    {
        public BookingRequestDTOModel Request { get; set; }
    }
}
