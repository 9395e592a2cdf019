/*
 * MediatR request pairing a system flight search request with the client provider, answered with
 * the charter provider's search request model.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.Utilities;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Commands
{
    public class CharterCreateSearchRequestCommand : IRequest<CharterFlightSearchRequestDTOModel>
    {
        public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }

        public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
    }
}
