/*
 * Contract for an offer check on one reservation ID. The client-provider settings come before the
 * request model, unlike the booking contract beside it.
 */
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;

namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistCheckOfferRestClient
{
    Task<ApiResponse<TravelistCheckOfferResponseDTOModel>> SendRequest(string reservationID, ClientProvidersDTOModel clientProvider, TravelistCheckOfferRequestDTOModel request);

}
