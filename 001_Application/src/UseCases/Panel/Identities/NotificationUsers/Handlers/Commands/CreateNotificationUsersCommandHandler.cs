/*
 * Builds one receiver row from the command, with the caller as sender and the current UTC time as
 * receive time. It adds the row through the repository and saves before reporting success. The ids
 * are taken as given, because nothing here loads the notification or the user.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Commands;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Handlers.Commands;

/// <summary>
/// Sends an existing notification to one more user.
/// </summary>
public class CreateNotificationUsersCommandHandler : IRequestHandler<CreateNotificationUsersCommand, SysResult>
{
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;

    public CreateNotificationUsersCommandHandler(IRepository<NotificationUsersModel> notificationUsersRepository)
    {
        _notificationUsersRepository = notificationUsersRepository;
    }

    public async Task<SysResult> Handle(CreateNotificationUsersCommand request, CancellationToken cancellationToken)
    {
        // SeenDateTime is left unset, so the new row counts as unread for the receiver until they
        // open it. Each call adds another row, even for a notification and receiver pair that
        // already has one.
        await _notificationUsersRepository.AddAsync(new NotificationUsersModel
        {
            NotificationId = request.Request.NotificationId,
            ReceiverUserId = request.Request.ReceiverUserId,
            SenderUserId = request.CurrentUserId,
            ReceivedDateTime = DateTime.UtcNow
        });
        await _notificationUsersRepository.SaveChangesAsync();

        return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyRecorded };
    }
}
