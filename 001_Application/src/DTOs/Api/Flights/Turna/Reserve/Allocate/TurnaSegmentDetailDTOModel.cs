/*
 * Holds segment details: class and cabin class, the duration as a string, the fare basis and fare
 * type, an optional meal flag, the aircraft, and a list of baggage allowances whose passenger type
 * and unit are text.
 */
using Application.DTOs.Api.Flights.Turna.Issue.Payment;

namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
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
