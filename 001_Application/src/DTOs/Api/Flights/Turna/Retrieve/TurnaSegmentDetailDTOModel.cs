/*
 * Extra segment data: class, cabin class, duration, fare basis and fare type as strings, an
 * optional meal flag, the aircraft and baggage allowances.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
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
}
