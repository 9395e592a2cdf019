/*
 * Resets the password of one client user. The user is looked up by id, restricted to the
 * client-user group, and checked with MustNotNull before any field is written. The new password's
 * MD5 hash then replaces the stored one, the password-change and modification stamps are set, and
 * the update is saved before a success result is returned.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Commands;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Commands
{
    public class ChangeClientUserPasswordCommandHandler : IRequestHandler<ChangeClientUserPasswordCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;

        public ChangeClientUserPasswordCommandHandler(IRepository<UsersModel> usersRepository)
        {
            _usersRepository = usersRepository;
        }

        public async Task<SysResult> Handle(ChangeClientUserPasswordCommand request, CancellationToken cancellationToken)
        {
            // Because of the group condition, an id that belongs to a user of another group finds
            // nothing, just as an unknown id would.
            var data = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.UserOrClientId && c.UserGroupId==(int)UserGroup.ClientUser);
            data.MustNotNull(SharedResources.ThisUserWasNotFoundInTheDatabase);

            data.PasswordHash = MD5Encryption.HashMD5(request.viewModel.Password);
            data.LastPasswordChangeDateTime = DateTime.UtcNow;
            // The modifying user is taken from the command itself, not from a user context.
            data.ModUserId = request.CurrentUserId;
            data.ModDateTime = DateTime.UtcNow;
            _usersRepository.Update(data);

            await _usersRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.PasswordChangedSuccessfully
            };
        }
    }
}
