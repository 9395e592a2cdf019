/*
 * Query that carries what a provider search needs: the client provider to call with, the general
 * search request, and the request already converted to the provider's shape.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using MediatR;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.Objects.Shared;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Queries
{
    public class SepehrSearchQuery : IRequest<ApiResponse<SepehrFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        /// <summary>
        /// Only its Options.TimeOut is read by the handler shown here.
        /// </summary>
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public SepehrFlightSearchRequestDTOModel sepehrSearchRequest { get; set; }
    }
}
