/*
 * Counts the signed-in user's receiver rows whose SeenDateTime is null and returns the number as a
 * long. The count drops by one the first time the single-row handler opens an unread row. It rises
 * with every new receiver row for that user.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Handlers.Queries;

internal class GetUnReadNotificationUsersCountQueryHandler : IRequestHandler<GetUnReadNotificationUsersCountQuery, SysResult<long>>
{
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetUnReadNotificationUsersCountQueryHandler(IRepository<NotificationUsersModel> notificationUsersRepository, ICurrentUserContext currentUserContext)
    {
        _notificationUsersRepository = notificationUsersRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<long>> Handle(GetUnReadNotificationUsersCountQuery request, CancellationToken cancellationToken)
    {
        var userId = _currentUserContext.GetUserId();
        // A user with no unread rows gets 0 and still a success result.
        return new SysResult<long>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = await _notificationUsersRepository.CountAsync(c => c.ReceiverUserId == userId && c.SeenDateTime == null)
        };
    }
}
