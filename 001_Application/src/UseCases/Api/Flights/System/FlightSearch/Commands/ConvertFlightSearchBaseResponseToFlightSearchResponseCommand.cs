/*
 * MediatR command pairing a base search response with a client provider entry, and answered with a
 * full search response DTO.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class ConvertFlightSearchBaseResponseToFlightSearchResponseCommand: IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchBaseResponseDTOModel FlightSearchBaseResponse { get; set; }
    public ClientProvidersDTOModel ClientProvider { get; set; }
}
