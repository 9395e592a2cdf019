/*
 * Handles GetSystemUserDisallowPermissionsListRequest by reading the disallow rows stored for one
 * system user and returning only their permission ids. The result is a plain list rather than a
 * SysResult wrapper.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Identities.SystemUserDisallowPermissions.Queries;
using Domain.Models.Identities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Identities.SystemUserDisallowPermissions.Handlers.Queries
{
    internal class GetSystemUserDisallowPermissionsListRequestHandler : IRequestHandler<GetSystemUserDisallowPermissionsListRequest, List<int>>
    {
        private readonly IRepository<SystemUserDisallowPermissionsModel> _SystemUserDisallowPermissionsRepository;

        public GetSystemUserDisallowPermissionsListRequestHandler(IRepository<SystemUserDisallowPermissionsModel> SystemUserDisallowPermissionsRepository)
        {
            _SystemUserDisallowPermissionsRepository = SystemUserDisallowPermissionsRepository;
        }

        public async Task<List<int>> Handle(GetSystemUserDisallowPermissionsListRequest request, CancellationToken cancellationToken)
        {
            // Filters on SystemUserId alone; a user with no stored rows yields an empty list, not
            // an error.
            var SystemUserDisallowPermissions = await _SystemUserDisallowPermissionsRepository.GetWhereAsync(c => c.SystemUserId == request.SystemUserId);

            // Projects each row to its SystemUserPermissionId, e.g. rows (user 5, permission 3)
            // and (user 5, permission 8) give [3, 8].
            return SystemUserDisallowPermissions.Select(c => c.SystemUserPermissionId).ToList();
        }
    }
}
