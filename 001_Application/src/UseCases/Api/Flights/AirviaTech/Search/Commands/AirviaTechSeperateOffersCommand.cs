/*
 * A MediatR request that carries an ApiResponse-wrapped AirviaTech search response, which its
 * handler splits into one flight per offer.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;

public partial class AirviaTechSeperateOffersCommand : IRequest<List<AirviaTechFlightDTOModel>>
{
    public ApiResponse<AirviaTechFlightSearchResponseDTOModel> AirviaTechResponse { get; set; }
}
