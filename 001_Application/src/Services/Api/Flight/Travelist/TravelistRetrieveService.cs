/*
 * Retrieves ticket details from one provider in two mediator steps. An order query fetches the
 * provider's order for the stored request, and a second query turns that order into the common
 * ticket-info model.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Application.UseCases.Api.Flights.Travelist.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Travelist;

public class TravelistRetrieveService : IFlightRetrieveProviderService
{
    private readonly IMediator _mediator;

    /// <summary>
    /// FlightRetrieveAutoService selects this implementation when the stored proposal's provider
    /// type id equals this value.
    /// </summary>
    public ProviderType ProviderType => ProviderType.TaravelistAmadeus;

    public TravelistRetrieveService(IMediator mediator)
    {
        _mediator = mediator;
    }

    /// <summary>
    /// Exceptions from either query reach the caller unchanged; the second query needs both the
    /// stored request and the order response.
    /// </summary>
    public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
    {
        var travelistOrderResponse = await _mediator.Send(
            new TravelistOrderQuery()
            {
                IssueRequest = issueRequest
            });

        var finalResponse = await _mediator.Send(
            new TravelistGetTicketsInfoQuery()
            {
                IssueRequest = issueRequest,
                TravelistRetrieveResponse = travelistOrderResponse,
            });

        return finalResponse;
    }
}
