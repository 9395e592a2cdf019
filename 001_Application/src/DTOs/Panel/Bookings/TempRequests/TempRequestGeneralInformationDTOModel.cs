/*
 * Carries the header details an operator enters for a temporary booking request: contact email and
 * mobile number, a free-text description, the marketing airline, the ticket type and the issue and
 * reserve references. Nothing here is computed; every rule is a data annotation from
 * System.ComponentModel.DataAnnotations. Field labels and validation messages come from
 * SharedResources, so every error text is localized. The request it belongs to is identified by
 * TempRequestId.
 */
using Application.Enums.Panel;

namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestGeneralInformationDTOModel
{

    /// <summary>
    /// This property has no display name or validation attribute, so an omitted value binds as 0
    /// and nothing here rejects it.
    /// </summary>
    public int TempRequestId { get; set; }

    [Display(Name = nameof(SharedResources.Email), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\\.[a-zA-Z]{2,}$", ErrorMessageResourceName = nameof(SharedResources.EmailFormatIsInvalid), ErrorMessageResourceType = typeof(SharedResources))]
    [StringLength(100, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string EMail { get; set; }

    /// <summary>
    /// Only presence and a maximum of 15 characters are checked. No format rule applies, so
    /// letters, spaces and signs are accepted.
    /// </summary>
    [Display(Name = nameof(SharedResources.MobNo), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [StringLength(15, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string MobNo { get; set; }

    /// <summary>
    /// This field is optional. Null or empty passes, and any text up to 1000 characters is
    /// accepted.
    /// </summary>
    [Display(Name = nameof(SharedResources.Description), ResourceType = typeof(SharedResources))]
    [StringLength(1000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Description { get; set; }

    [Display(Name = nameof(SharedResources.Airline), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string MarketingAirline { get; set; }

    [Display(Name = nameof(SharedResources.TicketType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus IsCharter { get; set; }

    /// <summary>
    /// The reference must be 5 to 20 characters, using only English letters and digits. For
    /// example, "AB12" fails the minimum, "AB123" passes, and "AB-123" fails the pattern because of
    /// the hyphen.
    /// </summary>
    [Display(Name = nameof(SharedResources.IssueReference), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(5, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^[A-Za-z0-9]+$", ErrorMessageResourceName = nameof(SharedResources.MustContainEnglishLettersAndNumbers), ErrorMessageResourceType = typeof(SharedResources))]
    public string IssueReference { get; set; }

    /// <summary>
    /// This field is optional, unlike IssueReference. Null or empty passes both attributes, and any
    /// value that is given must be 20 or fewer letters and digits, with no minimum length.
    /// </summary>
    [Display(Name = nameof(SharedResources.ReserveReference), ResourceType = typeof(SharedResources))]
    [StringLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^[A-Za-z0-9]+$", ErrorMessageResourceName = nameof(SharedResources.MustContainEnglishLettersAndNumbers), ErrorMessageResourceType = typeof(SharedResources))]
    public string ReserveReference { get; set; }

}
