/*
 * Carries the inputs for one Paximum search: the client provider handed to the REST client, the
 * system search request whose Options.TimeOut sets the call timeout, and the Paximum request body.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Queries;

public class PaximumSearchQuery : IRequest<ApiResponse<PaximumFlightSearchResponseDTOModel>>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    public PaximumFlightSearchRequestDTOModel paximumSearchRequest { get; set; }
}
