/*
 * Input for pairing BiletInfo flights: the provider response to analyse, plus the generic request
 * whose leg count decides round trip or one way.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Queries
{
    public class GetBiletInfoAnalizedFlightSearchResponseQuery : IRequest<List<BiletInfoAnalizedFlightSearchResponseDTOModel>>
    {
        public BiletInfoFlightSearchResponseDTOModel BiletInfoFlightSearchResponse { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    }
}
