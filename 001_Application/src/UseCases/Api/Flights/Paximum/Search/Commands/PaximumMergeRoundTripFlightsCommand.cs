/*
 * MediatR command carrying a Paximum flight-search response whose separate outbound and return
 * flights are to be merged into round-trip pairs.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Commands;

public class PaximumMergeRoundTripFlightsCommand : IRequest<ApiResponse<PaximumFlightSearchResponseDTOModel>>
{
    public ApiResponse<PaximumFlightSearchResponseDTOModel> PaximumResponse { get; set; }
}
