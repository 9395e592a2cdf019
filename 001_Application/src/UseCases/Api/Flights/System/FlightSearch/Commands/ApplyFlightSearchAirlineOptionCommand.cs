/*
 * MediatR command carrying a search request together with its search response, and answered with a
 * search response of the same type.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class ApplyFlightSearchAirlineOptionCommand : IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
}
