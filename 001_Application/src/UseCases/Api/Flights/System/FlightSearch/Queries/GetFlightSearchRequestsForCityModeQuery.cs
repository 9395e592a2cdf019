/*
 * MediatR query sending one flight search request and expecting a list of requests back for city
 * mode.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Queries;

public class GetFlightSearchRequestsForCityModeQuery : IRequest<List<FlightSearchRequestDTOModel>>
{
    public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
}
