/*
 * Contract for reading an order by reservation ID and reservationNo. It takes a client id and a
 * ProvidersModel rather than a client-provider DTO.
 */
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Domain.Models.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistOrderRestClient
{
    Task<ApiResponse<TravelistOrderResponseDTOModel>> SendRequest(string reservationID, string reservationNo, int clientId, ProvidersModel provider);
}
