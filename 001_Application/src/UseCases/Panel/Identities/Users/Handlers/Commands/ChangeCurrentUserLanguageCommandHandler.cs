/*
 * Sets the preferred language of the signed-in user. That user's row is loaded through the id from
 * the current user context and checked for absence. The requested language id is copied in and
 * saved, and a localized success result is returned.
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
    internal class ChangeCurrentUserLanguageCommandHandler : IRequestHandler<ChangeCurrentUserLanguageCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public ChangeCurrentUserLanguageCommandHandler(IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(ChangeCurrentUserLanguageCommand request, CancellationToken cancellationToken)
        {
            // The lookup is keyed on the caller's own id, so the request carries only the new
            // language and cannot target another user.
            var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == _currentUserContext.GetUserId());
            user.MustNotNull(Resources.Panel.SharedResources.DataWasNotFound);

            // The id is stored as given; nothing in this handler checks it against known
            // languages.
            user.LanguageId = request.LanguageId;

            _usersRepository.Update(user);
            await _usersRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.OperationDoneSuccessfully,
            };
        }
    }
}
