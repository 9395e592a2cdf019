/*
 * MediatR command asking for a system flight-search response built from a Paximum search. It
 * carries the client-provider settings, the Paximum request that was sent, and the ApiResponse
 * wrapping Paximum's result.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Commands
{
    public class PaximumCreateSystemFlightSearchResponseCommand : IRequest<FlightSearchResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public PaximumFlightSearchRequestDTOModel paximumSearchRequest { get; set; }
        public ApiResponse<PaximumFlightSearchResponseDTOModel> paximumSearchResponse { get; set; }
    }
}
