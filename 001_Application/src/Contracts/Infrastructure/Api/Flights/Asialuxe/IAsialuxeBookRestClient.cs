/*
 * Contract for sending a book-flight request for one reservation ID with the client's provider
 * settings. It returns the book-flight response wrapped in ApiResponse for the caller to inspect.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxeBookRestClient
{
    Task<ApiResponse<AsialuxeBookFlightResponseDTOModel>> SendRequest(string reservationID, AsialuxeBookFlightRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
