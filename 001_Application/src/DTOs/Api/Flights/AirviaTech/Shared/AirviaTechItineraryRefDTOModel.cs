/*
 * Points to an itinerary by id and segment number.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechItineraryRefDTOModel
{
    public string itineraryId { get; set; }
    public int segmentNumber { get; set; }
}
