/*
 * MediatR command carrying two search responses, the main one and one provider's, and answered
 * with a search response.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class AppendFlightSearchResponseToMainResponseCommand : IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchResponseDTOModel mainFlightSearchResponse { get; set; }
    public FlightSearchResponseDTOModel providerFlightSearchResponse { get; set; }
}
