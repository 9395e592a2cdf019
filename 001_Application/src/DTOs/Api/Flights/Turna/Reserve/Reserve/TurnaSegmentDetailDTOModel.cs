/*
 * Extra segment data: class and cabin class, duration, fare basis and fare type as strings, an
 * optional meal flag, the aircraft and a baggage allowance list.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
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
