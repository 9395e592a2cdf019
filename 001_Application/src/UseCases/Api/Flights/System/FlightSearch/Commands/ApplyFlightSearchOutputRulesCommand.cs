/*
 * MediatR command carrying a client and a search response, and answered with a search response for
 * that client.
 */
using MediatR;
using Application.DTOs.Api.Partners;
 using Application.DTOs.Api.Flights.System.Search.Response;

 namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class ApplyFlightSearchOutputRulesCommand : IRequest<FlightSearchResponseDTOModel>
{
    public ClientsDTOModel Client { get; set; }
    public FlightSearchResponseDTOModel Response { get; set; }
}
