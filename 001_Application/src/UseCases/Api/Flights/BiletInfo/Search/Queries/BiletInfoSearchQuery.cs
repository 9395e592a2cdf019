/*
 * Carries everything the BiletInfo search call needs: the client provider that supplies
 * credentials, the generic request that supplies the timeout, and the provider-specific request
 * body.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Queries
{
    public class BiletInfoSearchQuery : IRequest<ApiResponse<BiletInfoFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
        public BiletInfoFlightSearchRequestDTOModel BiletInfoSearchRequest { get; set; }
    }
}
