/*
 * Input for building a reserve request body. Its handler reads the basket id and ticket lists from
 * the allocate response, and the passengers from the booking request.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using MediatR;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Reserve.Request;
namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaCreateReserveRequestCommand: IRequest<TurnaReserveRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public TurnaAllocateResponseDTOModel TurnaAllocateResponse { get; set; }
        public BookingRequestDTOModel request { get; set; }
    }
}
