/*
 * Collects the Ids from the request list, loads the matching notifications, deletes them as one
 * range and saves once.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Notifications.Commands;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.Notifications.Handlers.Commands;

/// <summary>
/// Deletes the given notifications; their receiver rows go with them by cascade.
/// </summary>
public class DeleteNotificationsCommandHandler : IRequestHandler<DeleteNotificationsCommand, SysResult>
{
    private readonly IRepository<NotificationsModel> _notificationsRepository;

    public DeleteNotificationsCommandHandler(IRepository<NotificationsModel> notificationsRepository)
    {
        _notificationsRepository = notificationsRepository;
    }

    public async Task<SysResult> Handle(DeleteNotificationsCommand request, CancellationToken cancellationToken)
    {
        // Ids with no notification are skipped, and repeated ids match once. An empty or wholly
        // unknown list deletes nothing and still returns the deleted message.
        var ids = request.Request.Select(c => c.Id).ToList();
        var data = await _notificationsRepository.GetWhereAsync(c => ids.Contains(c.Id));

        _notificationsRepository.DeleteRange(data);
        await _notificationsRepository.SaveChangesAsync();

        return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyDeleted };
    }
}
