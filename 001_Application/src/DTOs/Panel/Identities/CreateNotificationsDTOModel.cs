using Application.Enums.Panel;
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for creating notifications.
/// </summary>
public class CreateNotificationsDTOModel
{
    /// <summary>
    /// Gets or sets the title of the notification.
    /// </summary>
    [Display(Name = "Title", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Title { get; set; } = null!;

    /// <summary>
    /// Gets or sets the text of the notification.
    /// </summary>
    [Display(Name = "Text", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Text { get; set; } = null!;

    /// <summary>
    /// Gets or sets the type of the notification.
    /// </summary>
    [Display(Name = "NotificationType", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus IsPublicNotification { get; set; }

    /// <summary>
    /// Gets or sets the IDs of the users who will receive the notification.
    /// </summary>
    [Display(Name = "Receivers", ResourceType = typeof(SharedResources))]
    public List<int>? ReceiverUserIds { get; set; }

    /// <summary>
    /// Gets or sets the IDs of the clients who will receive the notification.
    /// </summary>
    [Display(Name = "Receivers", ResourceType = typeof(SharedResources))]
    public List<int>? ClientIds { get; set; }
}
