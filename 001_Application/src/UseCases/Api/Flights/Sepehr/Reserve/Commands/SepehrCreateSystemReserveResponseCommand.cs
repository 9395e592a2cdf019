/*
 * Input for turning a lock call's outcome into a booking response. The wrapped lock response
 * decides success, the proposal supplies the price and the leg count, and the client supplies the
 * currency.
 */
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Commands
{
    public class SepehrCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public ApiResponse<SepehrLockResponseDTOModel> SepehrLockResponse { get; set; }
    }
}
