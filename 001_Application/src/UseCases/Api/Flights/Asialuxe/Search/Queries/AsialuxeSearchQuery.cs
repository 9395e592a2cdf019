/*
 * MediatR query carrying the provider settings, the original system search request and the
 * provider-format search request to send. It is answered with the provider's search response,
 * wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Queries
{
    public class AsialuxeSearchQuery : IRequest<ApiResponse<AsialuxeFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel? ClientProvider { get; set; }
        public FlightSearchRequestDTOModel? FlightSearchRequest { get; set; }
        public AsialuxeFlightSearchRequestDTOModel? AsialuxeSearchRequest { get; set; }
    }
}
