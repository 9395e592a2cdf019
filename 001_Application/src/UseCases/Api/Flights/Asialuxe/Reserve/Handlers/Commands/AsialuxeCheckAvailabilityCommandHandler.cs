/*
 * Runs an Asialuxe availability check by handing the command's values to
 * IAsialuxeCheckAvailabilityRestClient and returning its ApiResponse unchanged. The result is
 * later passed to AsialuxeCreateSystemReserveResponseCommandHandler as
 * AsialuxeCheckAvailabilityResponse.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Reserve.Handlers.Commands
{
    internal class AsialuxeCheckAvailabilityCommandHandler : IRequestHandler<AsialuxeCheckAvailabilityCommand, ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel>>
    {
        private readonly IAsialuxeCheckAvailabilityRestClient _asialuxeCheckAvailabilityRestClient;
        public AsialuxeCheckAvailabilityCommandHandler(IAsialuxeCheckAvailabilityRestClient asialuxeCheckAvailabilityRestClient)
        {
            _asialuxeCheckAvailabilityRestClient = asialuxeCheckAvailabilityRestClient;
        }

        public async Task<ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel>> Handle(AsialuxeCheckAvailabilityCommand inputParams, CancellationToken cancellationToken)
        {
            // Unlike the book and pay clients, this client takes the client provider before the
            // request body.
            return await _asialuxeCheckAvailabilityRestClient.SendRequest(
                inputParams.ReservationID,
                inputParams.ClientProvider,
                inputParams.AsialuxeCheckAvailabilityRequest
                );
        }
    }
}
