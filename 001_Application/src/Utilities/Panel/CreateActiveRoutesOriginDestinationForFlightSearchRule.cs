/*
 * Turns airport-to-airport routes into city-to-city routes for flight search rules. All cached
 * airports are loaded into a dictionary keyed by upper-cased airport code, both ends of each route
 * are looked up, and a pair of City_{id} strings is emitted. Routes whose origin or destination is
 * not in the cache are dropped. Duplicates are removed afterwards, so routes between airports of
 * the same two cities collapse into one.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Common;
using Application.DTOs.Shared.Flights;
using Application.Enums.Panel;

namespace Application.Utilities.Panel;

public class CreateActiveRoutesOriginDestinationForFlightSearchRule : IScoped, ICreateActiveRoutesOriginDestinationForFlightSearchRule
{
    private readonly IAirportsMemoryCache _airportsMemoryCache;
    public CreateActiveRoutesOriginDestinationForFlightSearchRule(IAirportsMemoryCache airportsMemoryCache)
    {
        _airportsMemoryCache = airportsMemoryCache;
    }

    public async Task<List<FlightRouteOriginDestinationDTOModel>> Create(List<FlightRouteOriginDestinationDTOModel> OriginDestenationCodes)
    {
        // Keys and lookups are both upper-cased, which makes matching case-insensitive.
        // ToDictionary throws if two cached airports share a code after upper-casing.
        var memoryAirportDict = (await _airportsMemoryCache.GetAll()).ToDictionary(c => c.AirportCode.ToUpper(), c => c);
        var finalTransportRouts = new List<FlightRouteOriginDestinationDTOModel>();
        foreach (var flightRoute in OriginDestenationCodes)
        {

            var originAirportFromCache = memoryAirportDict.GetValueOrDefault(flightRoute.Origin.ToUpper());
            var destAirportFromCache = memoryAirportDict.GetValueOrDefault(flightRoute.Destination.ToUpper());

            if (originAirportFromCache != null && destAirportFromCache != null)
            {
                var originCityId = originAirportFromCache.CityId;
                var destCityId = destAirportFromCache.CityId;

                finalTransportRouts.Add(new FlightRouteOriginDestinationDTOModel()
                {
                    Origin = $"{LocationType.City.ToString()}_{originCityId}",
                    Destination = $"{LocationType.City.ToString()}_{destCityId}"
                });
            }
        }


        // Example: A1→B1 and A2→B2, where A1 and A2 are in city 5 and B1 and B2 are in city 9,
        // both become City_5→City_9, and only the first is kept. GroupBy keeps groups in
        // first-seen order.
        finalTransportRouts = finalTransportRouts
        .GroupBy(x => new { x.Origin, x.Destination })
        .Select(g => g.First())
        .ToList();

        return finalTransportRouts;
    }
}
