/*
 * Reads a Charter booking back from the provider and turns it into system ticket info. One query
 * fetches the provider order using the stored request, and a second maps that reply into
 * RetrieveTicketInfoDTOModel.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Charter
{
    public class CharterRetrieveService : IFlightRetrieveProviderService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Charter;
        public CharterRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// The stored request is handed to the first query unchanged, and its result reaches the
        /// mapper with no check in between.
        /// </summary>
        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            var charterRetrieveResponse = await _mediator.Send(new CharterRetrieveQuery
            {
                issueRequest = issueRequest
            });
            return await _mediator.Send(new CharterGetTicketsInfoQuery
            {
                CharterRetrieveResponse = charterRetrieveResponse
            });
        }
    }
}
