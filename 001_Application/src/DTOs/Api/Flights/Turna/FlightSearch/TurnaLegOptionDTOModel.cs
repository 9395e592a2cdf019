/*
 * Holds a list of legs; TurnaCombinableLegDTOModel lists these in LegOptionsList.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaLegOptionDTOModel
{
    public List<TurnaLegOptionLegDTOModel> Legs { get; set; }
}
