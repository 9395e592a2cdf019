/*
 * Runs a flight search against AirviaTech and converts the reply into the system search response.
 * The system request becomes an AirviaTech request and the search is sent, and a failed search
 * returns null. For round-trip searches the returned flights may first be split into separate
 * offers and merged back into combined round-trip flights before conversion. Conversion then
 * happens in two stages: a base response built from the AirviaTech request and reply, and the
 * final response built from that base.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using Application.UseCases.Api.Flights.AirviaTech.Search.Queries;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.Enums;
using Domain.Models;
using MediatR;


namespace Application.Services.Api.Flight.AirviaTech;


public class AirviaTechSearchService : IFlightProviderSearchService
{
    private readonly IMediator _mediator;
    public ProviderType ProviderType => ProviderType.AirviaTech;

    public AirviaTechSearchService(IMediator mediator)
    {
        _mediator = mediator;
    }

    public async Task<FlightSearchResponseDTOModel?> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
    {
                
        //Convert Request => AirviaTech Request
        var airviaTechSearchRequest = await _mediator.Send(new AirviaTechCreateSearchRequestCommand()
        {
            ClientProvider = clientProvider,
            FlightSearchRequestDTOModel = flightSearchRequest
        });
        
        var airviaTechSearchResponse = await _mediator.Send(new AirviaTechSearchQuery()
        {
            clientProvider = clientProvider,
            flightSearchRequest = flightSearchRequest,
            AirviaTechSearchRequest = airviaTechSearchRequest
        });

        // Returns before Response is touched, so the flights checks below run only for successful
        // searches.
        if (!airviaTechSearchResponse.IsSuccess)
        {
            return null;
        }

        // Merging runs only when the search has exactly two origin-destination legs, the reply has
        // at least one flight, and the separated round-trip option is off. For example, two legs
        // with flights and the option false are merged. With the option true, or with one or three
        // legs, the flights are left as returned.
        if (flightSearchRequest.OriginDestinations.Count() == 2 && airviaTechSearchResponse.Response.flights != null && airviaTechSearchResponse.Response.flights.Any() && !flightSearchRequest.Options.GetRoundTripsBySeperatedIfAvailable)
        {
            var airviaTechFlights = await _mediator.Send(new AirviaTechSeperateOffersCommand()
            {
                AirviaTechResponse = airviaTechSearchResponse
            });
            
            var flightSearchResponse = airviaTechSearchResponse.Response;
            // The merged round-trip list is assigned as the flights of the reply's Response.
            flightSearchResponse.flights = await _mediator.Send(new AirviaTechMergeRoundTripFlightsCommand()
            {
                AirviaTechFlights = airviaTechFlights
            });
        
        }
        
        var systemBaseSearchResponse = await _mediator.Send(new AirviaTechCreateSystemBaseFlightSearchResponseCommand()
        {
            ClientProvider = clientProvider,
            AirviaTechSearchRequest = airviaTechSearchRequest,
            AirviaTechSearchResponse = airviaTechSearchResponse
        });

        // The final conversion works only from the base response, not from the raw AirviaTech
        // reply.
        var systemFlightSearchResponse = await _mediator.Send(
            new ConvertFlightSearchBaseResponseToFlightSearchResponseCommand()
            {
                ClientProvider = clientProvider,
                FlightSearchBaseResponse = systemBaseSearchResponse
            });

        return systemFlightSearchResponse;
    }
}
