/*
 * A MediatR request that carries a client provider, an AirviaTech search request and its
 * ApiResponse-wrapped search response, and whose handler returns the system's base flight search
 * response.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;

public class AirviaTechCreateSystemBaseFlightSearchResponseCommand : IRequest<FlightSearchBaseResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public AirviaTechFlightSearchRequestDTOModel AirviaTechSearchRequest { get; set; }
    public ApiResponse<AirviaTechFlightSearchResponseDTOModel> AirviaTechSearchResponse { get; set; }
}
