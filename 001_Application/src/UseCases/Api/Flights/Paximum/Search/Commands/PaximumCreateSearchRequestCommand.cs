/*
 * MediatR command asking for a Paximum flight-search request DTO, given the client-provider
 * settings and the system-level flight-search request it is built from.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Commands
{
    public class PaximumCreateSearchRequestCommand : IRequest<PaximumFlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequestDTOModel { get; set; }
    }
}
