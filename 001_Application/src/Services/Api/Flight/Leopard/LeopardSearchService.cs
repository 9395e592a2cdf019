/*
 * Runs a flight search against the Leopard provider. The system request is converted and sent, and
 * on success the reply is converted directly into the system search response, after which a
 * separate step sets baggage data on that response. Unlike the Charter searches, no base-response
 * conversion step runs at the end. A failed provider call returns null.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Leopard.Search.Commands;
using Application.UseCases.Api.Flights.Leopard.Search.Queries;
using MediatR;
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Domain.Enums;

namespace Application.Services.Api.Flight.Leopard
{
    public class LeopardSearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Leopard;
        public LeopardSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async  Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            var leopardSearchRequest = await _mediator.Send(new LeopardCreateSearchRequestCommand
            {
                ClientProvider = clientProvider,
                flightSearchRequestDTOModel = flightSearchRequest
            });

            var leopardSearchResponse = await _mediator.Send(new LeopardSearchQuery
            {
                ClientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                LeopardSearchRequest = leopardSearchRequest
            });

            if(!leopardSearchResponse.IsSuccess)
                return null;

            var response = await _mediator.Send(new LeopardCreateSystemFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                LeopardSearchRequest = leopardSearchRequest,
                LeopardSearchResponse = leopardSearchResponse
            });

            // The baggage step receives the converted response and the original request, and its
            // result replaces response, so the method returns this step's output rather than the
            // conversion's.
            response = await _mediator.Send(new LeopardSearchSetBaggaeCommand
            {
                flightSearchRequest = flightSearchRequest,
                response = response,
                ClientProvider = clientProvider
            });

            return response;
        }
    }
}
