/*
 * Reads every notification, newest first, with no filter or paging, and turns each into a DTO with
 * the send time and the creator name. The query projects to Id, Title, Text, RegDateTime and
 * RegUser.Name, so the creator name comes from that projection rather than from an include.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Notifications.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.Notifications.Handlers.Queries;

/// <summary>
/// Lists all notifications, newest first, with the send time in the current user's calendar and time zone.
/// </summary>
internal class GetNotificationsListQueryHandler : IRequestHandler<GetNotificationsListQuery, SysResult>
{
    private readonly IRepository<NotificationsModel> _notificationsRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetNotificationsListQueryHandler(IRepository<NotificationsModel> notificationsRepository, ICurrentUserContext currentUserContext)
    {
        _notificationsRepository = notificationsRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetNotificationsListQuery request, CancellationToken cancellationToken)
    {
        // Ordering is part of the query and is applied before ExecuteQuery returns the rows.
        var data = await _notificationsRepository.ExecuteQuery(_notificationsRepository.SelectAllAsQuerable()
            .OrderByDescending(c => c.RegDateTime)
            .Select(c => new { c.Id, c.Title, c.Text, c.RegDateTime, c.RegUser.Name }));

        // Time formatting runs on the fetched rows after ExecuteQuery, using the current user's
        // calendar type and time zone. The same stored UTC value can therefore show differently
        // for different users.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = data.Select(c => new NotificationsDTOModel
            {
                Id = c.Id,
                Title = c.Title,
                Text = c.Text,
                SentDateTime = c.RegDateTime.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
                CreatorUserFullName = c.Name
            }).ToList()
        };
    }
}
