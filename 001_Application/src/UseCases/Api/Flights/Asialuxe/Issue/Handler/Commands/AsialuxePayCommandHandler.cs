/*
 * Pays for an Asialuxe order. The handler turns the command's OrderId into a pay request body,
 * then sends it through IAsialuxePayRestClient with the reservation ID and client provider. The
 * client's ApiResponse is returned unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Handler.Commands
{
    public class AsialuxePayCommandHandler : IRequestHandler<AsialuxePayCommand, ApiResponse<AsialuxePayFlightResponseDTOModel>>
    {
        private readonly IAsialuxePayRestClient _asialuxePayRestClient;
        public AsialuxePayCommandHandler(IAsialuxePayRestClient asialuxePayRestClient)
        {
            _asialuxePayRestClient = asialuxePayRestClient;
        }

        public async Task<ApiResponse<AsialuxePayFlightResponseDTOModel>> Handle(AsialuxePayCommand inputParams, CancellationToken cancellationToken)
        {
            // Only order_id is set here, so every other field of the pay request keeps its default
            // value.
            AsialuxePayFlightRequestDTOModel asialuxePayFlightRequest = new AsialuxePayFlightRequestDTOModel
            {
                order_id = inputParams.OrderId
            };

            // The argument order is reservation ID, request body, client provider, the same order
            // the book client uses.
            return await _asialuxePayRestClient.SendRequest(
                inputParams.ReservationID,
                asialuxePayFlightRequest,
                inputParams.ClientProvider
                );
        }
    }
}
