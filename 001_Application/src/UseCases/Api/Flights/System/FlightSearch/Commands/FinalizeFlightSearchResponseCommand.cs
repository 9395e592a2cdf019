/*
 * MediatR command carrying a search request and its response together, and answered with a search
 * response of the same DTO type.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class FinalizeFlightSearchResponseCommand: IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
}
