/*
 * One direction of a product, identified by dir_number. It holds summary baggage, duration, flight
 * and seat fields, the airline, the departure and arrival points, and the segments that make it
 * up.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistOfferDTOModel
{
    public int? dir_number { get; set; }
    public string baggage { get; set; }
    public string handbag { get; set; }
    public bool? baggage_status { get; set; }
    public int? duration { get; set; }
    public int? duration_minutes { get; set; }
    public string plane { get; set; }
    public string flight { get; set; }
    public string flight_number { get; set; }
    public string @class { get; set; }
    public int? stops { get; set; }
    /// <summary>
    /// Non-nullable, unlike baggage_status, so a missing key reads as false rather than null.
    /// </summary>
    public bool tariff_status { get; set; }
    public int? seats { get; set; }
    public TravelistAviaCompanyDTOModel avia_company { get; set; }
    public TravelistDepartureDTOModel departure { get; set; }
    public TravelistArrivalDTOModel arrival { get; set; }
    public List<TravelistSegmentDTOModel> segments { get; set; }
}
