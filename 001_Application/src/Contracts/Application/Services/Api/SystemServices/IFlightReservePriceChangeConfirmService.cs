/*
 * Client-facing contract for confirming a reservation price change: takes the confirm request and
 * the client id, and returns a booking response.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightReservePriceChangeConfirmService
    {
        public Task<BookingResponseDTOModel> Handle(ReservePriceChangeConfirmRequestDTOModel request, int clientId);
    }
}
