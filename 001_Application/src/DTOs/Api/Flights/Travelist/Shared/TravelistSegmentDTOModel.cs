/*
 * A single flight within an offer: baggage and handbag, departure and arrival points, plane, class
 * and class_format, an int? duration, flight identifiers and the airline.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistSegmentDTOModel
{
    public string baggage { get; set; }
    public string handbag { get; set; }
    public TravelistDepartureDTOModel departure { get; set; }
    public TravelistArrivalDTOModel arrival { get; set; }
    public string plane { get; set; }
    public string @class { get; set; }
    public string class_format { get; set; }
    public int? duration { get; set; }
    public string flight { get; set; }
    public string flight_number { get; set; }
    public TravelistAviaCompanyDTOModel avia_company { get; set; }
}
