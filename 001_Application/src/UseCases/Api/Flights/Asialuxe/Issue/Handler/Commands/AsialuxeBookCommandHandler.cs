/*
 * Sends an Asialuxe booking request and returns the client's ApiResponse as it comes back. The
 * handler builds nothing itself: the command must already hold a complete AsialuxeBookingRequest,
 * the reservation ID and the client provider.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Handler.Commands
{
    public class AsialuxeBookCommandHandler : IRequestHandler<AsialuxeBookCommand, ApiResponse<AsialuxeBookFlightResponseDTOModel>>
    {
        private readonly IAsialuxeBookRestClient _asialuxeBookRestClient;
        /// <summary>
        /// The rest client comes in through the constructor, so dependency injection decides which
        /// IAsialuxeBookRestClient runs.
        /// </summary>
        public AsialuxeBookCommandHandler(IAsialuxeBookRestClient asialuxeBookRestClient)
        {
            _asialuxeBookRestClient = asialuxeBookRestClient;
        }

        public async Task<ApiResponse<AsialuxeBookFlightResponseDTOModel>> Handle(AsialuxeBookCommand inputParams, CancellationToken cancellationToken)
        {
            // The cancellation token is not passed on, so cancelling the MediatR call does not
            // stop the HTTP request.
            return await _asialuxeBookRestClient.SendRequest(
                inputParams.ReservationID,
                inputParams.AsialuxeBookingRequest,
                inputParams.ClientProvider
                );
        }
    }
}
