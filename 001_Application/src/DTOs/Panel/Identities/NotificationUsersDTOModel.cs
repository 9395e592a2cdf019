namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for notification users.
/// </summary>
public class NotificationUsersDTOModel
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
    /// Gets or sets the client name.
    /// </summary>
    public string? ClientName { get; set; }

    /// <summary>
    /// Gets or sets the full name of the receiver user.
    /// </summary>
    public string ReceiverUserFullName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the status of the notification.
    /// </summary>
    public string Status { get; set; } = null!;

    /// <summary>
    /// Gets or sets the date and time when the notification was seen.
    /// </summary>
    public string? SeenDateTime { get; set; }

    /// <summary>
    /// Gets or sets the date and time when the notification was received.
    /// </summary>
    public string? ReceiveDateTime { get; set; }
}
