/*
 * Handles a checkout command by putting the command's basket id into a checkout request body. It
 * passes that body to the checkout REST client, along with the reservation id and the proposal's
 * FlightProposalReferenceEx (both read from the command's reserve request) and the client
 * provider. The client's ApiResponse is returned as is, with no mapping or error handling.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Issue.Commands;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;
using Microsoft.Extensions.Options;


namespace Application.UseCases.Api.Flights.Turna.Issue.Handler.Commands
{
    internal class TurnaCheckoutCommandHandler : IRequestHandler<TurnaCheckoutCommand, ApiResponse<TurnaCheckOutResponseDTOModel>>
    {
        private readonly ITurnaCheckoutRestClient _turnaCheckoutRestClient;
        public TurnaCheckoutCommandHandler(ITurnaCheckoutRestClient turnaCheckoutRestClient)
        {
            _turnaCheckoutRestClient = turnaCheckoutRestClient;
        }
        public async Task<ApiResponse<TurnaCheckOutResponseDTOModel>> Handle(TurnaCheckoutCommand inputParams, CancellationToken cancellationToken)
        {
            // Only BasketId goes into the request body; the reservation id and proposal reference
            // are separate SendRequest arguments.
            var checkOutRequest = new TurnaCheckOutRequestDTOModel()
            {
                BasketId = inputParams.BasketId
            };
            return await _turnaCheckoutRestClient.SendRequest(
                inputParams.reserveRequest.ReservationID,
                inputParams.reserveRequest.RequestFlightProposal.FlightProposalReferenceEx,
                checkOutRequest,
                inputParams.ClientProvider
                );
        }
    }
}
