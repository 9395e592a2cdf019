/*
 * Reads a Leopard booking back from the provider. A ticket query fetches it using the stored
 * request, and a second query maps the provider reply into the system ticket info.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Leopard
{
    public class LeopardRetrieveService : IFlightRetrieveProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Leopard;
        public LeopardRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            var leopardTicketResponse = await _mediator.Send(new LeopardTicketQuery
            {
                issueRequest = issueRequest
            });

            // The provider reply from the ticket query reaches this mapper with no check in
            // between.
            return await _mediator.Send(new LeopardGetTicketsInfoQuery
            {
                LeopardRetrieveResponse = leopardTicketResponse
            });
        }
    }
}
