/*
 * Sends an already built reserve request to the provider through the injected
 * ILeopardReserveRestClient. The reservation ID and client provider go along with it, and the
 * client's ApiResponse is returned unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands;

internal class LeopardReserveCommandHandler:IRequestHandler<LeopardReserveCommand,ApiResponse<LeopardReserveResponseDTOModel>>
{
	private readonly ILeopardReserveRestClient _leopardReserveRestClient;
	
	public LeopardReserveCommandHandler(ILeopardReserveRestClient leopardReserveRestClient)
	{
		_leopardReserveRestClient = leopardReserveRestClient;
	}

	public async Task<ApiResponse<LeopardReserveResponseDTOModel>> Handle(LeopardReserveCommand inputParams, CancellationToken cancellationToken)
	{
		// Nothing is mapped or caught here, so any exception from SendRequest propagates to the
		// mediator caller.
		return await _leopardReserveRestClient.SendRequest(inputParams.reservationID, inputParams.leopardReserveRequestDTOModel, inputParams.ClientProvider);
	}
}
