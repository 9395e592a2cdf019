/*
 * Request that pairs a client provider with a system flight search request and asks for a Turna
 * flight search request in return.
 */
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Search.Commands;
public class TurnaCreateSearchRequestCommand : IRequest<TurnaFlightSearchRequestDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
}
