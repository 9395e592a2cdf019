namespace Application.DTOs.Panel.Bookings;

/// <summary>
/// This class represents the DTO model for a filtered request.
/// </summary>
public class FilteredRequestSummaryDTOModel
{
    /// <summary>
    /// Gets or sets the total count of requests.
    /// </summary>
    public long TotRequestCount { get; set; }

    /// <summary>
    /// Gets or sets the total count of passengers.
    /// </summary>
    public long TotPassengerCount { get; set; }
}
