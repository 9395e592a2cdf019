/*
 * Turns a route model into text: each direction lists its stops joined by "-", and the outbound
 * and inbound directions are joined by " | ".
 */
using Application.DTOs.Shared.Flights;

namespace Application.Extentions.Shared;

public static class FlightRoutesExtention
{
    public static string GetRouteString(this FlightRoutesDTOModel routes)
    {
        var groups = new List<List<FlightRouteOriginDestinationDTOModel>> { routes.OutboundFlights };
        if (routes.InboundFlights != null && routes.InboundFlights.Any())
            groups.Add(routes.InboundFlights);
        // Each group gives its first origin followed by every destination, so legs X→Y and Y→Z
        // make "X-Y-Z". An empty group makes First() throw.
        return string.Join(" | ", groups.Select(g => string.Join("-", new[] { g.First().Origin }.Concat(g.Select(c => c.Destination)))));
    }
}
