/*
 * Sets a new password on a user chosen by id, as an action on someone else's account rather than
 * the caller's own. The row must match the given id and must not belong to the client user group.
 * The password is hashed, the change and modification times are set to UTC now, and the acting
 * user id taken from the request is recorded before saving.
 */
using Application.UseCases.Panel.Identities.Users.Commands;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Commands
{
    /// <summary>
    /// Update an existing record in our database
    /// </summary>
    public class ChangeUserPasswordCommandHandler : IRequestHandler<ChangeUserPasswordCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;

        public ChangeUserPasswordCommandHandler(IRepository<UsersModel> usersRepository)
        {
            _usersRepository = usersRepository;
        }

        public async Task<SysResult> Handle(ChangeUserPasswordCommand request, CancellationToken cancellationToken)
        {
            #region GetSUser

            // Because client users are filtered out, the id of a client user is treated the same
            // as an unknown id and leads to the not-found message.
            var user = await _usersRepository.SingleOrDefaultAsync(c =>
              c.Id == request.viewModel.UserOrClientId &&
              c.UserGroupId != (int)UserGroup.ClientUser);
            user.MustNotNull(Resources.Panel.SharedResources.ThisUserWasNotFoundInTheDatabase);

            #endregion

            user.PasswordHash = request.viewModel.Password.HashMD5();
            user.LastPasswordChangeDateTime = DateTime.UtcNow;
            user.ModUserId = request.CurrentUserId;
            user.ModDateTime = DateTime.UtcNow;
            _usersRepository.Update(user);
            await _usersRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.PasswordChangedSuccessfully,
            };
        }
    }
}
