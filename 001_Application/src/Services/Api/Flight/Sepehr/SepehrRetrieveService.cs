/*
 * Retrieves ticket information for a stored Sepehr request using two MediatR queries. The first
 * fetches the reservation status from Sepehr. The second converts it into the shared ticket info
 * model, which is returned unchanged.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Domain.Enums;
using MediatR;
using Domain.Models.Bookings;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;
using Application.UseCases.Api.Flights.Sepehr.Retrieve.Queries;

namespace Application.Services.Api.Flight.Sepehr
{
    public class SepehrRetrieveService : IFlightRetrieveProviderService
    {
        private readonly IMediator _mediator;

        public ProviderType ProviderType { get { return ProviderType.Sepehr; } }

        public SepehrRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            var sepehrRetrieveResponse = await _mediator.Send(new SepehrRetrieveQuery
            {
                issueRequest = issueRequest
            });
            // The retrieve response is passed on without any success check, so the conversion
            // query sees every outcome.
            var retrieveTicketInfo = await _mediator.Send(new SepehrGetTicketsInfoQuery
            {
                SepehrRetrieveResponse = sepehrRetrieveResponse
            });
            return retrieveTicketInfo;
        }
    }
}
