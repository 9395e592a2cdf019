/*
 * Input for turning a Charter118 search reply into the system's common search response. It carries
 * the client provider, the search body that was sent and the wrapped provider reply.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter118.Search.Queries
{
    public class Charter118CreateSystemBaseFlightSearchResponseQuery : IRequest<FlightSearchBaseResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public Charter118FlightSearchRequestDTOModel Charter118SearchRequest { get; set; }
        public ApiResponse<Charter118FlightSearchResponseDTOModel> Charter118SearchResponse { get; set; }
    }
}
