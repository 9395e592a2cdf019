using System.Collections.Generic;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
/// <summary>
/// MediatR request whose handler returns a merged list built from the given flights; the handler is
/// not in this file.
/// </summary>
public class AirviaTechMergeRoundTripFlightsCommand : IRequest<List<AirviaTechFlightDTOModel>>
{
    /// <summary>
    /// Input flights to merge; the handler decides how a null or empty list is treated.
    /// </summary>
    public List<AirviaTechFlightDTOModel> AirviaTechFlights { get; set; }
}
