/*
 * Contract for sending a reserve request for one reservation ID with the client's provider
 * settings, returning the reserve response in ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardReserveRestClient
{
    Task<ApiResponse<LeopardReserveResponseDTOModel>> SendRequest(string reservationID, LeopardReserveRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
