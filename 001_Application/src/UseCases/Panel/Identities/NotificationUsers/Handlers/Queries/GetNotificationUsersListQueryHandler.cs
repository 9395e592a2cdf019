/*
 * Returns the signed-in user's receiver rows as DTOs. It loads them with their notification and
 * receiver user, sorts them by receive time and maps each one through ToDTOModel. The single-row
 * handler in the same namespace shares that mapping. The result is an untyped list in
 * SysResult.Value, and an empty list still reports success.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Handlers.Queries;

/// <summary>
/// The current user's received notifications, newest first.
/// </summary>
internal class GetNotificationUsersListQueryHandler : IRequestHandler<GetNotificationUsersListQuery, SysResult>
{
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetNotificationUsersListQueryHandler(IRepository<NotificationUsersModel> notificationUsersRepository, ICurrentUserContext currentUserContext)
    {
        _notificationUsersRepository = notificationUsersRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetNotificationUsersListQuery request, CancellationToken cancellationToken)
    {
        var userId = _currentUserContext.GetUserId();
        // Both includes are needed because ToDTOModel reads Notification.Title, Notification.Text
        // and ReceiverUser.Name. Sorting runs on the fetched rows, so rows received at 09:00 and
        // 10:00 come back with the 10:00 one first.
        var data = (await _notificationUsersRepository.GetWhereAsync(c => c.ReceiverUserId == userId, c => c.Notification, c => c.ReceiverUser))
            .OrderByDescending(c => c.ReceivedDateTime)
            .Select(c => c.ToDTOModel(_currentUserContext))
            .ToList();

        return new SysResult { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = data };
    }
}

internal static class NotificationUsersModelExtension
{
    /// <summary>
    /// Status is Unread exactly when SeenDateTime is null. Both times are stored in UTC and shown
    /// in the current user's calendar and time zone. ClientName is never set by this mapping.
    /// </summary>
    public static NotificationUsersDTOModel ToDTOModel(this NotificationUsersModel c, ICurrentUserContext currentUserContext) => new()
    {
        Id = c.Id,
        Title = c.Notification.Title,
        Text = c.Notification.Text,
        ReceiverUserFullName = c.ReceiverUser.Name,
        Status = c.SeenDateTime == null ? SharedResources.Unread : SharedResources.Read,
        SeenDateTime = c.SeenDateTime?.ToLocalDateTimeLongFormatString(currentUserContext.GetCalendarType(), currentUserContext.GetTimeZone()),
        ReceiveDateTime = c.ReceivedDateTime.ToLocalDateTimeLongFormatString(currentUserContext.GetCalendarType(), currentUserContext.GetTimeZone())
    };
}
