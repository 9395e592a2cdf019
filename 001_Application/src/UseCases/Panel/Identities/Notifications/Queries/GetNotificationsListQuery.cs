/*
 * Parameterless query for the full notification list, newest first.
 */
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.Notifications.Queries;

public class GetNotificationsListQuery : IRequest<SysResult>
{
}
