/*
 * Sends a Turna allocate call for one reservation and hands back the client's wrapped response
 * unchanged. The handler adds no logic of its own. It passes the reservation ID, the proposal's
 * reference string, a ready-made allocate request and the client provider to the injected REST
 * client.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using Application.Objects.Shared;
using MediatR;


namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands;
internal class TurnaAllocateCommandHandler : IRequestHandler<TurnaAllocateCommand, ApiResponse<TurnaAllocateResponseDTOModel>>
{
    private readonly ITurnaAllocateRestClient _turnaAllocateRestClient;

    public TurnaAllocateCommandHandler(ITurnaAllocateRestClient turnaAllocateRestClient)
    {
        _turnaAllocateRestClient = turnaAllocateRestClient;
    }

    public async Task<ApiResponse<TurnaAllocateResponseDTOModel>> Handle(TurnaAllocateCommand inputParams, CancellationToken cancellationToken)
    {
        // The allocate request must already be on the command, of the type that the
        // create-allocate-request handler returns.
        return await _turnaAllocateRestClient.SendRequest(inputParams.reservationID, inputParams.flightSearchProposal.FlightProposalReferenceEx, inputParams.turnaAllocateRequest, inputParams.ClientProvider);
    }
}
