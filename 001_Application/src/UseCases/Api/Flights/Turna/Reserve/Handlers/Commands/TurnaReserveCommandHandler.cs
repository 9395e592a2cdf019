/*
 * Sends a prebuilt reserve request to the provider through ITurnaReserveRestClient and returns its
 * ApiResponse as is, with no mapping or error handling.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;
using Microsoft.Extensions.Options;


namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands
{
    internal class TurnaReserveCommandHandler : IRequestHandler<TurnaReserveCommand, ApiResponse<TurnaReserveResponseDTOModel>>
    {
        private readonly ITurnaReserveRestClient _turnaSetReservationInfoRestClient;


        public TurnaReserveCommandHandler(ITurnaReserveRestClient turnaSetReservationInfoRestClient)
        {
            _turnaSetReservationInfoRestClient = turnaSetReservationInfoRestClient;


        }

        public async Task<ApiResponse<TurnaReserveResponseDTOModel>> Handle(TurnaReserveCommand inputParams, CancellationToken cancellationToken)
        {

            // Arguments go in the same order as the checkout call: reservation id, the proposal's
            // FlightProposalReferenceEx, the body, then the client provider. The proposal must be
            // set, since its reference is read here.
            return await _turnaSetReservationInfoRestClient.SendRequest(
                inputParams.reservationID,
                inputParams.flightSearchProposal.FlightProposalReferenceEx,
                inputParams.turnaReserveRequest,
                inputParams.ClientProvider
            );
        }
    }
}
