/*
 * Holds a baggage allowance as a piece count and a weight for each of the adult, child and infant
 * passenger types. A flight segment keeps two separate instances of this class, one as
 * CheckedBaggage and one as HandBaggage.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestItineraryInfoDetailBaggagesDTOModel
{
    /// <summary>
    /// Each age type reuses the same two display names, BaggagePieceCount and Weight. Validation
    /// messages for adult, child and infant therefore read the same, and only the property name
    /// prefix tells them apart.
    /// </summary>
    [Display(Name = nameof(SharedResources.BaggagePieceCount), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int Adult_BaggagePiece { get; set; }

    /// <summary>
    /// Weights are doubles with no range attribute, so 0, fractions and negative values are not
    /// rejected here.
    /// </summary>
    [Display(Name = nameof(SharedResources.Weight), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public double Adult_BaggageWeight { get; set; }

    [Display(Name = nameof(SharedResources.BaggagePieceCount), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int Child_BaggagePiece { get; set; }

    [Display(Name = nameof(SharedResources.Weight), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public double Child_BaggageWeight { get; set; }

    /// <summary>
    /// The infant pair follows the same rules as the adult and child pairs: required annotations on
    /// value types and no range limit.
    /// </summary>
    [Display(Name = nameof(SharedResources.BaggagePieceCount), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int Infant_BaggagePiece { get; set; }

    [Display(Name = nameof(SharedResources.Weight), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public double Infant_BaggageWeight { get; set; }
}
