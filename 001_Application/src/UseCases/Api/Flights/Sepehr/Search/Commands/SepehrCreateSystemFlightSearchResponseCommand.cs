/*
 * Groups what is needed to produce a system flight search response from a Sepehr search: the
 * client provider, the original system request, the Sepehr request that was sent, and Sepehr's
 * wrapped response to it.
 */
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Commands
{
    public class SepehrCreateSystemFlightSearchResponseCommand : IRequest<FlightSearchResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
        public SepehrFlightSearchRequestDTOModel sepehrSearchRequest { get; set; }
        public ApiResponse<SepehrFlightSearchResponseDTOModel> sepehrSearchResponse { get; set; }
    }
}
