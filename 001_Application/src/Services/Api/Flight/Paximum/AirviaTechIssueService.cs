/*
 * Issues tickets for reservations of the Airvia provider type by committing a Paximum transaction,
 * then mapping the commit result into the shared system issue response. Both steps go through
 * MediatR and run one after the other, and the second uses the first one's output. The
 * issueRequest argument is never read.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Paximum.Issue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Paximum
{
    public class AirviaTechIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType { get { return ProviderType.Airvia; } }

        public AirviaTechIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            // The commit is keyed by both ReservationID and ReservationIDEx from the stored
            // request.
            var paximumCommitTransactionResponse = await _mediator.Send(new PaximumCommitTransactionCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                reservationIDEx = reserveRequest.ReservationIDEx
            });

            // Mapping gets the commit response together with the full stored request and its
            // reservation ID. No success check is made first, so a failed commit is still handed
            // to the mapping.
            var issueTicketResponse = await _mediator.Send(new PaximumCreateSystemIssueResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                reserveRequest = reserveRequest,
                paximumCommitTransactionResponse = paximumCommitTransactionResponse
            });

            return issueTicketResponse;
        }
    }
}
