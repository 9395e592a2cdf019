/*
 * Carries the client provider and the system search request, which are the inputs for a request
 * that yields a Sepehr route-and-date search request.
 */
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Commands
{
    public class SepehrCreateSearchRequestCommand : IRequest<SepehrFlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }

        public FlightSearchRequestDTOModel flightSearchRequestDTOModel { get; set; }
    }
}
