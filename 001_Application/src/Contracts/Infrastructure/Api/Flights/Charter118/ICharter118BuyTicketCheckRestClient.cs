/*
 * Contract for a buy-ticket check on one reservation ID. It takes a client id and a ProvidersModel
 * rather than the client-provider DTO that the buy-ticket and reservation contracts use.
 */
using Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Request;
using Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter118;

public interface ICharter118BuyTicketCheckRestClient
{
    Task<ApiResponse<Charter118BuyTicketCheckResponseDTOModel>> SendRequestToServer(string reservationID, Charter118BuyTicketCheckRequestDTOModel request, int ClientId, ProvidersModel provider);
}
