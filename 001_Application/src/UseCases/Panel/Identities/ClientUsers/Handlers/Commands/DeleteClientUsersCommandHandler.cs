/*
 * Deletes a batch of client users by id in one call. The ids are collected from the request, and
 * every user whose id is in that set and whose group is client user is removed before the change
 * is saved.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Commands;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Commands
{
    public class DeleteClientUsersCommandHandler : IRequestHandler<DeleteClientUsersCommand, SysResult>
    {
        private readonly IRepository<UsersModel> _userRepository;

        public DeleteClientUsersCommandHandler(IRepository<UsersModel> repository)
        {
            _userRepository = repository;
        }

        public async Task<SysResult> Handle(DeleteClientUsersCommand request, CancellationToken cancellationToken)
        {
            // Reading Id.Value throws InvalidOperationException for any item with a null Id, so
            // every item must carry one.
            List<int> UserIds = request.Request.Select(r => r.Id.Value).ToList();
            // Ids that belong to users of other groups are skipped, and the result still reports
            // success.
            _userRepository.Delete(c => UserIds.Contains(c.Id) &&  c.UserGroupId == (int)UserGroup.ClientUser);
            await _userRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
    }
}
