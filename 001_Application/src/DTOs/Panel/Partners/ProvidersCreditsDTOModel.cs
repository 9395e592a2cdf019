/*
 * Holds one change to a provider's credit: provider, date, change type, amount and comment, plus
 * text forms and audit fields for who changed it and when. Every member except ChangeType is
 * virtual, so a derived class can override them, but it cannot override ChangeType.
 */
using Application.Enums.Panel;
using Application.Utilities;

namespace Application.DTOs.Panel.Partners;

public class ProvidersCreditsDTOModel
{
    public virtual int Id { get; set; }

    [Display(Name = nameof(SharedResources.Provider), ResourceType = typeof(SharedResources))]
    public virtual int ProviderId { get; set; }

    [Display(Name = nameof(SharedResources.Provider), ResourceType = typeof(SharedResources))]
    public virtual string ProviderName { get; set; }

    /// <summary>
    /// Despite the name, only a date of shape ####/##/## is accepted, at most 10 characters long.
    /// Digit values are not range-checked.
    /// </summary>
    [Display(Name = nameof(SharedResources.Date), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [StringLength(10, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^\d{4}/\d{2}/\d{2}$", ErrorMessageResourceName = nameof(SharedResources.InvalidDateErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public virtual string ChangeDateTime { get; set; }

    /// <summary>
    /// Typed as ActiveStatus. Required never fails on an enum, so any value passes, even one the
    /// enum doesn't name.
    /// </summary>
    [Display(Name = nameof(SharedResources.ChangeType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus ChangeType { get; set; }

    [Display(Name = nameof(SharedResources.ChangeType), ResourceType = typeof(SharedResources))]
    public virtual string ChangeTypeName { get; set; }

    /// <summary>
    /// The upper bound exceeds int, so Range uses doubles and the amount is compared as a double:
    /// 999.99 fails, 1000 passes, 9999999999 passes and 10000000000 fails.
    /// </summary>
    [Display(Name = nameof(SharedResources.Amount), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [Range(1000, 9999999999, ErrorMessageResourceName = nameof(SharedResources.InvalidRangeErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public virtual decimal Amount { get; set; }
    public virtual string AmountExpr { get; set; }

    [Display(Name = nameof(SharedResources.Comment), ResourceType = typeof(SharedResources))]
    [StringLength(1000, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public virtual string Comment { get; set; }


    public virtual int ModUserId { get; set; }
    public virtual string RegDateTime { get; set; }
    public virtual string ModDateTime { get; set; }
}
