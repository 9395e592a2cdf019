/*
 * One priced group in a search result: id, reference id, currency, trip type, per-passenger-type
 * prices, a price summary, and its leg options.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaCombinableLegDTOModel
{
    public string Id { get; set; }

    public string ReferenceId { get; set; }
    public string Currency { get; set; }

    public string TripType { get; set; }
    public List<TurnaPaxDTOModel> Paxes { get; set; }
    public TurnaPriceSummaryDTOModel PriceSummary { get; set; }

    public List<TurnaLegOptionDTOModel> LegOptionsList { get; set; }
}
