/*
 * Query for one notification and its receivers; identifier must be set, since null! only silences
 * nullability.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.Notifications.Queries;

public class GetNotificationsQuery : IRequest<SysResult<NotificationsWithUsersDTOModel>>
{
    public IntegerIdentifierDTOModel identifier { get; set; } = null!;
}
