/*
 * Request messages for notification user queries: a list query, a single-item query addressed by
 * an integer identifier, and a count of unread items.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Queries
{
    public class GetNotificationUsersListQuery : IRequest<SysResult>
    {

    }

    public class GetNotificationUsersQuery : IRequest<SysResult<NotificationUsersDTOModel>>
    {
        public IntegerIdentifierDTOModel identifier {  get; set; }
    }

    public class GetUnReadNotificationUsersCountQuery : IRequest<SysResult<long>>
    {

    }
}
