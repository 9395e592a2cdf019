/*
 * Asks for a booking response to be finalized before it is returned.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    internal class FinalizeFlightReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public BookingResponseDTOModel response { get; set; }
    }
}
