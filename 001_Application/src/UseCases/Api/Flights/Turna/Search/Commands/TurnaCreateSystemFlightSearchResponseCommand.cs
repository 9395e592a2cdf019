/*
 * Request carrying a client provider, the Turna search request and the wrapped Turna search
 * response. It asks for a system-level flight search response built from them.
 */
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;


namespace Application.UseCases.Api.Flights.Turna.Search.Commands;
public class TurnaCreateSystemFlightSearchResponseCommand : IRequest<FlightSearchResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public TurnaFlightSearchRequestDTOModel TurnaSearchRequest { get; set; }
    public ApiResponse<TurnaFlightSearchResponseDTOModel> TurnaSearchResponse { get; set; }
}
