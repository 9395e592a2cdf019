/*
 * MediatR query naming one offer to fetch from the provider. The system search request rides along
 * so that its handler can read the timeout from its options.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Queries
{
    public class AsialuxeGetOfferQuery : IRequest<ApiResponse<AsialuxeGetOfferResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string? OfferId { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    }
}
