/*
 * Contract for fetching offers by offer id with the client's provider settings and a timeout
 * passed as a double. It sends no request model.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxeGetOffersRestClient
{
    Task<ApiResponse<AsialuxeGetOfferResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, string offerId, double timeOut);
}
