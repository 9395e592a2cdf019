/*
 * Command creating a notification; CurrentUserId becomes creator and sender, and Request holds the
 * text and the receiver choice.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.Notifications.Commands;

public class CreateNotificationsCommand : IRequest<SysResult>
{
    public int CurrentUserId { get; set; }
    public CreateNotificationsDTOModel Request { get; set; } = null!;
}
