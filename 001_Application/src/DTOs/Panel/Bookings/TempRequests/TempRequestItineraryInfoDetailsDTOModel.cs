/*
 * Describes one flight segment of an itinerary: its route, airline, flight number and booking
 * class, departure and arrival date and time, aircraft and duration. It also carries a checked and
 * a hand baggage allowance. Dates and times are kept as plain strings with no pattern check, so
 * their format is left to whoever fills them.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestItineraryInfoDetailsDTOModel
{
    /// <summary>
    /// Newtonsoft.Json leaves this Id out when it writes JSON and ignores it when it reads JSON.
    /// System.Text.Json does not honor this attribute.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public int Id { get; set; }

    [Display(Name = nameof(SharedResources.Origin), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string OriginCode { get; set; }

    [Display(Name = nameof(SharedResources.Destination), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DestinationCode { get; set; }

    [Display(Name = nameof(SharedResources.Airline), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string AirlineCode { get; set; }

    [Display(Name = nameof(SharedResources.FlightNumber), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string FlightNumber { get; set; }

    [Display(Name = nameof(SharedResources.FlightClass), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string FlightClass { get; set; }

    /// <summary>
    /// Departure date and time are required, but any non-empty text passes. This differs from the
    /// passenger dates, which must match yyyy/mm/dd in shape.
    /// </summary>
    [Display(Name = nameof(SharedResources.DepartureDate), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DepartureDate { get; set; }

    [Display(Name = nameof(SharedResources.DepartureTime), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DepartureTime { get; set; }

    /// <summary>
    /// Arrival date and time are optional, so a segment can be saved with only its departure.
    /// </summary>
    [Display(Name = nameof(SharedResources.ArrivalDate), ResourceType = typeof(SharedResources))]
    public string ArrivalDate { get; set; }

    [Display(Name = nameof(SharedResources.ArrivalTime), ResourceType = typeof(SharedResources))]
    public string ArrivalTime { get; set; }

    [Display(Name = nameof(SharedResources.Aircraft), ResourceType = typeof(SharedResources))]
    public string Aircraft { get; set; }

    /// <summary>
    /// FlightDuration has no validation, so a missing value binds as 0.
    /// </summary>
    [Display(Name = nameof(SharedResources.FlightDuration), ResourceType = typeof(SharedResources))]
    public int FlightDuration { get; set; }

    /// <summary>
    /// Both allowances share the baggage type. Neither is required, so either one can be null.
    /// </summary>
    public TempRequestItineraryInfoDetailBaggagesDTOModel CheckedBaggage { get; set; }
    public TempRequestItineraryInfoDetailBaggagesDTOModel HandBaggage { get; set; }
    /// <summary>
    /// These two strings have no validation. Nothing in this class keeps them in step with
    /// ArrivalDate or DepartureDate, because each value is set on its own.
    /// </summary>
    public string ArrivalDate_Shamsi { get; set; }
    public string DepartureDate_Shamsi { get; set; }
}
