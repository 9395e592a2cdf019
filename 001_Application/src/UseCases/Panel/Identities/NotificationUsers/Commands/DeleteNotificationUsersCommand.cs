/*
 * Command deleting one notification receiver row, picked by the Id inside Request.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Commands;

public class DeleteNotificationUsersCommand : IRequest<SysResult>
{
    public IntegerIdentifierDTOModel Request { get; set; } = null!;
}
