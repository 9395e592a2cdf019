/*
 * Contract for reading a flight order by reservation ID and reservationNo. It takes a client id
 * and a ProvidersModel rather than a client-provider DTO.
 */
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Domain.Models.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxeFlightOrderRestClient
{
    Task<ApiResponse<AsialuxeFlightOrderResponseDTOModel>> SendRequest(string reservationID, string reservationNo, int clientId, ProvidersModel provider);
}
