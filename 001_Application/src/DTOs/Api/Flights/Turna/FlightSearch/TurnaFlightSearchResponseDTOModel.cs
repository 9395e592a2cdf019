/*
 * Search result: a list of combinable legs and a SearchResponseUrl string.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaFlightSearchResponseDTOModel
{
    public List<TurnaCombinableLegDTOModel> CombinableLegsList { get; set; }

    public string SearchResponseUrl { get; set; }
}
