/*
 * Issues a Charter ticket by building a provider issue request from the stored reservation,
 * sending it, and mapping the reply into the system issue response. When the reply carries no
 * Response, it instead retrieves the booking through the injected auto-retrieve service and builds
 * the issue response from the retrieved ticket data. The reservation ID that is sent and mapped
 * comes from issueRequest, while the reserveRequest record supplies the booking details.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Issue.Commands;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Charter
{
    public class CharterIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;
        /// <summary>
        /// Called only on the fallback path, when the issue call comes back without a Response.
        /// </summary>
        private readonly IFlightRetrieveAutoService _flightRetrieveAutoService;
        public ProviderType ProviderType => ProviderType.Charter;
        public CharterIssueService(IMediator mediator , IFlightRetrieveAutoService flightRetrieveAutoService)
        {
            _mediator = mediator;
            _flightRetrieveAutoService = flightRetrieveAutoService;
        }

        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            var ticketIssueRequest = await _mediator.Send(new CharterCreateIssueRequestCommand
            {
                ClientProvider = clientProvider,
                ReserveRequest = reserveRequest
            });
            var ticketIssueResponse = await _mediator.Send(new CharterIssueCommand
            {
                ClientProvider = clientProvider,
                reservationID = issueRequest.ReservationID,
                CharterTicketIssueRequest = ticketIssueRequest
            });
            // A null Response does not end the call with an error: the ticket state is read back
            // from the provider instead.
            if (ticketIssueResponse.Response == null)
            {
                var responseRetrieve = await  _flightRetrieveAutoService.Handle(new SystemCallRetrieveRequestDTOModel { ReservationID = issueRequest.ReservationID });
                // Builds the issue result entirely from retrieved data, so neither clientProvider
                // nor reserveRequest is passed here.
                return await _mediator.Send(new CreateIssueResponseByRetrieveResponseCommand
                {
                    RetrieveTicketInfo = responseRetrieve
                });

            }
            return await _mediator.Send(new CharterCreateSystemIssueResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = issueRequest.ReservationID,
                reserveRequest = reserveRequest,
                CharterIssueResponse = ticketIssueResponse
            });
        }
    }
}
