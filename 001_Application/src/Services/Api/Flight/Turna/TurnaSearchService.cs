/*
 * Runs a Turna flight search in three mediator steps. A provider search request is built from the
 * client's provider settings and the system search request. That request is sent, and unless the
 * search reports success, null is returned. A successful response is mapped into the system search
 * response together with the request that produced it.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Turna.Search.Commands;
using Application.UseCases.Api.Flights.Turna.Search.Queries;
using Domain.Enums;
using MediatR;

namespace Application.Services.Api.Flight.Turna
{
    public class TurnaSearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;

        public TurnaSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public ProviderType ProviderType => ProviderType.Turna;

        public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            var turnaSearchRequest = await _mediator.Send(new TurnaCreateSearchRequestCommand() 
            { 
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest
            });

            // The search query gets the original system request as well as the provider request
            // built from it.
            var turnaSearchResponse = await _mediator.Send(new TurnaSearchQuery()
            {
                ClientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                TurnaSearchRequest = turnaSearchRequest
            }
            );
            // A failed search gives null rather than an empty response object, so any caller of
            // Handle has to handle null.
            if (!turnaSearchResponse.IsSuccess)
            {
                // empty
                return null;
            }


            // Both the provider request and its response go to the mapping step, so the mapping
            // can relate the results to what was asked.
            return await _mediator.Send(new TurnaCreateSystemFlightSearchResponseCommand() 
            { 
                ClientProvider = clientProvider,
                TurnaSearchRequest = turnaSearchRequest,
                TurnaSearchResponse = turnaSearchResponse
            });
        }
    }

}
