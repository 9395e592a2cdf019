/*
 * A MediatR query that carries the three inputs for an Airtour search and expects the wrapped
 * Airtour search response.
 */
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Search.Queries
{
    public class AirtourSearchQuery
        : IRequest<ApiResponse<AirtourFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel clientProvider { get; set; }
        /// <summary>
        /// The handler reads only Options.TimeOut from this property. The other two properties are
        /// passed to the search client as they are.
        /// </summary>
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public AirtourFlightSearchRequestDTOModel airtourSearchRequest { get; set; }
    }
}
