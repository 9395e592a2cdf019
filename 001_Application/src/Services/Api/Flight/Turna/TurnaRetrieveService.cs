/*
 * Fetches Turna ticket details in two mediator queries. The basket is retrieved using the stored
 * booking request, and the basket response is then turned into the system's ticket-info model. The
 * second query takes only the first query's result as input.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.UseCases.Api.Flights.Turna.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Turna
{
    public class TurnaRetrieveService : IFlightRetrieveProviderService
    {
        private readonly IMediator _mediator;

        public TurnaRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public ProviderType ProviderType => ProviderType.Turna;

        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            // The whole stored request is handed to the basket query, which picks out whatever it
            // needs from it.
            var retrieveBasktResponse = await _mediator.Send(new TurnaGetBasketQuery() { IssueRequest = issueRequest });

            return await _mediator.Send(new TurnaGetTicketsInfoQuery() 
            { 
                TurnaRetrieveResponse = retrieveBasktResponse
            });
        }
    }

}
