/*
 * One leg of an itinerary: airports, terminals, times, equipment, carriers, stops, durations and
 * code-share info. Unlike AirviaTechFlightSegmentDTOModel, it has no segmentNumber and keeps a
 * list of booking classes.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechItinerarySegmentDTOModel
{
    public string segmentId { get; set; }
    public string departureAirport { get; set; }
    public DateTime departureDateTime { get; set; }
    public string departureTerminal { get; set; }
    public string arrivalAirport { get; set; }
    public string arrivalTerminal { get; set; }
    public DateTime arrivalDateTime { get; set; }
    public string airEquipType { get; set; }
    public string aircraft { get; set; }
    public bool connectionFlight { get; set; }
    public string flightNumber { get; set; }
    public AirviaTechOperatingAirlineDTOModel operatingAirline { get; set; }
    public AirviaTechMarketingAirlineDTOModel marketingAirline { get; set; }
    public AirviaTechDisplayAirlineDTOModel displayAirline { get; set; }
    /// <summary>
    /// Each entry gives a class code, cabin and optional free-seat count, so one segment can carry
    /// several classes.
    /// </summary>
    public List<AirviaTechBookingClassDTOModel> bookingClasses { get; set; }
    public List<AirviaTechStopDetailDTOModel> stopDetails { get; set; }
    /// <summary>
    /// Whole minutes; reads zero when absent from the payload.
    /// </summary>
    public int durationTimeMinute { get; set; }
    public int waitingTimeMinute { get; set; }
    public AirviaTechCodeShareInfoDTOModel codeShareInfo { get; set; }
    public bool nextDepartureAirportDifferent { get; set; }
}
