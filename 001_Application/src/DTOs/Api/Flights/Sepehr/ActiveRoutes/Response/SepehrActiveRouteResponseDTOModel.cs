/*
 * Active-route list, where each item pairs an origin and a destination IATA code, both required
 * strings.
 */
namespace Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Response;

public class SepehrActiveRouteResponseDTOModel
{
    public List<SepehrActiveRouteListItem> ActiveRouteList { set; get; } = null!;
}

public class SepehrActiveRouteListItem
{
    public string OriginIataCode { set; get; } = null!;
    public string DestinationIataCode { set; get; } = null!;
}
