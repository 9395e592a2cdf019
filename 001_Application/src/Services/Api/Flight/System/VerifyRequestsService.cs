/*
 * Makes one pass over reservation requests. It first cancels expired reserves that had succeeded,
 * then runs an automatic retrieve for each request that is queued for issue, so that its stored
 * state can be refreshed from the provider.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using MediatR;

namespace Application.Services.Api.Flight.System;
public class VerifyRequestsService : IScoped, IVerifyRequestsService
{
    private readonly IMediator _mediator;
    private readonly IFlightRetrieveAutoService _flightRetrieveService;

    public VerifyRequestsService(
        IMediator mediator,
        IFlightRetrieveAutoService flightRetrieveService)
    {
        _mediator = mediator;
        _flightRetrieveService = flightRetrieveService;
    }

    public async Task Handle()
    {
        // Cancellation runs before the queue is read.
        await _mediator.Send(new CancelExpiredSucceedReserveCommand());

        var requestsQueued = await _mediator.Send(new GetIssueQueuedRequestsListQuery());

        foreach (var requestQueued in requestsQueued)
        {
            // Retrieves run one at a time. Nothing catches an exception here, so a failing
            // retrieve ends the pass, and the remaining queued requests are not handled.
            await _flightRetrieveService.Handle(new SystemCallRetrieveRequestDTOModel { ReservationID = requestQueued.ReservationID});
        }

    }
}
