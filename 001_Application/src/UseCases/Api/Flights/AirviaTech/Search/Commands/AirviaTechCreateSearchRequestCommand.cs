/*
 * A MediatR request that carries a client provider and a system flight search request, and whose
 * handler returns an AirviaTech flight search request model.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;

public class AirviaTechCreateSearchRequestCommand : IRequest<AirviaTechFlightSearchRequestDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchRequestDTOModel FlightSearchRequestDTOModel { get; set; }
	
}
