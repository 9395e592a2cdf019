/*
 * Lets the signed-in user change their own password. The user row is found through the id from the
 * current user context. The supplied current password is hashed with HashMD5 and compared to the
 * stored hash, and only on a match is the new password hashed and stored with fresh change and
 * modification times, then saved. A mismatch throws before any field is touched, so the row is
 * left unchanged.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Users.Commands;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Commands
{
    /// <summary>
    /// Update an existing record in our database
    /// </summary>
    public class ChangeCurrentUserPasswordCommandHandler : IRequestHandler<ChangeCurrentUserPasswordCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public ChangeCurrentUserPasswordCommandHandler(IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(ChangeCurrentUserPasswordCommand request, CancellationToken cancellationToken)
        {
            #region GetSUser

            var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == _currentUserContext.GetUserId());

            user.MustNotNull(Resources.Panel.SharedResources.ThisUserWasNotFoundInTheDatabase);

            // The comparison is between hashes, so the stored value and the typed password must go
            // through the same HashMD5 for a correct password to match.
            if (request.viewModel.CurrentPassword.HashMD5() != user.PasswordHash)
                throw new Exception(Resources.Panel.SharedResources.CurrentPasswordIsIncorrect);

            #endregion

            user.PasswordHash = request.viewModel.NewPassword.HashMD5();
            user.LastPasswordChangeDateTime = DateTime.UtcNow;
            // The modifier recorded is the same signed-in user whose row is being changed.
            user.ModUserId = _currentUserContext.GetUserId();
            user.ModDateTime = DateTime.UtcNow;
            _usersRepository.Update(user);
            await _usersRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.PasswordChangedSuccessfully
            };
        }
    }
}
