/*
 * Carries everything LeopardSearchQueryHandler needs: the provider settings, the original system
 * request (read there only for its timeout), and the Leopard request built from it.
 */
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Queries
{
    public class LeopardSearchQuery : IRequest<ApiResponse<LeopardFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public LeopardFlightSearchRequestDTOModel LeopardSearchRequest { get; set; }
    }
}
