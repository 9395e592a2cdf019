/*
 * Describes one booked segment: number and id, departure and arrival airports with times and
 * terminals, equipment and aircraft, flight number, operating and marketing airlines, code share
 * info, stops, duration and waiting times, status, airline PNR and booking class.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPnrSegmentDTOModel
{
    /// <summary>
    /// segmentNumber is a plain int, so an absent value reads as zero, while the duration,
    /// waiting-time and flag members further down are nullable and stay null.
    /// </summary>
    public int segmentNumber { get; set; }

    public string? segmentId { get; set; }

    public AirviaTechAirportDTOModel? departureAirport { get; set; }

    public DateTime? departureDateTime { get; set; }

    public string? departureTerminal { get; set; }

    public AirviaTechAirportDTOModel? arrivalAirport { get; set; }

    public DateTime? arrivalDateTime { get; set; }

    public string? arrivalTerminal { get; set; }

    public string? airEquipType { get; set; }

    public string? aircraft { get; set; }

    public string? flightNumber { get; set; }

    public AirviaTechOperatingAirlineDTOModel? operatingAirline { get; set; }

    public AirviaTechMarketingAirlineDTOModel? marketingAirline { get; set; }

    public AirviaTechCodeShareInfoDTOModel? codeShareInfo { get; set; }

    public List<AirviaTechStopDetailDTOModel>? stopDetails { get; set; }

    public int? durationTimeMinute { get; set; }

    public int? waitingTimeMinute { get; set; }

    public string? segmentStatus { get; set; }

    public string? airlinePnr { get; set; }

    public AirviaTechBookingClassDTOModel? bookingClass { get; set; }

    public List<string>? messages { get; set; }

    public bool? nextDepartureAirportDifferent { get; set; }

    public bool? connectionFlight { get; set; }
}
