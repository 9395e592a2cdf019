/*
 * Reserves a Travelist flight in two mediator steps. An offer check is sent, keyed by the chosen
 * proposal's external reference. Its result is then mapped into the system booking response. The
 * reservation ID and the client's provider settings go with both requests. Nothing is sent to the
 * provider after the offer check.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Travelist.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Travelist
{
    public class TravelistReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;

        public TravelistReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public ProviderType ProviderType => ProviderType.Travelist;

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            // The proposal's external reference becomes buy_id, the only field set on the check
            // request.
            var travelistCheckOfferResponse = await _mediator.Send(new TravelistCheckOfferCommand()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                TravelistCheckOfferRequest = new TravelistCheckOfferRequestDTOModel()
                {
                    buy_id = flightSearchProposal.FlightProposalReferenceEx
                }
            });

            // No status test is made between the two steps, so the check response reaches the
            // mapping step as it is, together with the proposal it was made for.
            return await _mediator.Send(new TravelistCreateSystemReserveResponseCommand()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                FlightSearchProposal = flightSearchProposal,
                TravelistCheckOfferResponse = travelistCheckOfferResponse,
            });
        }
    }

}
