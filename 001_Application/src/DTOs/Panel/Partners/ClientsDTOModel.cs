/*
 * Holds a client's settings as edited and listed in the panel: name, API username, currency,
 * status, search timeout, credit limit with an expiration, and a comment. Money values pass
 * through CurrencyDecimalConvertor, and the currency and status name fields are display text
 * beside the stored id and enum.
 */
using Application.Enums.Panel;
using Application.Utilities;

namespace Application.DTOs.Panel.Partners;

public class ClientsDTOModel
{
    public int Id { get; set; }

    /// <summary>
    /// Required rejects empty or whitespace-only text, and the name must then be 3 to 50
    /// characters.
    /// </summary>
    [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(3, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string ClientName { get; set; }

    [Display(Name = nameof(SharedResources.APIUsername), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string APIUsername { get; set; }

    /// <summary>
    /// No Required or range is set, so an unset credit amount stays at 0 and passes.
    /// </summary>
    [Display(Name = nameof(SharedResources.CreditAmount), ResourceType = typeof(SharedResources))]
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal CreditAmount { get; set; }

    /// <summary>
    /// An int can't be null, so Required lets a CurrencyId of 0 through.
    /// </summary>
    [Display(Name = nameof(SharedResources.Currency), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int CurrencyId { get; set; }

    [Display(Name = nameof(SharedResources.Currency), ResourceType = typeof(SharedResources))]
    public string CurrencyName { get; set; }

    [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
    public ActiveStatus IsActive { get; set; }

    [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
    public string IsActiveName { get; set; }

    /// <summary>
    /// Both checks must pass. Range keeps the value from 0 to 300, and the pattern, run on the
    /// value's current-culture string, allows digits with at most one decimal place. So 12.5
    /// passes, 12.55 fails the pattern and 300.5 fails Range. Where the culture writes a comma,
    /// 12.5 becomes 12,5 and fails.
    /// </summary>
    [Display(Name = nameof(SharedResources.SearchTimeout), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [Range(0, 300, ErrorMessageResourceName = nameof(SharedResources.InvalidRangeErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^\\d+(\\.\\d)?$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public double Timeout { get; set; }

    [Display(Name = nameof(SharedResources.Comment), ResourceType = typeof(SharedResources))]
    [StringLength(1000, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Comment { get; set; }

    /// <summary>
    /// Required never fails on a decimal and no range is set, so a limit of 0 or a negative limit
    /// passes.
    /// </summary>
    [Display(Name = nameof(SharedResources.CreditLimit), ResourceType = typeof(SharedResources))]
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public decimal CreditLimit { get; set; }

    /// <summary>
    /// Free text with no format check, unlike ChangeDate in ClientCreditsDTOModel.
    /// </summary>
    [Display(Name = nameof(SharedResources.CreditExpirationDate), ResourceType = typeof(SharedResources))]
    public string CreditLimitExpirationDate { get; set; }
}
