/*
 * MediatR command carrying a client, a search response and a FlightFareRuleType value from the
 * shared enums, and answered with a search response.
 */
using MediatR;
using Application.Enums.Shared;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class FlightSearchCalculationCommand : IRequest<FlightSearchResponseDTOModel>
{
    public ClientsDTOModel Client { get; set; }
    public FlightSearchResponseDTOModel Response { get; set; }
    public FlightFareRuleType FlightFareRuleType { get; set; }
}
