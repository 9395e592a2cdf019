/*
 * Sends the prepared Airtour flight-book request to the provider through the injected
 * IAirtourReserveRestClient. It hands back the wrapped reply unchanged, ready to be placed in
 * AirtourCreateSystemReserveResponseCommand.airtourReserveResponse for mapping.
 */
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Handlers.Commands;
internal class AirtourReserveCommandHandler : IRequestHandler<AirtourReserveCommand, ApiResponse<AirtourFlightBookResponseDTOModel>>
{
    //PRIVATE FIELDS //
    #region PrivateFields
    private readonly IAirtourReserveRestClient _airtourReserveRestClient;
    #endregion
    // CONSTRUCTOR //
    #region Constructor
    /// <summary>
    /// Reserve Command Handler for Airtour
    /// </summary>
    /// <param name="airtourReserveRestClient"></param>
    public AirtourReserveCommandHandler(IAirtourReserveRestClient airtourReserveRestClient)
    {
        // The REST client comes from dependency injection and is the handler's only state.
        _airtourReserveRestClient = airtourReserveRestClient;
    }
    #endregion
    /// <summary>
    /// Airtour Reserve Command Handler
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ApiResponse<AirtourFlightBookResponseDTOModel>> Handle(AirtourReserveCommand inputParams, CancellationToken cancellationToken)
    {
        // reservationID, the request model and clientProvider are passed to SendRequestToServer as
        // given, with no validation here. The success or error status is whatever the client puts
        // in the ApiResponse.
        ApiResponse<AirtourFlightBookResponseDTOModel> response = await _airtourReserveRestClient.SendRequestToServer(inputParams.reservationID, inputParams.airtourFlightBookRequest, inputParams.clientProvider);
        return response;
    }
}
