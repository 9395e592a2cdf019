/*
 * One flight segment with number, marketing and operating airline, origin and destination,
 * departure and arrival times, booking class, promo flag and details.
 */
using System;
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaSegmentDTOModel
    {
        public string FlightNo { get; set; }
        public string MarketingAirline { get; set; }
        public string OperatingAirline { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public DateTime DepartureDate { get; set; }
        public DateTime ArrivalDate { get; set; }
        public string BookingClass { get; set; }
        public bool IsPromo { get; set; }
        /// <summary>
        /// Same long type as TurnaRouteLegDTOModel.Id in this namespace.
        /// </summary>
        public long RouteLegId { get; set; }
        public TurnaSegmentDetailDTOModel Details { get; set; }
    }
}
