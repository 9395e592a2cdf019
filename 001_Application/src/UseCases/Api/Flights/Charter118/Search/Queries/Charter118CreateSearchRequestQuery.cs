/*
 * Input for building a Charter118 search body: the client provider and the generic flight search
 * request it is built from.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter118.Search.Queries
{
    public class Charter118CreateSearchRequestQuery : IRequest<Charter118FlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel clientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequestDTOModel { get; set; }
    }
}
