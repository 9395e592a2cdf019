/*
 * Expands each route's origin and destination location strings into separate airport, city and
 * country ids. For each level, it keeps only the id whose prefix matches that level.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;

namespace Application.Extentions.Panel;

public static class FlightRuleOriginDestinationsExtension
{
    public static List<ProcessedFlightRuleOriginDestinationsDTOModel> ToProcessedViewModel(this List<FlightRuleOriginDestinationsDTOModel> routes)
    {
        return routes.Select(c => new ProcessedFlightRuleOriginDestinationsDTOModel
        {
            Inx = c.Inx,
            OriginLocationId = c.OriginLocationId,
            DestinationLocationId = c.DestinationLocationId,
            OriginAirportId = GetId(c.OriginLocationId, LocationType.Airport),
            OriginCityId = GetId(c.OriginLocationId, LocationType.City),
            OriginCountryId = GetId(c.OriginLocationId, LocationType.Country),
            DestinationAirportId = GetId(c.DestinationLocationId, LocationType.Airport),
            DestinationCityId = GetId(c.DestinationLocationId, LocationType.City),
            DestinationCountryId = GetId(c.DestinationLocationId, LocationType.Country)
        }).ToList();
    }

    /// <summary>
    /// Expects the form "Type_Id": "City_12" yields 12 for City and null for Airport or Country,
    /// and a null or blank location yields null. A matching prefix with a missing or non-numeric id
    /// makes the index or int.Parse throw.
    /// </summary>
    private static int? GetId(string location, LocationType locationType)
    {
        if (string.IsNullOrWhiteSpace(location))
            return null;
        var parts = location.Split('_');
        return parts[0] == locationType.ToString() ? int.Parse(parts[1]) : null;
    }
}
