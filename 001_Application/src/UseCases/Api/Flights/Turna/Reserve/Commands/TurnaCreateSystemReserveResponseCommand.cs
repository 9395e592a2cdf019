/*
 * Input for mapping the provider's wrapped reserve result into the system BookingResponseDTOModel.
 * The reservation id is echoed back, and the proposal's TotalPrice and the client's currency fill
 * the price fields.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using MediatR;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaCreateSystemReserveResponseCommand: IRequest<BookingResponseDTOModel>
    {
       
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal {  get; set; }
        public ApiResponse<TurnaReserveResponseDTOModel> turnaReserveResponse { get; set; }
    }
}
