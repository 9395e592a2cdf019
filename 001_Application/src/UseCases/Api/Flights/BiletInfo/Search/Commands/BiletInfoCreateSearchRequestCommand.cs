/*
 * Its handler yields the provider's search request, built from the client provider and the search
 * request in the system's own format.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Commands
{
    public class BiletInfoCreateSearchRequestCommand : IRequest<BiletInfoFlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
    }
}
