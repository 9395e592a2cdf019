/*
 * Reserves a Sepehr flight proposal in three steps. It builds a lock request from the search and
 * the proposal, sends the lock under the reservation ID, and maps the lock response into the
 * system booking response. The three MediatR sends run strictly in sequence, each using the
 * previous result.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Sepehr.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Sepehr
{
    public class SepehrReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType { get { return ProviderType.Sepehr; } }


        public SepehrReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {

            SepehrLockRequestDTOModel sepehrLockRequest = await _mediator.Send(new SepehrCreateLockRequestCommand
            {
                ClientProvider = clientProvider,
                flightSearch = flightSearch,
                flightSearchProposal = flightSearchProposal
            });

            // No success or price check is made here. The lock response goes straight to mapping,
            // whatever the outcome.
            var sepehrLockResponse = await _mediator.Send(new SepehrLockCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                SepehrLockRequestDTOModel = sepehrLockRequest
            });


            // The booking request contributes only its ReservationID. The proposal is passed to
            // mapping together with the lock response.
            var reserveResponse = await _mediator.Send(new SepehrCreateSystemReserveResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                SepehrLockResponse = sepehrLockResponse
            });

            return reserveResponse;
        }
    }
}
