/*
 * MediatR request that carries a flight search for AirviaTech. The IRequest type fixes its
 * handler's result as an ApiResponse wrapping an AirviaTechFlightSearchResponseDTOModel.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Queries
{
    public class AirviaTechSearchQuery : IRequest<ApiResponse<AirviaTechFlightSearchResponseDTOModel>>
    {
        public ClientProvidersDTOModel clientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }

        /// <summary>
        /// Provider-specific request body, carried next to the generic flightSearchRequest so a
        /// handler can read either form.
        /// </summary>
        public AirviaTechFlightSearchRequestDTOModel AirviaTechSearchRequest { get; set; }
    }
}
