/*
 * Carries what the Charter118 search call needs: the client provider for credentials, the generic
 * request that supplies the timeout, and the prepared provider search body.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter118.Search.Queries
{
    public class Charter118SearchQuery : IRequest<ApiResponse<Charter118FlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel clientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public Charter118FlightSearchRequestDTOModel Charter118SearchRequest { get; set; }
    }
}
