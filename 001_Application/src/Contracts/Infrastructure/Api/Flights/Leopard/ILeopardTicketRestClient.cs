/*
 * Contract for reading ticket data for one reservation ID. It takes a client id and a
 * ProvidersModel instead of a client-provider DTO.
 */
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardTicketRestClient
{
    Task<ApiResponse<LeopardTicketResponseDTOModel>> SendRequest(string reservationID, LeopardTicketRequestDTOModel request, int ClientId, ProvidersModel provider);
}
