namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for notifications.
/// </summary>
public class NotificationsDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the notification.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the title of the notification.
    /// </summary>
    public string Title { get; set; } = null!;

    /// <summary>
    /// Gets or sets the text of the notification.
    /// </summary>
    public string Text { get; set; } = null!;

    /// <summary>
    /// Gets or sets the date and time when the notification was sent.
    /// </summary>
    public string SentDateTime { get; set; } = null!;

    /// <summary>
    /// Gets or sets the full name of the user who created the notification.
    /// </summary>
    public string CreatorUserFullName { get; set; } = null!;
}
