/*
 * Describes one flight segment in an Airtour result: departure and arrival airports, operating and
 * marketing airlines sharing one airline type, equipment, the booking classes offered and free
 * baggage per passenger type.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourFlightSegmentDTOModel
{
    public AirtourAirportDTOModel DepartureAirport { get; set; }

    public AirtourAirportDTOModel ArrivalAirport { get; set; }

    public AirtourAirlineDTOModel OperatingAirline { get; set; }

    public AirtourEquipmentDTOModel Equipment { get; set; }

    public AirtourAirlineDTOModel MarketingAirline { get; set; }

    public List<AirtourBookingClassAvailsDTOModel> BookingClassAvails { get; set; }

    /// <summary>
    /// Dates, times and durations are all plain strings, so nothing is parsed or checked here, and
    /// the combined date-time fields are kept independently of the split date and time fields.
    /// </summary>
    public string DepartureDateTime { get; set; }

    public string ArrivalDateTime { get; set; }

    public string DepartureDate { get; set; }

    public string DepartureTime { get; set; }

    public string ArrivalDate { get; set; }

    public string ArrivalTime { get; set; }

    public string FlightDuration { get; set; }

    public string FlightNumber { get; set; }

    public string ResBookDesigCode { get; set; }

    public string RPH { get; set; }

    public List<AirtourFreeBaggagesDTOModel> FreeBaggages { get; set; }
}
