using Application.Enums.Panel;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for adding notification users.
/// </summary>
public class AddNotificationUsersDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the receiver user.
    /// </summary>
    public int ReceiverUserId { get; set; }

    /// <summary>
    /// Gets or sets the ID of the notification.
    /// </summary>
    public int NotificationId { get; set; }
}
