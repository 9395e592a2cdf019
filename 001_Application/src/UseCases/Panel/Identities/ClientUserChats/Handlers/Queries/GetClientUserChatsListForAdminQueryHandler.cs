/*
 * Builds the admin's chat inbox, with one row for each client-group user whether or not they have
 * a chat thread. All client users and all chat threads are loaded into memory and then left-joined
 * by user id. A user without a thread gets empty strings, no unanswered flag and a null original
 * date. Rows with unanswered chats sort first, then by LastChatRegDateTime descending.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Domain.Models.Identities;
using MediatR;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUserChats.Queries;
using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;

namespace Application.UseCases.Panel.Identities.ClientUserChats.Handlers.Queries
{
    internal class GetClientUserChatsListForAdminQueryHandler
        : IRequestHandler<GetClientUserChatsListForAdminQuery, SysResult<List<ClientUserChatsDTOModel>>>
    {
        private readonly IRepository<ClientUserChatsModel> _clientUserChatsRepository;
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientUserChatsListForAdminQueryHandler(IRepository<ClientUserChatsModel> clientUserChatsRepository, IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext)
        {
            _clientUserChatsRepository = clientUserChatsRepository;
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<List<ClientUserChatsDTOModel>>> Handle(GetClientUserChatsListForAdminQuery request, CancellationToken cancellationToken)
        {
            // Only users whose group is ClientUser get a row; admins and other groups are left out
            // of the inbox.
            var users = await _usersRepository.GetWhereAsync(c => c.UserGroupId == (int)UserGroup.ClientUser);
            var ClientUserChats = await _clientUserChatsRepository.GetAllAsync();

            // GroupJoin followed by SelectMany over DefaultIfEmpty forms the left join, so data is
            // null for a user with no thread. A user with several matching threads would produce
            // one row per thread.
            var data = users
                .GroupJoin(ClientUserChats, x => x.Id, y => y.ClientUserId, (user, temp) =>
                    new { user, temp })
                .SelectMany(x => x.temp.DefaultIfEmpty(), (b, data) => new ClientUserChatsDTOModel
                {
                    ClientUserId = b.user.Id,
                    HasUnanwerdChat = data != null && data.AdminHasUnanwerdChat,
                    LastMessage = data == null ? string.Empty : data.LastMessageText,
                    UserFullName = b.user.Name,
                    UserPicPath = null,
                    TimeAgo = data == null ? string.Empty : data.LastChatRegDateTime.TimeAgo("fa"),
                    LastChatRegDateTime = data == null ? string.Empty : data.LastChatRegDateTime.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/"),
                    LastChatRegDateTime_Orginal = data == null ? null : data.LastChatRegDateTime,

                }).OrderByDescending(c => c.HasUnanwerdChat).ThenByDescending(c => c.LastChatRegDateTime).ToList();

            return new SysResult<List<ClientUserChatsDTOModel>>() { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = data };
        }
    }
}
