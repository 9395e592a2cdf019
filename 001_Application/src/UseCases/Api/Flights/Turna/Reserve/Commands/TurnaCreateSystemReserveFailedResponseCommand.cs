/*
 * Input for turning a failed reserve attempt into a BookingResponseDTOModel. In its handler, FM205
 * gives a price-changed failure, and any other code, null included, gives FM500 with the allocate
 * response's Name as the message.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Partners;
using Application.Enums.Api;
using Domain.MongoModels.Bookings;
using MediatR;
using System.Reflection.Emit;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaCreateSystemReserveFailedResponseCommand: IRequest<BookingResponseDTOModel>
    {
        public FlightErrorCode? FlightErrorCode { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public TurnaAllocateResponseDTOModel? turnaAllocateResponse { get; set; } 
    }
}
