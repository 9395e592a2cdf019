/*
 * Carries the client provider settings and the system search request as input to a request whose
 * result is the provider-format LeopardFlightSearchRequestDTOModel.
 */
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Commands;

public class LeopardCreateSearchRequestCommand:IRequest<LeopardFlightSearchRequestDTOModel>
{
	public ClientProvidersDTOModel ClientProvider { get; set; }
	public FlightSearchRequestDTOModel flightSearchRequestDTOModel { get; set; }
}
