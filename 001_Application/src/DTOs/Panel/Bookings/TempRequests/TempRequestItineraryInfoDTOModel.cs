/*
 * Describes one itinerary of a temporary request. The top level holds its route, airline, cabin
 * class, stop count and trip duration, and ItineraryInfoDetails holds its individual flight
 * segments. The code fields are required strings with no format or length check.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestItineraryInfoDTOModel
{
    [Display(Name = nameof(SharedResources.ID), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int TempRequestId { get; set; }

    [Display(Name = nameof(SharedResources.Origin), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string OriginCode { get; set; }

    [Display(Name = nameof(SharedResources.Destination), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DestinationCode { get; set; }

    [Display(Name = nameof(SharedResources.Airline), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string AirlineCode { get; set; }

    [Display(Name = nameof(SharedResources.CabinClass), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string CabinClass { get; set; }

    /// <summary>
    /// StopCount is not marked required, so a missing value binds as 0.
    /// </summary>
    [Display(Name = nameof(SharedResources.StopCount), ResourceType = typeof(SharedResources))]
    public int StopCount { get; set; }

    /// <summary>
    /// This property has no label or validation, so any integer, including 0 or a negative number,
    /// is accepted.
    /// </summary>
    public int TripDuration { get; set; }

    /// <summary>
    /// Each element is a TempRequestItineraryInfoDetailsDTOModel with its own annotations. The
    /// collection itself is not required, so null or empty is not rejected here.
    /// </summary>
    public IEnumerable<TempRequestItineraryInfoDetailsDTOModel> ItineraryInfoDetails { get; set; }
}
