/*
 * Retrieves ticket information for a stored Airvia request using two MediatR queries. The first
 * fetches the reservation detail from Paximum. The second converts that detail into the shared
 * ticket info model, which is returned as is.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Paximum.Retrieve.Queries;
using Domain.Enums;
using MediatR;
using Domain.Models.Bookings;

namespace Application.Services.Api.Flight.Paximum
{
    public class PaximumRetrieveService : IFlightRetrieveProviderService
    {
        private readonly IMediator _mediator;

        public ProviderType ProviderType { get { return ProviderType.Airvia; } }

        public PaximumRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            var paximumRetrieveResponse = await _mediator.Send(new PaximumGetReservationDetailQuery
            {
                IssueRequest = issueRequest
            });
            // There is no success check between the two queries. The detail response is passed
            // straight on to the conversion.
            var retrieveTicketInfo = await _mediator.Send(new PaximumGetTicketsInfoQuery
            {
                PaximumRetrieveResponse = paximumRetrieveResponse
            });
            return retrieveTicketInfo;
        }
    }
}
