/*
 * Nullable client and provider ids with a route string and an int result count.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientProviderWithRouteKeyDTOModel
{
    public int? ClientId { get; set; }
    public int? ProviderId { get; set; }
    public int ResultCount { get; set; }
    public string Route { get; set; }
}
