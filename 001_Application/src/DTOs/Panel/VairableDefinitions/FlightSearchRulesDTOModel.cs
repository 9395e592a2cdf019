/*
 * Holds a flight search rule as edited and listed in the panel: a title, an action type, whether
 * the reverse route is included, an active status, the clients and providers it targets, and an
 * origin and destination with a list of origin-destination rows. Display-name strings sit beside
 * the typed values for lists.
 */
using Application.Enums.Panel;

namespace Application.DTOs.Panel.VairableDefinitions;

public class FlightSearchRulesDTOModel
{
    public int Id { get; set; }

    /// <summary>
    /// Required rejects empty or whitespace text, and the title is capped at 50 characters.
    /// </summary>
    [Display(Name = nameof(SharedResources.Title), ResourceType = typeof(SharedResources))]
    [StringLength(50, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Title { get; set; }

    [Display(Name = nameof(SharedResources.IsReverseRouteIncluded), ResourceType = typeof(SharedResources))]
    public string IsReverseRouteIncludedName { get; set; }

    [Display(Name = nameof(SharedResources.IsReverseRouteIncluded), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus IsReverseRouteIncluded { get; set; }

    [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
    public ActiveStatus IsActive { get; set; }

    [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
    public string IsActiveName { get; set; }

    /// <summary>
    /// The ids are strings and carry no validation, so the list may be null or empty. The same
    /// holds for ProviderIds.
    /// </summary>
    [Display(Name = nameof(SharedResources.Clients), ResourceType = typeof(SharedResources))]
    public List<string> ClientIds { get; set; }

    [Display(Name = nameof(SharedResources.Providers), ResourceType = typeof(SharedResources))]
    public List<string> ProviderIds { get; set; } 

    /// <summary>
    /// An int is never null, so Required accepts 0 here.
    /// </summary>
    [Display(Name = nameof(SharedResources.ActionType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int FlightRuleInclusionTypeId { get; set; }

    [Display(Name = nameof(SharedResources.ActionType), ResourceType = typeof(SharedResources))]
    public string FlightRuleInclusionTypeName { get; set; }

    /// <summary>
    /// Nullable and unvalidated, as is DestinationLocation.
    /// </summary>
    [Display(Name = nameof(SharedResources.Origin), ResourceType = typeof(SharedResources))]
    public string? OriginLocation { get; set; }

    [Display(Name = nameof(SharedResources.Destination), ResourceType = typeof(SharedResources))]
    public string? DestinationLocation { get; set; }

    public List<FlightRuleOriginDestinationsDTOModel> FlightSearchRuleOriginDestinations { get; set; }

    /// <summary>
    /// The modification time is carried as preformatted text, not as a DateTime.
    /// </summary>
    public string ModDateTime { get; set; }

    public string IsAddedBySystemName { get; set; }
}
