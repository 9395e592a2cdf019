namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for changing the calendar type of the current user.
/// </summary>
public class CurrentUserChangeCalendarTypeDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the calendar type.
    /// </summary>
    public int CalendarTypeId { get; set; }
}
