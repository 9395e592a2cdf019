/*
 * MediatR command pairing a client provider with a system flight search request, answered with a
 * TravelistFlightSearchRequestDTOModel.
 */
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Search.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Commands
{
    public class TravelistCreateSearchRequestCommand : IRequest<TravelistFlightSearchRequestDTOModel>

    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
    }
}
