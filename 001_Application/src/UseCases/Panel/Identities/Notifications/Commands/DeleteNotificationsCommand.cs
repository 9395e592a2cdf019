/*
 * Command deleting several notifications at once, each given by the Id of one list item.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.Notifications.Commands;

public class DeleteNotificationsCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; } = null!;
}
