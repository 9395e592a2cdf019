/*
 * Search criteria: the legs to search, the passenger types with their counts, and the cabin and
 * direct-flight preferences.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaSearchFormDTOModel
{
    public List<TurnaSearchFormLegDTOModel> Legs { get; set; }
    public List<TurnaSearchFormPaxDTOModel> Paxes { get; set; }
    public TurnaSearchFormPreferenceDTOModel Preferences { get; set; }
}
