/*
 * One leg of a search option: ids, trip type, origin and destination, timing, provider id, flag
 * fields, per-passenger prices, a price summary and its segments.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaLegOptionLegDTOModel
{
    public string Id { get; set; }

    public string ReferenceId { get; set; }
    public string TripType { get; set; }
    public string Origin { get; set; }
    public string Destination { get; set; }
    public bool IsSmartLeg { get; set; }
    public string Currency { get; set; }
    public string Duration { get; set; }
    /// <summary>
    /// DepartureDate and ArrivalDate are non-nullable DateTime, so a missing value becomes
    /// DateTime.MinValue, while Duration stays a string.
    /// </summary>
    public DateTime DepartureDate { get; set; }
    public DateTime ArrivalDate { get; set; }

    public int ProviderId { get; set; }
    public bool IsPackageExist { get; set; }
    public bool IsCharter { get; set; }
    public List<TurnaPaxDTOModel> Paxes { get; set; }

    public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
    public List<TurnaSegmentDTOModel> Segments { get; set; }
}
