/*
 * Sends a prepared charter flight-book request through the injected REST client and returns that
 * client's response unchanged, passing reservationID, the body and the client provider straight
 * through.
 */
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Handlers.Commands
{
    internal class CharterFlightBookCommandHandler : IRequestHandler<CharterFlightBookCommand, ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>>
    {
        /// <summary>
        /// Set once in the constructor and used for every Handle call.
        /// </summary>
        private readonly ICharterFlightBookRestClient _charterFlightBookRestClient;
        public CharterFlightBookCommandHandler(ICharterFlightBookRestClient charterFlightBookRestClient)
        {
            _charterFlightBookRestClient = charterFlightBookRestClient;
        }

        /// <summary>
        /// SendRequest receives no cancellation token, so the token given to Handle does not reach
        /// it.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>> Handle(CharterFlightBookCommand inputParams, CancellationToken cancellationToken)
        {
            return await _charterFlightBookRestClient.SendRequest(inputParams.reservationID, inputParams.CharterFlightBookRequest, inputParams.ClientProvider);
        }
    }
}
