/*
 * Deletes the users whose ids are listed in DeleteUsersCommand, leaving out any ClientUser rows,
 * then saves and reports success.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.UseCases.Panel.Identities.Users.Commands;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Commands
{
    public class DeleteUsersCommandHandler : IRequestHandler<DeleteUsersCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _userRepository;

        public DeleteUsersCommandHandler(IRepository<UsersModel> repository)
        {
            _userRepository = repository;
        }

        public async Task<SysResult> Handle(DeleteUsersCommand request, CancellationToken cancellationToken)
        {
            // Each Id is read with .Value, so an entry whose Id is null throws
            // InvalidOperationException before any delete is issued.
            var UserIds = request.Request.Select(r => r.Id.Value).ToList();

            // The predicate keeps ClientUser rows out of the delete, so ids that match no row or
            // belong to client users are skipped without an error, and the result below still
            // reports success.
            _userRepository.Delete(c => UserIds.Contains(c.Id) && c.UserGroupId != (int)UserGroup.ClientUser);
            await _userRepository.SaveChangesAsync();

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
    }
}
