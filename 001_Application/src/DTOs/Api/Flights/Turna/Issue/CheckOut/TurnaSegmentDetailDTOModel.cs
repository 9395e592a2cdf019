/*
 * Segment details at checkout. The FlightSearch import supplies the aircraft and baggage allowance
 * types. Unlike the search copy, there is no EquipmentType.
 */
using System.Collections.Generic;
using Application.DTOs.Api.Flights.Turna.FlightSearch;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

public class TurnaSegmentDetailDTOModel
{
    public string Class { get; set; }
    public string CabinClass { get; set; }
    public string Duration { get; set; }
    public string FareBasis { get; set; }

    public string FareType { get; set; }

    public bool? IsMealServed { get; set; }
    public TurnaAircraftDTOModel Aircraft { get; set; }
    public List<TurnaBaggageAllowanceDTOModel> BaggageAllowance { get; set; }
}
