using Application.Enums.Panel;
using Application.Resources.Panel;
using Application.Utilities;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Partners;

/// <summary>
/// This class represents the DTO model for providers.
/// </summary>
public class ProvidersDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the provider.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets type of the provider.
    /// </summary>
    [Display(Name = "ProviderType", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int ProviderTypeId { get; set; }

    /// <summary>
    /// Gets or sets the name of the provider.
    /// </summary>
    [Display(Name = "Name", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Gets or sets the URL of the service.
    /// </summary>
    [Display(Name = "ServiceURL", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^(http|https)://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$", ErrorMessageResourceName = nameof(SharedResources.URLFormatIsInvalid), ErrorMessageResourceType = typeof(SharedResources))]
    public string URL { get; set; } = null!;

    /// <summary>
    /// Gets or sets the username of the provider.
    /// </summary>
    [Display(Name = "UserName", ResourceType = typeof(SharedResources))]
    public string? Username { get; set; }

    /// <summary>
    /// Gets or sets the password of the provider.
    /// </summary>
    [Display(Name = "Password", ResourceType = typeof(SharedResources))]
    public string? Password { get; set; }

    /// <summary>
    /// Gets or sets the API key of the provider.
    /// </summary>
    [Display(Name = "APIKey", ResourceType = typeof(SharedResources))]
    public string? APIKey { get; set; }

    /// <summary>
    /// Gets or sets the credit amount of the provider.
    /// </summary>
    [Display(Name = "CreditAmount", ResourceType = typeof(SharedResources))]
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal CreditAmount { get; set; }

    /// <summary>
    /// Gets or sets the comment of the provider.
    /// </summary>
    [Display(Name = "Comment", ResourceType = typeof(SharedResources))]
    public string? Comment { get; set; }

    /// <summary>
    /// Gets or sets the activation status of the provider.
    /// </summary>
    [Display(Name = "ActiveStatus", ResourceType = typeof(SharedResources))]
    public ActiveStatus IsActive { get; set; }

    /// <summary>
    /// Gets or sets the name of the activation status.
    /// </summary>
    [Display(Name = "Status", ResourceType = typeof(SharedResources))]
    public string? IsActiveName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the provider is allowed to reserve.
    /// </summary>
    [Display(Name = "IsAllowedToReserve", ResourceType = typeof(SharedResources))]
    public ActiveStatus IsAllowedToReserve { get; set; }

    /// <summary>
    /// Gets or sets the name of whether the provider is allowed to reserve.
    /// </summary>
    [Display(Name = "IsAllowedToReserve", ResourceType = typeof(SharedResources))]
    public string? IsAllowedToReserveName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the provider supports multiple currencies.
    /// </summary>
    [Display(Name = "MultiCurrency", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus IsMultiCurrency { get; set; }

    /// <summary>
    /// Gets or sets the name of whether the provider supports multiple currencies.
    /// </summary>
    [Display(Name = "MultiCurrency", ResourceType = typeof(SharedResources))]
    public string? IsMultiCurrencyName { get; set; }

    /// <summary>
    /// Gets or sets the currency ID of the provider.
    /// </summary>
    [Display(Name = "Currency", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int CurrencyId { get; set; }

    /// <summary>
    /// Gets or sets the currency name of the provider.
    /// </summary>
    [Display(Name = "Currency", ResourceType = typeof(SharedResources))]
    public string? CurrencyName { get; set; }

    /// <summary>
    /// Gets or sets the agency code of the provider.
    /// </summary>
    [Display(Name = "AgencyCode", ResourceType = typeof(SharedResources))]
    public string? AgencyCode { get; set; }

    /// <summary>
    /// Gets or sets the active route sync status of the provider.
    /// </summary>
    [Display(Name = "HasActiveRouteSync", ResourceType = typeof(SharedResources))]
    public ActiveStatus HasActiveRouteSync { get; set; }

    /// <summary>
    /// Text label shown for HasActiveRouteSync. Unlike the other status-name properties it is
    /// declared non-nullable, but the null! initializer only silences the compiler: the value stays
    /// null until something assigns it. It has no Display attribute, so generated labels and
    /// validation messages fall back to the property name rather than a SharedResources entry.
    /// </summary>
    public string HasActiveRouteSyncName { get; set; } = null!;

    /// <summary>
    /// Whether this provider can do route sync at all. This is separate from HasActiveRouteSync,
    /// which holds whether sync is switched on. It is a plain bool with no Required attribute, so a
    /// request body that omits it binds as false rather than failing validation.
    /// </summary>
    public bool IsSupportActiveRouteSync { get; set; }

    /// <summary>
    /// Gets or sets the last token received date and time of the provider.
    /// </summary>
    [Display(Name = "LastTokenReceivedDateTime", ResourceType = typeof(SharedResources))]
    public string? LastTokenReceivedDateTime { get; set; }
}
