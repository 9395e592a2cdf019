/*
 * Issues tickets for reservations held with AirviaTech through a chain of MediatR requests. One of
 * two ticketing commands is chosen from the proposal reference, and its result is turned into the
 * system issue response. Only when that ticketing call succeeded are ticket details fetched and
 * attached to the response. The reservation request and client provider are passed unchanged to
 * both the ticketing and the response commands.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Commands;
using MediatR;

namespace Application.Services.Api.Flight.AirviaTech
{
    public class AirviaTechIssueService : IFlightIssueProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.AirviaTech;
        #endregion

        #region Constructors
        public AirviaTechIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            // The reference is a pipe-separated string, and its third field (index 2) selects the
            // ticketing path; for example "a|b|1" yields "1". A reference with fewer than three
            // fields makes the indexer throw IndexOutOfRangeException.
            var provider = reserveRequest.RequestFlightProposal.FlightProposalReferenceEx.Split('|')[2];

            // Only the exact value "1" sends the ticket-reservation command; any other value,
            // including an empty field, sends the make-ticket command. Both results land in one
            // variable, so both commands return the same response type.
            var airviaTechIssueResponse = provider == "1"
                ? await _mediator.Send(new AirviaTechTicketReservationCommand() { ReserveRequest = reserveRequest, ClientProvider = clientProvider })
                : await _mediator.Send(new AirviaTechMakeTicketCommand() { ReserveRequest = reserveRequest, ClientProvider = clientProvider });

            AirviaTechCreateSystemIssueResponseCommand airviaTechCreateSystemIssueResponseCommand = new() { ClientProvider = clientProvider, Request = reserveRequest, AirviaTechIssueResponse = airviaTechIssueResponse };
            // The system response is built before the success check, so a failed ticketing still
            // yields a response object.
            IssueTicketResponseDTOModel issueResponse = await _mediator.Send(airviaTechCreateSystemIssueResponseCommand);

            if (airviaTechIssueResponse.IsSuccess)
            {
                AirviaTechFetchTicketsInfoQuery airviaTechFetchTicketsInfoQuery = new() { AirviaTechIssueResponse = airviaTechIssueResponse.Response };
                var retrieveTicket = await _mediator.Send(airviaTechFetchTicketsInfoQuery);

                // A null lookup result leaves RetrieveTicketInfo as the response handler set it.
                if (retrieveTicket != null)
                {
                    issueResponse.RetrieveTicketInfo = retrieveTicket;
                }
            }
            
            return issueResponse;
        }
        #endregion
    }
}
