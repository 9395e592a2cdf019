/*
 * Contract for a revalidation call on one reservation ID. The client-provider settings come before
 * the request model, unlike the reserve and issue contracts.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardRevalidationRestClient
{
    Task<ApiResponse<LeopardRevalidateResponseDTOModel>> SendRequest(string reservationID, ClientProvidersDTOModel clientProvider, LeopardRevalidateRequestDTOModel request);
}
