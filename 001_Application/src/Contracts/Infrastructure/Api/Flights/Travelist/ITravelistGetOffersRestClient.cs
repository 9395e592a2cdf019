/*
 * Contract for fetching offers by a requestId string with the client's provider settings and a
 * timeout passed as a double. It sends no request model.
 */
using Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistGetOffersRestClient
{
    Task<ApiResponse<TravelistGetOfferResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider,
        string requestId, double timeOut);
}
