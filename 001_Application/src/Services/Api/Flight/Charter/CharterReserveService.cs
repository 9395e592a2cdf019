/*
 * Reserves a Charter flight in three mediator steps. The chosen search proposal and the booking
 * request are turned into a provider booking request, that request is sent with the client's
 * provider settings, and the reply is mapped into the system booking response. The proposal is
 * passed again to the last step, so the mapping can use proposal data alongside the provider
 * reply.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Charter
{
    public class CharterReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Charter;
        public CharterReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            var charterFlightBookRequest = await _mediator.Send(new CharterCreateFlightBookRequestCommand
            {
                flightSearchProposal = flightSearchProposal,
                reserveRequest = reserveRequest
            });

            // No check sits between sending and mapping; whatever the send returns goes straight
            // to the response builder.
            var charterFlightBookResponse = await _mediator.Send(new CharterFlightBookCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                CharterFlightBookRequest = charterFlightBookRequest
            });

            return await _mediator.Send(new CharterCreateSystemReserveResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                CharterFlightBookResponseResult = charterFlightBookResponse
            });
        }
    }
}
