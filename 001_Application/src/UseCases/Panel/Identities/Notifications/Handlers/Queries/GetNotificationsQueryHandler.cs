/*
 * Returns one notification by Id together with its receivers. It reads the notification with its
 * creator, then runs a second query for its receiver rows with each receiver's user and client.
 * Both are mapped into one DTO, and each receiver item repeats the notification's title and text.
 * The not-found check comes before the receiver query, which reads data.Id.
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
/// One notification with its receivers and whether each has seen it.
/// </summary>
internal class GetNotificationsQueryHandler : IRequestHandler<GetNotificationsQuery, SysResult<NotificationsWithUsersDTOModel>>
{
    private readonly IRepository<NotificationsModel> _notificationsRepository;
    private readonly IRepository<NotificationUsersModel> _notificationUsersRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetNotificationsQueryHandler(IRepository<NotificationsModel> notificationsRepository, IRepository<NotificationUsersModel> notificationUsersRepository, ICurrentUserContext currentUserContext)
    {
        _notificationsRepository = notificationsRepository;
        _notificationUsersRepository = notificationUsersRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<NotificationsWithUsersDTOModel>> Handle(GetNotificationsQuery request, CancellationToken cancellationToken)
    {
        var data = await _notificationsRepository.SingleOrDefaultAsync(c => c.Id == request.identifier.Id, c => c.RegUser);
        data.MustNotNull(SharedResources.DataWasNotFound);

        // Receiver rows are matched by NotificationId. The include through ReceiverUser to Client
        // supplies both the receiver name and the client name.
        var users = await _notificationUsersRepository.GetWhereAsync(c => c.NotificationId == data.Id, c => c.ReceiverUser.Client);
        // Calendar type and time zone are read once and reused for the send time and for every
        // receiver's times.
        var calendarType = _currentUserContext.GetCalendarType();
        var timeZone = _currentUserContext.GetTimeZone();

        // Client is null for a receiver with no client, which gives a null ClientName. Read or
        // Unread follows SeenDateTime, the same rule the receiver's own list uses.
        return new SysResult<NotificationsWithUsersDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = new NotificationsWithUsersDTOModel
            {
                Id = data.Id,
                Title = data.Title,
                Text = data.Text,
                SentDateTime = data.RegDateTime.ToLocalDateTimeLongFormatString(calendarType, timeZone),
                CreatorUserFullName = data.RegUser.Name,
                NotificationUsers = users.Select(c => new NotificationUsersDTOModel
                {
                    Id = c.Id,
                    Title = data.Title,
                    Text = data.Text,
                    ClientName = c.ReceiverUser.Client?.Name,
                    ReceiverUserFullName = c.ReceiverUser.Name,
                    Status = c.SeenDateTime == null ? SharedResources.Unread : SharedResources.Read,
                    SeenDateTime = c.SeenDateTime?.ToLocalDateTimeLongFormatString(calendarType, timeZone),
                    ReceiveDateTime = c.ReceivedDateTime.ToLocalDateTimeLongFormatString(calendarType, timeZone)
                }).ToList()
            }
        };
    }
}
