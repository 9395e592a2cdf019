/*
 * Contract for sending a booking request for one reservation ID with the client's provider
 * settings, returning the booking response in ApiResponse.
 */
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;

namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistBookingRestClient
{
    Task<ApiResponse<TravelistBookingResponseDTOModel>> SendRequest(string reservationID, TravelistBookingRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
