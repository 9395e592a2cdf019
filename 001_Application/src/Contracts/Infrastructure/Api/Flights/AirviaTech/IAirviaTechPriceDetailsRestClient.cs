/*
 * Contract for requesting price details for one reservation ID with the client's provider
 * settings, returning the price-detail response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechPriceDetailsRestClient
{
    Task<ApiResponse<AirviaTechPriceDetailResponseDTOModel>> SendRequest(AirviaTechPriceDetailRequestDTOModel request, string reservationID, ClientProvidersDTOModel clientProvider);
}
