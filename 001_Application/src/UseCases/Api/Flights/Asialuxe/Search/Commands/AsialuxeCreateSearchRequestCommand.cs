/*
 * MediatR command holding a client's provider settings and a system flight search request; its
 * handler maps both into the provider's own search request model.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Commands
{
    public class AsialuxeCreateSearchRequestCommand : IRequest<AsialuxeFlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
    }
}
