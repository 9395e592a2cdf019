/*
 * Holds segment details: class and cabin class, the duration as a string, the fare basis and fare
 * type, an optional meal flag, the aircraft, and a list of text-typed baggage allowances.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaSegmentDetailDTOModel
    {
        public string? Class { get; set; }
        public string? CabinClass { get; set; }
        public string? Duration { get; set; }
        public string? FareBasis { get; set; }
        public string? FareType { get; set; }
        public bool? IsMealServed { get; set; }
        public TurnaAircraftDTOModel? Aircraft { get; set; }
        public List<TurnaBaggageAllowanceDTOModel>? BaggageAllowance { get; set; }
    }
}
