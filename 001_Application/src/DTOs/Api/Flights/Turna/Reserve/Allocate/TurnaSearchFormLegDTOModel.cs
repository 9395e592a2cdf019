/*
 * One search leg: origin and destination strings, each flagged as a city or not, and the departure
 * day.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaSearchFormLegDTOModel
    {
        public string? Origin { get; set; }
        public bool OriginIsCity { get; set; }
        public string? Destination { get; set; }
        public bool DestinationIsCity { get; set; }
        public DateTime DepartureDay { get; set; }
    }
}
