/*
 * Loads one receiver row that belongs to the signed-in user, stamps its first view time and
 * returns it through the shared ToDTOModel mapping. A read therefore writes to the store once per
 * row: the first open saves SeenDateTime, and later opens save nothing.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Handlers.Queries;

/// <summary>
/// Opens one of the current user's notifications and marks it seen the first time.
/// </summary>
internal class GetNotificationUsersQueryHandler : IRequestHandler<GetNotificationUsersQuery, SysResult<NotificationUsersDTOModel>>
{
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetNotificationUsersQueryHandler(IRepository<NotificationUsersModel> notificationUsersRepository, ICurrentUserContext currentUserContext)
    {
        _notificationUsersRepository = notificationUsersRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<NotificationUsersDTOModel>> Handle(GetNotificationUsersQuery request, CancellationToken cancellationToken)
    {
        var userId = _currentUserContext.GetUserId();
        // Filtering on ReceiverUserId as well as Id means an id owned by another user gives null
        // and the not-found message, just like an id that does not exist.
        var data = await _notificationUsersRepository.SingleOrDefaultAsync(c => c.Id == request.identifier.Id && c.ReceiverUserId == userId, c => c.Notification, c => c.ReceiverUser);
        data.MustNotNull(SharedResources.DataWasNotFound);

        // Only the first open writes, so SeenDateTime keeps the time of the first view. The
        // returned DTO already shows Read, because it is built after this change.
        if (data.SeenDateTime == null)
        {
            data.SeenDateTime = DateTime.UtcNow;
            _notificationUsersRepository.Update(data);
            await _notificationUsersRepository.SaveChangesAsync();
        }

        return new SysResult<NotificationUsersDTOModel> { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = data.ToDTOModel(_currentUserContext) };
    }
}
