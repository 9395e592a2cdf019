/*
 * Names a provider by key and display name, with a pendingPossible flag and a provider type.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechProviderDTOModel
{
    public string? providerKey { get; set; }

    public string? displayName { get; set; }

    public bool pendingPossible { get; set; }

    public string? providerType { get; set; }
}
