/*
 * Runs a flight search against Airtour. The system search request is converted to an Airtour
 * request and sent. On success, the reply is converted back into the system search response. A
 * failed search returns null instead of an empty response, so callers have to handle the nullable
 * result.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using Application.UseCases.Api.Flights.Airtour.Search.Commands;
using Application.UseCases.Api.Flights.Airtour.Search.Queries;
using Domain.Enums;
using Domain.Models;
using MediatR;


namespace Application.Services.Api.Flight.Airtour;

public class AirtourSearchService : IFlightProviderSearchService
{
    private readonly IMediator _mediator;
    public ProviderType ProviderType => ProviderType.Airtour;


    public AirtourSearchService(IMediator mediator)
    {
        _mediator = mediator;
    }

    public async Task<FlightSearchResponseDTOModel?> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
    {
        // Create Airtour Request
        var airtourSearchRequest = await _mediator.Send(
            new ConvertSystemFlightSearchRequestToAirtourSearchRequestCommand()
            {
                clientProvider = clientProvider,
                flightSearchRequestDTOModel = flightSearchRequest
            });
        
        // Search
        var airtourSearchResponse = await _mediator.Send(new AirtourSearchQuery()
        {
            clientProvider = clientProvider,
            flightSearchRequest = flightSearchRequest,
            airtourSearchRequest = airtourSearchRequest
        });
        
        // A failed search stops here with null, so the conversion step never sees a failed reply.
        if (!airtourSearchResponse.IsSuccess)
        {
            return null;
        }
        
        // The conversion needs the Airtour request as well as the reply, not only the reply.
        var systemFlightSearchResponse = await _mediator.Send(new ConvertAirtourSearchResponseToSystemFlightSearchResponseCommand()
        {
            ClientProvider = clientProvider,
            AirtourSearchRequest = airtourSearchRequest,
            AirtourSearchResponse = airtourSearchResponse
        });

        return systemFlightSearchResponse;
    }
}
