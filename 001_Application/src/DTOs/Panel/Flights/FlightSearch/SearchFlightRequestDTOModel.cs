using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Flights.FlightSearch;

/// <summary>
/// This class represents the DTO model for a flight search request.
/// </summary>
public class SearchFlightRequestDTOModel
{
    /// <summary>
    /// Gets or sets the password.
    /// </summary>
    [Display(Name = "Password", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Password { get; set; } = null!;

    /// <summary>
    /// Gets or sets the client.
    /// </summary>
    [Display(Name = "Client", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Client { get; set; } = null!;

    /// <summary>
    /// Gets or sets the origin location.
    /// </summary>
    [Display(Name = "Origin", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string OriginLocation { get; set; } = null!;

    /// <summary>
    /// Gets or sets the destination location.
    /// </summary>
    [Display(Name = "Destination", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DestinationLocation { get; set; } = null!;

    /// <summary>
    /// Gets or sets the departure date.
    /// </summary>
    [Display(Name = "DepartureDate", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string DepartureDate { get; set; } = null!;

    /// <summary>
    /// Gets or sets the return date.
    /// </summary>
    [Display(Name = "DepartureDate", ResourceType = typeof(SharedResources))]
    public string? ReturnDate { get; set; }

    /// <summary>
    /// Gets or sets the passenger count.
    /// </summary>
    [Display(Name = "PassengerCount", ResourceType = typeof(SharedResources))]
    public string? PassengerCount { get; set; }

    /// <summary>
    /// Gets or sets the maximum deferred issuance time limit.
    /// </summary>
    [Display(Name = "MaxDeferredIssuanceTimeLimit", ResourceType = typeof(SharedResources))]
    public int MaxDeferredIssuanceTimeLimit { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to include deferred issuance.
    /// </summary>
    [Display(Name = "IncludeDeferredIssuance", ResourceType = typeof(SharedResources))]
    public bool IncludeDeferredIssuance { get; set; }
}
