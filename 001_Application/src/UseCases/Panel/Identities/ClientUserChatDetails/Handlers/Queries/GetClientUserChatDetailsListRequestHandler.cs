/*
 * Returns the messages of one client user's chat thread for display, with flags on each message
 * that relate it to the current caller. The thread is chosen as when writing: a client user always
 * sees their own thread, and other callers see the requested ClientUserId. The newest 1000
 * messages are projected through the repository and then put back into ascending id order, so the
 * oldest message shown comes first.
 */
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Application.Contracts.Application.Identities.Panel;
using Domain.Models.Identities;
using MediatR;
using Application.UseCases.Panel.Identities.ClientUserChatDetails.Queries;
using Microsoft.Extensions.Options;
using Application.Objects.Shared;

namespace Application.UseCases.Panel.Identities.ClientUserChatDetails.Handlers.Queries
{
    internal class GetClientUserChatDetailsListRequestHandler
           : IRequestHandler<GetClientUserChatDetailsListRequest, Objects.Panel.SysResult>
    {
        private readonly IRepository<ClientUserChatDetailsModel> _repository;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IOptions<AppConfig> _appConfig;

        public GetClientUserChatDetailsListRequestHandler(IRepository<ClientUserChatDetailsModel> repository,
            ICurrentUserContext currentUserContext, IOptions<AppConfig> appConfig)
        {
            _repository = repository;
            _currentUserContext = currentUserContext;
            _appConfig = appConfig;
        }

        public async Task<Objects.Panel.SysResult> Handle(GetClientUserChatDetailsListRequest request, CancellationToken cancellationToken)
        {

            var clientUserId = _currentUserContext.GetUserGroup() == UserGroup.ClientUser ? _currentUserContext.GetUserId() : request.ClientUserId;
           // Ordering by Id descending before Take(1000) keeps the 1000 highest ids; with 1500
           // messages, the 500 oldest are dropped. A text message gets a null path. A file message
           // gets a null Text and a path prefixed with the cdnUrl from AppConfig, or an empty
           // string when the stored path is blank.
           var query = _repository.Where(c => c.ClientUserChat.ClientUserId == clientUserId)
                            .OrderByDescending(c => c.Id)
                            .Take(1000)
                            .Select(c => new ClientUserChatDetailsDTOModel
                            {
                                Id = c.Id,
                                RegDateTime=c.RegDateTime.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(),_currentUserContext.GetTimeZone(),"/"),
                                UserId=_currentUserContext.GetUserId(),
                                IsMyMessage=c.MessageOwnerUserId==_currentUserContext.GetUserId(),
                                IsAdminMessage=c.MessageOwnerUser.UserGroupId!=(int)UserGroup.ClientUser,
                                IsFileMessage=c.IsFileMessage,
                                IsCurrentUserAsAdmin= _currentUserContext.GetUserGroup() != UserGroup.ClientUser,                                
                                UserFullName=c.MessageOwnerUser.Name,
                                Text= c.IsFileMessage ? null: c.Text,
                                FileExtention=c.FileMessagePath.GetFileExtension(),
                                FileMessagePath= !c.IsFileMessage ? null : string.IsNullOrWhiteSpace(c.FileMessagePath)?string.Empty: _appConfig.Value.cdnUrl+c.FileMessagePath,

                            });
            var result =await _repository.ExecuteQuery(query);   

            // Reverses the descending fetch order so the list reads oldest to newest; fetched ids
            // 9, 7, 4 come back as 4, 7, 9.
            result = result.OrderBy(c => c.Id).ToList();
            return new Objects.Panel.SysResult
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully,
                Value = result
            };
        }
    }
}
