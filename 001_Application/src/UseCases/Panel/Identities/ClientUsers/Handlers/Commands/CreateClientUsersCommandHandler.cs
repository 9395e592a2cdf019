/*
 * Registers a new client user from the command's view model after two guards: a client id must be
 * supplied, and the user name must not already be taken. The entity is then built with its group
 * fixed to client user, the password stored as an MD5 hash and the modifying user read from the
 * current user context. Finally it is added and saved, and a success result is returned.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Commands;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Commands
{
    public class CreateClientUsersCommandHandler : IRequestHandler<CreateClientUsersCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public CreateClientUsersCommandHandler(IRepository<UsersModel> repository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = repository;
            _currentUserContext = currentUserContext;

        }

        public async Task<SysResult> Handle(CreateClientUsersCommand request, CancellationToken cancellationToken)
        {

            // A client user without a client id is refused with a business error before the
            // repository is queried.
            if (!request.viewModel.User.ClientId.HasValue)
            {
                throw new BusinessLogicErrorException(SharedResources.NotAllowedToPerformThisOperation);
            }
            // The name check has no group condition, so a name already used by a user of any group
            // blocks the new one.
            if (await _usersRepository.SingleOrDefaultAsync(c => c.Username == request.viewModel.User.UserName) is not null)
            {
                throw new BusinessLogicErrorException(SharedResources.ThisEntityHasAlreadyBeenAddedToTheSystem);

            }
            var model = new UsersModel()
            {
                Username = request.viewModel.User.UserName,
                EMail = request.viewModel.User.EMail,
                MobNo = request.viewModel.User.MobNo,
                Name = request.viewModel.User.UserFullName,
                ModUserId = _currentUserContext.GetUserId(),
                IsActive = request.viewModel.User.IsActive.ToBoolean(),
                UserGroupId = (int)UserGroup.ClientUser,
                RegDateTime = DateTime.UtcNow,
                PasswordHash = MD5Encryption.HashMD5(request.viewModel.Password),
                LanguageId = request.viewModel.User.LanguageId,
                Address = request.viewModel.User.Address,
                TelNo = request.viewModel.User.TelNo,
                Website = request.viewModel.User.Website,
                TimeZone = request.viewModel.User.TimeZone,
                ClientId = request.viewModel.User.ClientId,
                CalendarTypeId = request.viewModel.User.CalendarTypeId
            };
            await _usersRepository.AddAsync(model);

            await _usersRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}
