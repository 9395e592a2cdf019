/*
 * Creates a user record from CreateUsersCommand after three checks that run in order: a Supporter
 * may not create an Admin, nobody may create a ClientUser, and the username must not already
 * exist. Each failed check throws BusinessLogicErrorException, so nothing is added. On success the
 * new row is added, SaveChangesAsync is awaited, and a success result is returned.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.UseCases.Panel.Identities.Users.Commands;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Domain.Models.Identities;
using MediatR;
using Application.Enums.Panel;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Commands
{
    public class CreateUsersCommandHandler : IRequestHandler<CreateUsersCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;
        public CreateUsersCommandHandler(IRepository<UsersModel> repository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = repository;
            _currentUserContext = currentUserContext;
        }
        public async Task<SysResult> Handle(CreateUsersCommand request, CancellationToken cancellationToken)
        {

            // The caller's group comes from the current user context, not from the command, so a
            // Supporter whose request asks for UserGroupId Admin is refused here.
            if (_currentUserContext.GetUserGroup() == UserGroup.Supporter && request.viewModel.UserGroupId == (int)UserGroup.Admin)
            {
                throw new BusinessLogicErrorException(SharedResources.NotAllowedToPerformThisOperation);
            }

            // This check applies to every caller, Admin included, so client users are never
            // created through this handler.
            if (request.viewModel.UserGroupId == (int)UserGroup.ClientUser)
            {
                throw new BusinessLogicErrorException(SharedResources.NotAllowedToPerformThisOperation);
            }

            // Looks for an exact username match among stored users; any existing row rejects the
            // request before a new row is built.
            var IsExist = await _usersRepository.SingleOrDefaultAsync(u => u.Username == request.viewModel.User.UserName);
            if (IsExist != null)
            {
                throw new BusinessLogicErrorException(SharedResources.ThisEntityHasAlreadyBeenAddedToTheSystem);
            }

            // ModUserId is taken from the current user context, RegDateTime is set in UTC, and
            // only the MD5 hash of the submitted password is stored in PasswordHash.
            var data = new UsersModel
            {
                Username = request.viewModel.User.UserName,
                EMail = request.viewModel.User.EMail,
                MobNo = request.viewModel.User.MobNo,
                Name = request.viewModel.User.UserFullName,
                ModUserId = _currentUserContext.GetUserId(),
                IsActive = request.viewModel.User.IsActive.ToBoolean(),
                UserGroupId = request.viewModel.UserGroupId,
                RegDateTime = DateTime.UtcNow,
                PasswordHash = MD5Encryption.HashMD5(request.viewModel.Password),
                LanguageId = request.viewModel.User.LanguageId,
                Address = request.viewModel.User.Address,
                TelNo = request.viewModel.User.TelNo,
                Website = request.viewModel.User.Website,
                TimeZone = request.viewModel.User.TimeZone,
                ClientId = request.viewModel.User.UserGroupId == (int)UserGroup.ClientUser ? request.viewModel.User.ClientId : null,
                CalendarTypeId = request.viewModel.User.CalendarTypeId,
            };

            await _usersRepository.AddAsync(data);
            await _usersRepository.SaveChangesAsync();
            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };

        }
    }
}
