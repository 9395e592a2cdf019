/*
 * MediatR command with no properties; its handler answers it with a new search response.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Response;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class FlightSearchResponseCreatorCommand : IRequest<FlightSearchResponseDTOModel>
{
}
