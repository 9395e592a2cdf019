/*
 * Runs a Sepehr flight search. It builds the provider request from the system search request,
 * sends the search, and maps a successful result into the system search response. The three
 * MediatR steps run in order, each using the previous output.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Search.Commands;
using Application.UseCases.Api.Flights.Sepehr.Search.Queries;
using Domain.Enums;
using MediatR;

namespace Application.Services.Api.Flight.Sepehr
{
    public class SepehrSearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType { get => ProviderType.Sepehr; }


        public SepehrSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            SepehrFlightSearchRequestDTOModel sepehrSearchRequest = await _mediator.Send(
                new SepehrCreateSearchRequestCommand
                {
                    ClientProvider = clientProvider,
                    flightSearchRequestDTOModel = flightSearchRequest
                });

            // The query receives the system request and the provider request built from it.
            ApiResponse<SepehrFlightSearchResponseDTOModel> sepehrSearchResponse = await _mediator.Send(
                new SepehrSearchQuery
                {
                    ClientProvider = clientProvider,
                    flightSearchRequest = flightSearchRequest,
                    sepehrSearchRequest = sepehrSearchRequest
                });

            // A failed search returns null instead of an empty response, so callers must handle
            // null.
            if (!sepehrSearchResponse.IsSuccess)
            {
                return null;
            }

            // Unlike the Paximum search there is no round-trip merge. The system request is passed
            // to mapping along with the provider request and response.
            FlightSearchResponseDTOModel systemFlightSearchResponse = await _mediator.Send(new SepehrCreateSystemFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                sepehrSearchRequest = sepehrSearchRequest,
                sepehrSearchResponse = sepehrSearchResponse
            });

            return systemFlightSearchResponse;
        }
    }
}
