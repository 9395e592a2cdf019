/*
 * Replaces the disallowed permissions of a single system user with the entries marked inactive in
 * the command. After checking that the entries name exactly one user, it deletes that user's
 * disallow rows, inserts one row per inactive entry and saves, inside one ReadCommitted
 * transaction run by the transaction handler. The user's cached permissions are then cleared.
 * Active entries are never stored; having no row is what makes a permission allowed.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.SystemUserPermissions.Commands;
using Domain.Models.Identities;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Identities.SystemUserPermissions.Handlers.Commands
{
    public class UpdateSystemUserPermissionsCommandHandler : IRequestHandler<UpdateSystemUserPermissionsCommand, Objects.Panel.SysResult>
    {
        private readonly IRepository<SystemUserDisallowPermissionsModel> _repository;
        private readonly ITransactionHandler _transactionHandler;
        private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;

        public UpdateSystemUserPermissionsCommandHandler(IRepository<SystemUserDisallowPermissionsModel> repository,
                                                         ITransactionHandler transactionHandler,
                                                         IUserPermissionsMemoryCache userPermissionsMemoryCache)
        {
            _repository = repository;
            _transactionHandler = transactionHandler;
            _userPermissionsMemoryCache = userPermissionsMemoryCache;
        }

        public async Task<Objects.Panel.SysResult> Handle(UpdateSystemUserPermissionsCommand request, CancellationToken cancellationToken)
        {
            // Deferred query, so each Count, Any and First below enumerates the command list
            // again.
            var SystemUserIds = request.SystemUserPermissions.Select(c => c.UserId).Distinct();

            // Exactly one distinct UserId is required: users 5 and 7 together give a count of 2
            // and throw, and an empty list fails the Any check.
            if (SystemUserIds.Count() > 1 || !SystemUserIds.Any())
                throw new BusinessLogicErrorException(SharedResources.InputDataIsIncorrect);

            await _transactionHandler.ExecuteAsync(global::System.Data.IsolationLevel.ReadCommitted, async () =>
            {
                // Old rows are removed first so the insert below is a full replacement rather than
                // a merge.
                _repository.Delete(c => c.SystemUserId == SystemUserIds.First());

                await _repository.SaveChangesAsync();

                // Example: entries (user 5, permission 1, inactive) and (user 5, permission 2,
                // active) produce only the row (5, 1), stamped with the current user id and UTC
                // time.
                var disallowedPermissions = request.SystemUserPermissions.Where(c => !c.IsActive.ToBoolean())
                                                                         .Select(c => new SystemUserDisallowPermissionsModel
                                                                         {
                                                                             SystemUserId = c.UserId,
                                                                             SystemUserPermissionId = c.PermissionId,
                                                                             ModUserId = request.CurrentUserId,
                                                                             RegDateTime = DateTime.UtcNow
                                                                         }).ToList();

                await _repository.AddRangeAsync(disallowedPermissions);

                await _repository.SaveChangesAsync();

                // Runs only after both saves complete, within the same callback, so later
                // permission lookups do not use the old cached set.
                _userPermissionsMemoryCache.ClearPermissions(SystemUserIds.First());
            });

            return new Objects.Panel.SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }        
    }
}
