/*
 * Reserves a Leopard flight only after revalidating the chosen proposal with the provider. A
 * revalidation request is built and sent, and a query then decides from the reply, the passenger
 * count and the proposal's reference total price whether the fare still holds. If it does not, a
 * failed system booking response carrying the error code is returned and no reservation is sent.
 * Otherwise the reservation request is built, sent and mapped into the system booking response.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using Application.UseCases.Api.Flights.Leopard.Reserve.Queries;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Leopard
{
    public class LeopardReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Leopard;
        public LeopardReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            var leopardRevalidateRequest = await _mediator.Send(new LeopardCreateRevalidationRequestCommand
            {
                ClientProvider = clientProvider,
                flightSearchProposal = flightSearchProposal
            });

            var leopardRevalidationResponse = await _mediator.Send(new LeopardRevalidationCommand
            {
                ClientProvider = clientProvider,
                ReservationID = reserveRequest.ReservationID,
                LeopardRevalidateRequest = leopardRevalidateRequest
            });

            // passengerCount sums only the search's adult and child counts; for example, 2 adults
            // and 1 child give 3.
            var leopardValidateFlightStatus = await _mediator.Send(new LeopardGetRevalidateStatusQuery
            {
                leopardRevalidationResponse = leopardRevalidationResponse,
                passengerCount = (flightSearch.AdultCount + flightSearch.ChildCount),
                netTotalPriceRef = flightSearchProposal.TotalPriceRef
            });

            // On failure the method returns before the reserve request is built, so the provider
            // receives only the revalidation call.
            if (!leopardValidateFlightStatus.IsValid)
            {
                // The failed response is built from the revalidation reply's Response, the search
                // and the proposal, not from any reservation reply.
                return await _mediator.Send(new LeopardCreateSystemReserveFailedResponseCommand
                {
                    FlightErrorCode = leopardValidateFlightStatus.FlightErrorCode,
                    ClientProvider = clientProvider,
                    reservationID = reserveRequest.ReservationID,
                    flightSearchProposal = flightSearchProposal,
                    leopardRevalidateResponse = leopardRevalidationResponse.Response,
                    flightSearch = flightSearch
                });
            }

            // The reserve request is built from the booking request and the proposal only; nothing
            // from the revalidation reply is passed into it.
            var leopardReserveRequest = await _mediator.Send(new LeopardCreateReserveRequestCommand
            {
                request = reserveRequest,
                flightSearchProposal = flightSearchProposal
            });

            var leopardReserveResponse = await _mediator.Send(new LeopardReserveCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                leopardReserveRequestDTOModel = leopardReserveRequest
            });

            // Unlike the revalidation result, the reserve reply goes straight to the mapper with
            // no status check here.
            return await _mediator.Send(new LeopardCreateSystemReserveResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                leopardReserveResponse = leopardReserveResponse
            });
        }
    }
}
