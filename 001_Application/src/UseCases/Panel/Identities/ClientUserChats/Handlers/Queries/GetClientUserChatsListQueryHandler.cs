/*
 * Builds a client user's chat list, which always holds exactly one entry: their thread with
 * support. The caller's own thread is looked up by their user id. If none exists yet, the entry
 * still appears, with empty last message and time strings and no unanswered flag. The flag shown
 * is ClientUserHasUnanwerdChat, which the create handler sets when a non-client user writes.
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

namespace Application.UseCases.Panel.Identities.ClientUserChats.Handlers.Queries
{
    internal class GetClientUserChatsListQueryHandler
        : IRequestHandler<GetClientUserChatsListQuery, SysResult<List<ClientUserChatsDTOModel>>>
    {
        private readonly IRepository<ClientUserChatsModel> _clientUserChatsRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientUserChatsListQueryHandler(IRepository<ClientUserChatsModel> clientUserChatsRepository, ICurrentUserContext currentUserContext)
        {
            _clientUserChatsRepository = clientUserChatsRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<List<ClientUserChatsDTOModel>>> Handle(GetClientUserChatsListQuery request, CancellationToken cancellationToken)
        {
            // SingleOrDefaultAsync assumes at most one thread per client user, the same rule the
            // create handler relies on.
            var clientUserChat = await _clientUserChatsRepository.SingleOrDefaultAsync(c=> c.ClientUserId== _currentUserContext.GetUserId());

            // The entry is labelled with the Support resource text instead of any admin's name,
            // and its ClientUserId is the caller's own id.
            var supportChat = new ClientUserChatsDTOModel
            {
                ClientUserId = _currentUserContext.GetUserId(),
                HasUnanwerdChat = clientUserChat!=null && clientUserChat.ClientUserHasUnanwerdChat,
                LastMessage = clientUserChat == null ? string.Empty : clientUserChat.LastMessageText,
                UserFullName = SharedResources.Support,
                TimeAgo = clientUserChat== null ? string.Empty : clientUserChat.LastChatRegDateTime.TimeAgo("fa"),
                UserPicPath = null,
                LastChatRegDateTime = clientUserChat==null ? string.Empty : clientUserChat.LastChatRegDateTime.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/"),
            };

            var data = new List<ClientUserChatsDTOModel> { supportChat };

            return new SysResult<List<ClientUserChatsDTOModel>>() { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = data };
        }
    }
}
