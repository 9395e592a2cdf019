/*
 * Stores one chat message between a client user and the admin side. The first message creates the
 * client user's chat thread, and later messages are appended to it. The message is validated
 * first. The target client user is then chosen from the caller's group, and a detail row is built,
 * with any file saved before the row. The thread's summary text, date and unanswered flags are
 * refreshed, and a single SaveChangesAsync writes everything.
 */
using Application.Contracts.Persistence.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUserChatDetails.Commands;
using Domain.Models.Identities;
using MediatR;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;

namespace Application.UseCases.Panel.Identities.ClientUserChatDetails.Handlers.Commands
{
    public class CreateClientUserChatDetailsCommandHandler
        : IRequestHandler<CreateClientUserChatDetailsCommand, SysResult>
    {
        private readonly IRepository<ClientUserChatsModel> _clientUserChatsRepository;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IFileComponent _fileComponent;

        public CreateClientUserChatDetailsCommandHandler(IRepository<ClientUserChatsModel> clientUserChatsRepository,
            ICurrentUserContext currentUserContext, IFileComponent fileComponent)
        {
            _clientUserChatsRepository = clientUserChatsRepository;
            _currentUserContext = currentUserContext;
            _fileComponent = fileComponent;
        }

        public async Task<SysResult> Handle(CreateClientUserChatDetailsCommand request, CancellationToken cancellationToken)
        {
            // A file message needs a path and a text message needs non-blank text; either failure
            // throws ValidationErrorException before anything is read, saved or written.
            if (request.Request.IsFileMessage && string.IsNullOrWhiteSpace(request.Request.FileMessagePath))
            {
                throw new ValidationErrorException(SharedResources.FileNotSelected);
            }
            if (!request.Request.IsFileMessage && string.IsNullOrWhiteSpace(request.Request.Text))
            {
                throw new ValidationErrorException(SharedResources.MessageNotEmpty);
            }

            // A client user can only write to their own thread, so their own id overrides any
            // ClientUserId they sent; callers in any other group write to the thread of the id in
            // the request.
            var clientUserId = _currentUserContext.GetUserGroup() == UserGroup.ClientUser ? _currentUserContext.GetUserId() : request.Request.ClientUserId;

            // SingleOrDefaultAsync treats a client user as having at most one thread row; whether
            // it is found decides below between insert and update.
            var data = await _clientUserChatsRepository.SingleOrDefaultAsync(c => c.ClientUserId == clientUserId);

            // For a file message the file is saved through the file component first, and the value
            // it returns becomes the stored path. Text is kept only for text messages, so a detail
            // row carries only one of the two.
            var createModelDetailChat = new ClientUserChatDetailsModel
            {
                RegDateTime = DateTime.UtcNow,
                ModUserId = _currentUserContext.GetUserId(),

                MessageOwnerUserId = _currentUserContext.GetUserId(),
                FileMessagePath = request.Request.IsFileMessage ? await _fileComponent.SaveAsync(FileFolder.ClientUserChatDetail, request.Request.FileMessagePath) : null,
                Text = !request.Request.IsFileMessage ? request.Request.Text : null,
                IsFileMessage = request.Request.IsFileMessage,
            };
            // The unanswered flags point at the other side. A client user's message sets the admin
            // flag and clears the client flag, and a message from any other group does the
            // reverse. File messages show the literal "File" as the last message text.
            var createModel = new ClientUserChatsModel
            {
                AdminHasUnanwerdChat = _currentUserContext.GetUserGroup() == UserGroup.ClientUser,
                ClientUserHasUnanwerdChat = _currentUserContext.GetUserGroup() != UserGroup.ClientUser,

                LastChatRegDateTime = DateTime.UtcNow,
                ClientUserId = clientUserId,
                LastMessageText = request.Request.IsFileMessage ? "File" : request.Request.Text,
                RegDateTime = DateTime.UtcNow,

                ClientUserChatDetails = new List<ClientUserChatDetailsModel>
                {
                    createModelDetailChat
                },
            };

            // With no thread yet, the new thread is added with the detail already in its
            // collection. Otherwise the fresh summary fields are copied onto the existing row and
            // the detail is appended to it, so createModel only supplies values.
            if (data == null)
            {
                 await _clientUserChatsRepository.AddAsync(createModel);
            }
            else
            {
                data.LastMessageText = createModel.LastMessageText;
                data.AdminHasUnanwerdChat = createModel.AdminHasUnanwerdChat;
                data.ClientUserHasUnanwerdChat = createModel.ClientUserHasUnanwerdChat;
                data.LastChatRegDateTime = createModel.LastChatRegDateTime;
                data.ClientUserChatDetails.Add(createModelDetailChat);
                _clientUserChatsRepository.Update(data);
            }
          
           // Row changes reach storage only here, but any file was already saved by SaveAsync
           // above.
           await _clientUserChatsRepository.SaveChangesAsync();

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}
