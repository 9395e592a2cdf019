/*
 * Holds the input for one manual change to a client's credit: which client, when, what kind of
 * change, how much and why. Date and time arrive as separate strings that are checked only for
 * shape, while ChangeDateTimeUTC is a separate nullable field with no validation.
 */
using Application.Enums.Shared;
using Application.Utilities;

namespace Application.DTOs.Panel.Partners;

public class ClientCreditsDTOModel
{
    public int Id { get; set; }

    [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
    public int ClientId { get; set; }

    /// <summary>
    /// The pattern fixes the shape ####/##/##, exactly 10 characters, which matches the
    /// StringLength cap. Digit values are not checked, so a month of 99 still passes.
    /// </summary>
    [Display(Name = nameof(SharedResources.Date), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [StringLength(10, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^\d{4}/\d{2}/\d{2}$", ErrorMessageResourceName = nameof(SharedResources.InvalidDateErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string ChangeDate { get; set; }

    /// <summary>
    /// Only the shape ##:## is checked, so 99:99 passes and a value with seconds fails.
    /// </summary>
    [Display(Name = nameof(SharedResources.ChangeTime), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^\d{2}:\d{2}$", ErrorMessageResourceName = nameof(SharedResources.InvalidTimeErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string ChangeTime { get; set; }

    [Display(Name = nameof(SharedResources.ChangeType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public CreditChangeType ChangeType { get; set; }

    /// <summary>
    /// Required tests for null, which a decimal never is, and no range is set, so a zero or
    /// negative amount passes validation here.
    /// </summary>
    [Display(Name = nameof(SharedResources.Amount), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal Amount { get; set; }

    [Display(Name = nameof(SharedResources.Comment), ResourceType = typeof(SharedResources))]
    [StringLength(1000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Comment { get; set; }

    public DateTime? ChangeDateTimeUTC { get; set; }


}
