/*
 * Collects a provider's connection details: its name, an optional URL, username, password, API key
 * and agency code, a nullable provider type, and flags for being active and having an active route
 * sync.
 */
using Domain.Enums;

namespace Application.DTOs.Panel.Partners;

public class ProviderInfoForActiveRoutesDTOModel
{
    public int ProviderId { get; set; }
    public string ProviderName { get; set; }
    public string? Url { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? ApiKey { get; set; }
    public string? AgencyCode { get; set; }
    public bool IsActive { get; set; }
    public bool HasActiveRouteSync { get; set; }
    public ProviderType? ProviderType { get; set; }
}
