/*
 * Runs an Airvia flight search through Paximum. It builds the provider request from the system
 * search request, sends the search, merges round-trip results when there are any, and maps the
 * outcome into the system search response. Each step is a MediatR request whose output feeds the
 * next.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Search.Commands;
using Application.UseCases.Api.Flights.Paximum.Search.Queries;
using Domain.Enums;
using MediatR;

namespace Application.Services.Api.Flight.Paximum
{
    public class PaximumSearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;

        public ProviderType ProviderType { get { return ProviderType.Airvia; } }

        public PaximumSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            PaximumFlightSearchRequestDTOModel paximumSearchRequest = await _mediator.Send(
                new PaximumCreateSearchRequestCommand
                {
                    ClientProvider = clientProvider,
                    flightSearchRequestDTOModel = flightSearchRequest
                });

            // The query receives both the system request and the provider request built from it.
            ApiResponse<PaximumFlightSearchResponseDTOModel> paximumSearchResponse = await _mediator.Send(
                new PaximumSearchQuery
                {
                    ClientProvider = clientProvider,
                    flightSearchRequest = flightSearchRequest,
                    paximumSearchRequest = paximumSearchRequest
                });

            // A failed search yields null rather than an empty response, so callers must handle
            // null.
            if (!paximumSearchResponse.IsSuccess)
            {
                return null;
            }
            // Exactly two origin-destination legs are treated as a round trip. One leg or three
            // legs skip the merge, and the flights go to mapping as returned.
            if (flightSearchRequest.OriginDestinations.Count() == 2)
            {
                // The merge runs only when the body exists and holds at least one flight, so an
                // empty round-trip result is mapped without merging. The merged response replaces
                // the original in the same variable.
                if (paximumSearchResponse.Response.Body != null && paximumSearchResponse.Response.Body?.Flights != null && paximumSearchResponse.Response.Body.Flights.Any())
                {
                    paximumSearchResponse = await _mediator.Send(new PaximumMergeRoundTripFlightsCommand
                    {
                        PaximumResponse = paximumSearchResponse
                    });
                }
            }
            // Mapping gets the provider request and the response, which may have been merged, but
            // not the system request.
            FlightSearchResponseDTOModel systemFlightSearchResponse = await _mediator.Send(new PaximumCreateSystemFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                paximumSearchRequest = paximumSearchRequest,
                paximumSearchResponse = paximumSearchResponse
            });

            return systemFlightSearchResponse;
        }
    }
}
