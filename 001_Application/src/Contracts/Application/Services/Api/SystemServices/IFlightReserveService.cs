/*
 * Client-facing reserve contract: takes the booking request and the calling client's id, and
 * returns the booking response.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightReserveService
    {
        public Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel request, int clientId);
    }
}
