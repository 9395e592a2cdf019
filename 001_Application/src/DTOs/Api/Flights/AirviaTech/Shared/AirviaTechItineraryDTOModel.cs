/*
 * Itinerary with id, segment number, direction, segments, provider, day crossings and total flight
 * minutes. Unlike AirviaTechFlightDTOModel it holds no offers.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechItineraryDTOModel
{
    public string itineraryId { get; set; }
    public int segmentNumber { get; set; }
    public string directionType { get; set; }
    public List<AirviaTechItinerarySegmentDTOModel> segments { get; set; }
    public AirviaTechProviderDTOModel provider { get; set; }
    public int dayCrossCount { get; set; }
    public int totalFlightTimeInMinute { get; set; }
}
