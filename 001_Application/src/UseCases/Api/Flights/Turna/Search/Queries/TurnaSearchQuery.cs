/*
 * Carries the three inputs a Turna search needs. These are the provider link holding credentials,
 * the original system request, which supplies the timeout, and the already translated Turna
 * request.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Search.Queries
{
    public class TurnaSearchQuery : IRequest<ApiResponse<TurnaFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public  FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public TurnaFlightSearchRequestDTOModel TurnaSearchRequest { get; set; }
    }
}
