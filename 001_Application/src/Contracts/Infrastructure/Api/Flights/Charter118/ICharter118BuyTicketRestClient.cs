/*
 * Contract for sending a buy-ticket request for one reservation ID with the client's provider
 * settings. It returns the buy-ticket response wrapped in ApiResponse for the caller to inspect.
 */
using Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Request;
using Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter118;

public interface ICharter118BuyTicketRestClient
{
    Task<ApiResponse<Charter118BuyTicketResponseDTOModel>> SendRequestToServer(string reservationID, Charter118BuyTicketRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
