/*
 * MediatR command wrapping a single search response and answered with a search response.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class FinalizeFlightSearchCalculationCommand : IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchResponseDTOModel Response { get; set; }
}
