/*
 * Links a client to a provider with two switches, whether reservations are allowed and whether the
 * link is active. It also carries display names for each side, text for both switches, and each
 * side's currency id.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientProvidersDTOModel
{
    public int Id { get; set; }

    [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
    public string ClientName { get; set; }

    [Display(Name = nameof(SharedResources.Provider), ResourceType = typeof(SharedResources))]
    public string ProviderName { get; set; }

    /// <summary>
    /// Required checks for null, which an int never is, so a ClientId of 0 passes. The same holds
    /// for ProviderId.
    /// </summary>
    [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int ClientId { get; set; }

    [Display(Name = nameof(SharedResources.Provider), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int ProviderId { get; set; }

    /// <summary>
    /// For a bool, Required never fails, so false is accepted as a real choice here and in
    /// IsActive.
    /// </summary>
    [Display(Name = nameof(SharedResources.IsAllowedToReserve), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public bool IsAllowedToReserve { get; set; }

    [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public bool IsActive { get; set; }

    public string IsAllowedToReserveName { get; set; }

    public string IsActiveName { get; set; }

    public int ClientCurrencyId { get; set; }
    public int ProviderCurrencyId { get; set; }
}
