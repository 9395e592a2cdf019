/*
 * Runs a flight search against one provider in four mediator steps. It builds the provider's
 * search request, submits it, fetches offers using the request_id the search returns, and converts
 * those offers into the common search response. A failure in either remote step returns null
 * instead of throwing.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Partners;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Application.UseCases.Api.Flights.Travelist.Search.Commands;
using Application.UseCases.Api.Flights.Travelist.Search.Queries;
using Domain.Enums;
using MediatR;

namespace Application.Services.Api.Flight.Travelist;

public class TravelistSearchService : IFlightProviderSearchService
{
    private readonly IMediator _mediator;

    /// <summary>
    /// The provider type this implementation reports for selection among
    /// IFlightProviderSearchService implementations.
    /// </summary>
    public ProviderType ProviderType => ProviderType.TaravelistAmadeus;


    public TravelistSearchService(IMediator mediator)
    {
        _mediator = mediator;
    }

    public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
    {
        // Builds the provider-specific request from the client link and the common search request;
        // that same object is reused by the search and the final conversion.
        var TravelistSearchRequest = await _mediator.Send(new TravelistCreateSearchRequestCommand()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest
        });

        var searchResponse = await _mediator.Send(new TravelistSearchQuery()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest,
                TravelistSearchRequest = TravelistSearchRequest
            });

        // An unsuccessful search stops here with null, before any offers are requested.
        if (!searchResponse.IsSuccess)
            return null;

        // Offers are fetched in a separate call keyed by the request_id from the search response.
        var getOfferResponse = await _mediator.Send(new TravelistGetOfferQuery()
        {
            ClientProvider = clientProvider,
            flightSearchRequest = flightSearchRequest,
            RequestId = searchResponse.Response.data.request_id
        });

        if (!getOfferResponse.IsSuccess)
            return null;

        // The conversion receives both the built search request and the offers, along with the
        // client link.
        var systemFlightSearchResponse = await _mediator.Send(
            new TravelistCreateSystemFlightSearchResponseCommand()
            {
                ClientProvider = clientProvider,
                TravelistSearchRequest = TravelistSearchRequest,
                TravelistGetOfferResponse = getOfferResponse
            });

        return systemFlightSearchResponse;
    }

}
