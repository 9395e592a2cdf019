namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for notifications with users.
/// </summary>
public class NotificationsWithUsersDTOModel : NotificationsDTOModel
{
    /// <summary>
    /// Gets or sets the list of notification users.
    /// </summary>
    public List<NotificationUsersDTOModel> NotificationUsers { get; set; } = null!;
}
