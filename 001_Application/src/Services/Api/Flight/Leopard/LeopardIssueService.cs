/*
 * Issues tickets for a stored reservation through the Leopard provider by sending two MediatR
 * commands in sequence. The first carries out the issue against the provider using the stored
 * reservation request and the client provider settings. The second turns that provider result into
 * the shared system issue response, which is returned unchanged. The issueRequest argument is
 * never read.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Leopard.Issue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Leopard
{
    public class LeopardIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType { get { return ProviderType.Leopard; } }

        public LeopardIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            var leopardIssueResponse = await _mediator.Send(new LeopardIssueCommand
            {
                ClientProvider = clientProvider,
                reserveRequest = reserveRequest
            });

            // The mapping command takes the first command's result as
            // leopardCommitTransactionResponse, so the two sends must stay in this order.
            var issueTicketResponse = await _mediator.Send(new LeopardCreateSystemIssueResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                reserveRequest = reserveRequest,
                leopardCommitTransactionResponse = leopardIssueResponse
            });

            return issueTicketResponse;
        }
    }
}
