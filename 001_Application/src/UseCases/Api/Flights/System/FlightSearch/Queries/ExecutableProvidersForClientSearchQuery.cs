/*
 * MediatR query carrying a client and its flight search request; its handler answers with the list
 * of executable providers for that client's search.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Queries
{
    public class ExecutableProvidersForClientSearchQuery : IRequest<List<ExecutableProviderForClientSearchDTOModel>>
    {
        public ClientsDTOModel Client { get; set; }
        public FlightSearchRequestDTOModel Request { get; set; }
    }
}
