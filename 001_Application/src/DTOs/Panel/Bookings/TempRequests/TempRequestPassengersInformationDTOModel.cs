/*
 * Holds the data for one passenger on a temporary request: age type, gender, English-letter names,
 * birth date and place, a travel document and the ticket coupons issued to the passenger.
 * TempRequestId links the passenger to the request, and RequestPassengerId identifies this
 * passenger. Validation is entirely declarative, with localized messages. Date fields are checked
 * only for shape, not for being real dates.
 */
using Application.Enums.Shared;

namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPassengersInformationDTOModel
{
    /// <summary>
    /// RequestPassengerId has no attributes, so a new passenger can arrive with 0 here.
    /// </summary>
    public int RequestPassengerId { get; set; }

    [Display(Name = nameof(SharedResources.ID), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int TempRequestId { get; set; }

    /// <summary>
    /// The age type is typed as the AgeTypes enum, so model binding rejects text that does not map
    /// to one of its members.
    /// </summary>
    [Display(Name = nameof(SharedResources.AgeType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public AgeTypes AgeType { get; set; }

    /// <summary>
    /// Gender is only required to be non-empty. No fixed set of values is enforced.
    /// </summary>
    [Display(Name = nameof(SharedResources.Gender), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Gender { get; set; }

    /// <summary>
    /// Names may contain only English letters and spaces and must be 2 to 50 characters long. For
    /// example, "Jo" passes, "J" fails the minimum, and "Anne-Marie" or "O'Neil" fails the pattern.
    /// Required rejects whitespace-only strings by default, so "   " fails even though the pattern
    /// allows spaces.
    /// </summary>
    [Display(Name = nameof(SharedResources.FirstName), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^[A-Za-z ]+$", ErrorMessageResourceName = nameof(SharedResources.OnlyEnglishLettersAndSpaces), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(2, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string FirstName { get; set; }

    [Display(Name = nameof(SharedResources.LastName), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^[A-Za-z ]+$", ErrorMessageResourceName = nameof(SharedResources.OnlyEnglishLettersAndSpaces), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(2, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string LastName { get; set; }

    /// <summary>
    /// The pattern checks the shape four digits/two digits/two digits and nothing more. For
    /// example, "1990/13/45" passes, while "1990-01-05" and "1990/1/5" fail.
    /// </summary>
    [Display(Name = nameof(SharedResources.DateOfBirth), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression("^\\d{4}/\\d{2}/\\d{2}$", ErrorMessageResourceName = nameof(SharedResources.DateIsNotValid), ErrorMessageResourceType = typeof(SharedResources))]
    public string DateOfBirth { get; set; }

    [Display(Name = nameof(SharedResources.PlaceOfBirth), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string PlaceOfBirth { get; set; }

    /// <summary>
    /// The document type is an integer id with no range check, so 0 is accepted.
    /// </summary>
    [Display(Name = nameof(SharedResources.DocumentType), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int DocumentTypeId { get; set; }

    /// <summary>
    /// The document number must be 3 to 20 characters, with any characters allowed.
    /// </summary>
    [Display(Name = nameof(SharedResources.DocumentNumber), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(3, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DocumentNumber { get; set; }

    /// <summary>
    /// This field is optional and has no length or format limit.
    /// </summary>
    [Display(Name = nameof(SharedResources.PlaceOfIssue), ResourceType = typeof(SharedResources))]
    public string PlaceOfIssue { get; set; }

    /// <summary>
    /// The expiry date is optional, because the pattern skips null or empty input. When a value is
    /// given, it must have the same yyyy/mm/dd shape as DateOfBirth.
    /// </summary>
    [Display(Name = nameof(SharedResources.PassportExpiryDate), ResourceType = typeof(SharedResources))]
    [RegularExpression("^\\d{4}/\\d{2}/\\d{2}$", ErrorMessageResourceName = nameof(SharedResources.DateIsNotValid), ErrorMessageResourceType = typeof(SharedResources))]
    public string PassportExpiryDate { get; set; }

    /// <summary>
    /// This collection is not required, so a passenger can have no coupons. Each coupon carries its
    /// own PNR and ticket-number rules.
    /// </summary>
    public IEnumerable<TempRequestPassengerTicketCouponsDTOModel> PassengerTicketCoupons { get; set; }
}
