/*
 * Checkout segment with the same fields as the search segment, except RouteLegId in place of
 * AvailableSeats. Details resolves to the TurnaSegmentDetailDTOModel declared in this namespace,
 * not to the search copy.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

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
    public long RouteLegId { get; set; }
    public TurnaSegmentDetailDTOModel Details { get; set; }
}
