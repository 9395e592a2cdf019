/*
 * Issues a Travelist ticket through three mediator requests that run in a fixed order. First the
 * stored reserve request is turned into a provider booking request. That request is then sent with
 * the client's provider settings and the reservation ID. Last, the booking response is mapped into
 * the system's issue response. Each step awaits the one before it and takes its result as input.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using Domain.Enums;
using MediatR;
using Domain.Models.Bookings;

namespace Application.Services.Api.Flight.Travelist
{
    public class TravelistIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;

        public TravelistIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// Reports which provider this implementation serves under the shared issue contract.
        /// </summary>
        public ProviderType ProviderType => ProviderType.Travelist;

        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            var travelistBookingRequest = await _mediator.Send(new TravelistCreateIssueRequestCommand()
            {
                ReserveRequest = reserveRequest
            });

            var travelistIssueResponse = await _mediator.Send(new TravelistBookingCommand()
            {
                TravelistBookingRequest = travelistBookingRequest,
                ClientProvider = clientProvider,
                ReservationID = reserveRequest.ReservationID
            });

            // The mapping step gets both the provider's booking response and the original reserve
            // request, so the system response can draw on either of them.
            return await _mediator.Send(new TravelistCreateSystemIssueResponseCommand()
            {
                 TravelistBookingResponse = travelistIssueResponse,
                 ClientProvider = clientProvider,
                 ReservationID = reserveRequest.ReservationID,
                 ReserveRequest = reserveRequest
            }); 
        }
    }

}
