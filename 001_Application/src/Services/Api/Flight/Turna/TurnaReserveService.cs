/*
 * Reserves a Turna flight in two provider rounds, with a status gate between them. An allocate
 * request is built from the search and the chosen proposal, then sent. A status query then judges
 * the allocate response against the proposal's TotalPriceRef. If the status is invalid, a failed
 * booking response carrying the query's error code is returned at once. Otherwise a reserve
 * request is built from the allocation payload and the incoming booking request. It is then sent,
 * and its response is mapped into the system booking response. The client provider, reservation ID
 * and proposal go with each provider call and each mapping.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using Application.UseCases.Api.Flights.Turna.Reserve.Queries;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Turna
{
    public class TurnaReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;

        public TurnaReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public ProviderType ProviderType => ProviderType.Turna;

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            // Building the allocate request is the only step that reads the flight search.
            var turnaAllocateRequest = await _mediator.Send(new TurnaCreateAllocateRequestCommand()
            {
                ClientProvider = clientProvider,
                flightSearch = flightSearch,
                flightSearchProposal = flightSearchProposal
            });

            var turnaAllocateResponse = await _mediator.Send(new TurnaAllocateCommand() 
            { 
                ClientProvider = clientProvider, 
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                turnaAllocateRequest = turnaAllocateRequest
            }
            );
            
            // Check Status
            var allocateResponseStatus = await _mediator.Send(new TurnaGetAllocateStatusQuery() 
            {
                turnaAllocateResponse = turnaAllocateResponse, totalPriceRef = flightSearchProposal.TotalPriceRef
            });
            if (!allocateResponseStatus.IsValid)
            {
                // On an invalid status the query's FlightErrorCode goes into the failed response
                // together with the allocation payload, and no reserve request is built or sent.
                return await _mediator.Send(new TurnaCreateSystemReserveFailedResponseCommand() 
                { 
                    FlightErrorCode = allocateResponseStatus.FlightErrorCode,
                    ClientProvider = clientProvider,
                    reservationID = reserveRequest.ReservationID,
                    flightSearchProposal = flightSearchProposal,
                    turnaAllocateResponse = turnaAllocateResponse.Response
                });
            }



            // The reserve request is built from the allocation's payload, so it can only be made
            // after the allocation has passed the status check above.
            var turnaReserveRequest = await _mediator.Send(new TurnaCreateReserveRequestCommand() 
            { 
                ClientProvider = clientProvider, 
                TurnaAllocateResponse = turnaAllocateResponse.Response, 
                request = reserveRequest 
            });

            var turnaReserveResponse = await _mediator.Send(new TurnaReserveCommand() 
            { 
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                turnaReserveRequest = turnaReserveRequest
            });
            

            // The reserve response is mapped without a status check of its own, unlike the
            // allocation step.
            var bookingResponse = await _mediator.Send(new TurnaCreateSystemReserveResponseCommand() 
            { 
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                flightSearchProposal = flightSearchProposal,
                turnaReserveResponse = turnaReserveResponse
            });
            

            return bookingResponse;
        }
    }

}
