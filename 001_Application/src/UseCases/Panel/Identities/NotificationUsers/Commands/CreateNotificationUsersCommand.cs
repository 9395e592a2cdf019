/*
 * Command adding one receiver row; CurrentUserId becomes the sender and Request holds the
 * notification and receiver ids.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Commands;

public class CreateNotificationUsersCommand : IRequest<SysResult>
{
    public int CurrentUserId { get; set; }
    public AddNotificationUsersDTOModel Request { get; set; } = null!;
}
