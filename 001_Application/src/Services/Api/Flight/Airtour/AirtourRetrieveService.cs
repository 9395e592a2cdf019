/*
 * Reads an Airtour booking and converts it into system ticket info in two mediator sends. A
 * retrieve query keyed by the stored request comes first, then a conversion query fed with its raw
 * reply.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Retrieve.Queries;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Airtour;

public class AirtourRetrieveService : IFlightRetrieveProviderService
{
    private readonly IMediator _mediator;
    public ProviderType ProviderType => ProviderType.Airtour;

    public AirtourRetrieveService(IMediator mediator)
    {
        _mediator = mediator;
    }
    
    public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
    {
        var airtourRetrieveResponse = await _mediator.Send(new AirtourRetrieveQuery()
        {
            IssueRequest = issueRequest
        });
        
        // Receives only the provider reply, not the stored request, so all ticket details here
        // come from that reply.
        var systemRetrieveResponse = await _mediator.Send(new AirtourGetTicketsInfoQuery()
        {
            AirtourRetrieveResponse = airtourRetrieveResponse
        });
        
        return systemRetrieveResponse;
    }
}
