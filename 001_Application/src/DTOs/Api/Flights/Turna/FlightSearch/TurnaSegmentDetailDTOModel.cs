/*
 * Fare and cabin details for a search segment: class, cabin class, duration, equipment type, a
 * nullable meal flag, fare basis and type, aircraft and baggage allowances. The CheckOut copy has
 * no EquipmentType.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaSegmentDetailDTOModel
{
    public string Class { get; set; }
    public string CabinClass { get; set; }
    public string Duration { get; set; }

    public string EquipmentType { get; set; }

    public bool? IsMealServed { get; set; }
    public string FareBasis { get; set; }
    public string FareType { get; set; }

    public TurnaAircraftDTOModel Aircraft { get; set; }
    public List<TurnaBaggageAllowanceDTOModel> BaggageAllowance { get; set; }
}
