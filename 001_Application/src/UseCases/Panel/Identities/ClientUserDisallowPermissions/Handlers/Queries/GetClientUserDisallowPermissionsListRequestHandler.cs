/*
 * Returns the ids of the permissions denied to one client user, read from the disallow rows that
 * match the request's ClientUserId.
 */
using Domain.Models.Identities;
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Identities.ClientUserDisallowPermissions.Queries;

namespace Application.UseCases.Panel.Identities.ClientUserDisallowPermissions.Handlers.Queries
{
    internal class GetClientUserDisallowPermissionsListRequestHandler
          : IRequestHandler<GetClientUserDisallowPermissionsListRequest, List<int>>
    {
        private readonly IRepository<ClientUserDisallowPermissionsModel> _ClientUserDisallowPermissionsRepository;

        public GetClientUserDisallowPermissionsListRequestHandler(IRepository<ClientUserDisallowPermissionsModel> ClientUserDisallowPermissionsRepository)
        {
            _ClientUserDisallowPermissionsRepository = ClientUserDisallowPermissionsRepository;
        }

        public async Task<List<int>> Handle(GetClientUserDisallowPermissionsListRequest request, CancellationToken cancellationToken)
        {
            // Filtering is done by GetWhereAsync and the projection to ClientUserPermissionId runs
            // in memory; duplicate rows would give duplicate ids in the list.
            return (await _ClientUserDisallowPermissionsRepository.GetWhereAsync(c => c.ClientUserId == request.ClientUserId)).Select(c => c.ClientUserPermissionId).ToList();
        }
    }
}
