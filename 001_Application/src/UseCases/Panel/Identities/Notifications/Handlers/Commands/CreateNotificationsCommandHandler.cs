/*
 * Resolves the receiver set with one user query, then builds the notification with one child
 * receiver row per resolved user. Both are stored through a single add and save. Every row shares
 * one UTC timestamp. If no user matches, the notification is still saved with no receivers.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Notifications.Commands;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.Notifications.Handlers.Commands;

/// <summary>
/// Saves a notification with one receiver row per user: every client user when it is public,
/// else the given users and the users of the given clients.
/// </summary>
public class CreateNotificationsCommandHandler : IRequestHandler<CreateNotificationsCommand, SysResult>
{
    private readonly IRepository<NotificationsModel> _notificationsRepository;
    private readonly IRepository<UsersModel> _usersRepository;

    public CreateNotificationsCommandHandler(IRepository<NotificationsModel> notificationsRepository, IRepository<UsersModel> usersRepository)
    {
        _notificationsRepository = notificationsRepository;
        _usersRepository = usersRepository;
    }

    public async Task<SysResult> Handle(CreateNotificationsCommand request, CancellationToken cancellationToken)
    {
        // Missing lists become empty so Contains works in the query; with both lists empty and the
        // notification not public, nobody matches.
        var receiverUserIds = request.Request.ReceiverUserIds ?? new List<int>();
        var clientIds = request.Request.ClientIds ?? new List<int>();
        var isPublic = request.Request.IsPublicNotification == ActiveStatus.Active;
        // Only users of the client-user group can match, even when listed in ReceiverUserIds.
        // Example: with ReceiverUserIds [5] and ClientIds [2], user 5 of client 2 matches once
        // through the OR, along with the other users of client 2. The ClientId null test keeps
        // Value from being read for users without a client.
        var receivers = await _usersRepository.ExecuteQuery(_usersRepository
            .Where(c => c.UserGroupId == (int)UserGroup.ClientUser && (isPublic || receiverUserIds.Contains(c.Id) || (c.ClientId != null && clientIds.Contains(c.ClientId.Value))))
            .Select(c => c.Id));

        var now = DateTime.UtcNow;
        var notification = new NotificationsModel
        {
            Title = request.Request.Title,
            Text = request.Request.Text,
            RegDateTime = now,
            RegUserId = request.CurrentUserId
        };
        // Distinct keeps one receiver row per user id.
        foreach (var receiverUserId in receivers.Distinct())
            notification.NotificationUsers.Add(new NotificationUsersModel { ReceivedDateTime = now, SenderUserId = request.CurrentUserId, ReceiverUserId = receiverUserId });

        await _notificationsRepository.AddAsync(notification);
        await _notificationsRepository.SaveChangesAsync();

        return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyRecorded };
    }
}
