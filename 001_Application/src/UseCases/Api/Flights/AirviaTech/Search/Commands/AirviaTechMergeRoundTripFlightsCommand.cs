/*
 * A MediatR request that carries AirviaTech flight legs, which the merge handler pairs into
 * round-trip flights.
 */
using System.Diagnostics.CodeAnalysis;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;

[ExcludeFromCodeCoverage]
public partial class AirviaTechMergeRoundTripFlightsCommand : IRequest<List<AirviaTechFlightDTOModel>>
{
    public List<AirviaTechFlightDTOModel> AirviaTechFlights { get; set; }
}
