/*
 * Sends a Leopard revalidation through the injected revalidation client. It returns the client's
 * wrapped response unchanged and adds no checks of its own.
 */
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands
{
	class LeopardRevalidationCommandHandler : IRequestHandler<LeopardRevalidationCommand, ApiResponse<LeopardRevalidateResponseDTOModel>>
	{
		protected readonly ILeopardRevalidationRestClient _leopardRevalidationRestClient;

		public LeopardRevalidationCommandHandler(ILeopardRevalidationRestClient leopardRevalidationRestClient)
		{
			_leopardRevalidationRestClient = leopardRevalidationRestClient;
		}

		public async Task<ApiResponse<LeopardRevalidateResponseDTOModel>> Handle(LeopardRevalidationCommand inputParams, CancellationToken cancellationToken)
		{					
			// Arguments go in the order reservation id, client provider, then request. The issue
			// client, by contrast, takes the request before the client provider. The nullable
			// request is passed on without a null check.
			return await _leopardRevalidationRestClient.SendRequest(inputParams.ReservationID, inputParams.ClientProvider, inputParams.LeopardRevalidateRequest);			
		}

	}
}
