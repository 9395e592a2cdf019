/*
 * Reads a booking's details from AirviaTech and converts them into system ticket info. A detail
 * query keyed by the stored request comes first, then a conversion query fed with the detail
 * reply. Each send depends on the previous result, so they run in sequence.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Retrieve.Queries;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.AirviaTech;

public class AirviaTechRetrieveService : IFlightRetrieveProviderService
{
    private readonly IMediator _mediator;
    public ProviderType ProviderType => ProviderType.AirviaTech;

    public AirviaTechRetrieveService(IMediator mediator)
    {
        _mediator = mediator;
    }
    
    public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel request)
    {
        var airviaTechGetPnrDetailResponse =
            await _mediator.Send(new AirviaTechGetPnrDetailQuery() { Request = request });
        
        // Only the detail reply is passed on, and the stored request is not used after the first
        // query.
        var retrieveTicketInfo = await _mediator.Send(new AirviaTechGetTicketsInfoQuery()
        {
            AirviaTechGetPnrDetailResponse = airviaTechGetPnrDetailResponse
        });

        return retrieveTicketInfo;
    }
}
