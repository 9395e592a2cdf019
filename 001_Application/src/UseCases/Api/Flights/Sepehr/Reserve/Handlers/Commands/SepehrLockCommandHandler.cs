/*
 * Sends a built lock request to the Sepehr lock REST client and returns its wrapped response as
 * is, passing the reservation ID and client provider along.
 */
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Reserve.Commands;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Handlers.Commands
{
    class SepehrLockCommandHandler : IRequestHandler<SepehrLockCommand, ApiResponse<SepehrLockResponseDTOModel>>
    {
        private readonly ISepehrLockRestClient _sepehrLockRestClient;

        public SepehrLockCommandHandler(ISepehrLockRestClient sepehrRevalidationRestClient)
        {
            _sepehrLockRestClient = sepehrRevalidationRestClient;
        }

        public async Task<ApiResponse<SepehrLockResponseDTOModel>> Handle(SepehrLockCommand inputParams, CancellationToken cancellationToken)
        {
            // There is no local mapping or error handling: whatever SendRequest returns or throws
            // reaches the caller, and the cancellation token is not passed on.
            return await _sepehrLockRestClient.SendRequest(inputParams.reservationID, inputParams.SepehrLockRequestDTOModel, inputParams.ClientProvider);
        }
    }
}
