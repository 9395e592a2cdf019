/*
 * One flight in a search leg: flight number, marketing and operating airlines, endpoints,
 * non-nullable DateTime times, booking class, promo flag, available seats and details. The
 * CheckOut segment of the same name has RouteLegId instead of AvailableSeats.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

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
    public int AvailableSeats { get; set; }
    public TurnaSegmentDetailDTOModel Details { get; set; }
}
