/*
 * Removes one receiver row picked by Id and saves. The notification itself and its other receiver
 * rows stay in place.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Commands;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.NotificationUsers.Handlers.Commands;

public class DeleteNotificationUsersCommandHandler : IRequestHandler<DeleteNotificationUsersCommand, SysResult>
{
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;

    public DeleteNotificationUsersCommandHandler(IRepository<NotificationUsersModel> notificationUsersRepository)
    {
        _notificationUsersRepository = notificationUsersRepository;
    }

    public async Task<SysResult> Handle(DeleteNotificationUsersCommand request, CancellationToken cancellationToken)
    {
        // The row is matched by Id alone, with no test on receiver or sender. A missing row goes
        // to MustNotNull with the DataWasNotFound message ahead of the delete.
        var data = await _notificationUsersRepository.SingleOrDefaultAsync(c => c.Id == request.Request.Id);
        data.MustNotNull(SharedResources.DataWasNotFound);

        _notificationUsersRepository.Delete(data);
        await _notificationUsersRepository.SaveChangesAsync();

        return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyDeleted };
    }
}
