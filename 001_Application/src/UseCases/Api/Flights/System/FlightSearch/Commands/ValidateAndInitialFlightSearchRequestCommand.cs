/*
 * MediatR command carrying a raw search request and the calling client; its handler returns the
 * request after validating it and applying defaults.
 */
using MediatR;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Search.Request;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class ValidateAndInitialFlightSearchRequestCommand: IRequest<FlightSearchRequestDTOModel>
{
    public FlightSearchRequestDTOModel request { get; set; }
    public ClientsDTOModel client { get; set; }
}
