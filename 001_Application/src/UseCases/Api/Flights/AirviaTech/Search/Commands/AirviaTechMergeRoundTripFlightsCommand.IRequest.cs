using System.Collections.Generic;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
/// <summary>
/// MediatR request whose handler returns a merged list built from the given flights; the handler is
/// not in this file.
/// </summary>
public partial class AirviaTechMergeRoundTripFlightsCommand : IRequest<List<AirviaTechFlightDTOModel>>
{
}
