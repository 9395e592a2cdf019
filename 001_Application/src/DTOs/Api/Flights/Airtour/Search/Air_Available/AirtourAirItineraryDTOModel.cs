/*
 * Holds one itinerary as two lists, origin-destination options and origin-destination
 * combinations, both null until set.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourAirItineraryDTOModel
{
    public List<AirtourOriginDestinationOptionsDTOModel> OriginDestinationOptions { get; set; }

    public List<AirtourOriginDestinationCombinationsDTOModel> OriginDestinationCombinations { get; set; }
}
