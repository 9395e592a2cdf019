/*
 * Builds the permission list for one client user by left-joining every defined permission against
 * that user's disallow rows. A permission with no matching disallow row is reported active, and
 * one with a row is reported inactive, so the disallow table works as an exception list over all
 * permissions. Each title is TitleFA when the current user's language value is 1, and TitleEN
 * otherwise. The query is composed as an IQueryable and run through the repository's ExecuteQuery,
 * and the rows come back wrapped in a successful SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Exceptions.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUserPermissions.Queries;
using Domain.Models.Identities;
using Application.Objects.Panel;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Application.UseCases.Panel.Identities.ClientUserPermissions.Handlers.Queries;

internal class GetClientUserPermissionsListRequestHandler : IRequestHandler<GetClientUserPermissionsListRequest, SysResult<List<UserPermissionsDTOModel>>>
{
    private readonly IRepository<ClientUserPermissionsModel> _clientUserPermissionsRepository;
    private readonly IRepository<ClientUserDisallowPermissionsModel> _clientUserDisallowPermissionsRepository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetClientUserPermissionsListRequestHandler(IRepository<ClientUserPermissionsModel> clientUserPermissionsRepository, IRepository<ClientUserDisallowPermissionsModel> clientUserDisallowPermissionsRepository, ICurrentUserContext currentUserContext)
    {
        _clientUserPermissionsRepository = clientUserPermissionsRepository;
        _clientUserDisallowPermissionsRepository = clientUserDisallowPermissionsRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<List<UserPermissionsDTOModel>>> Handle(GetClientUserPermissionsListRequest request, CancellationToken cancellationToken)
    {
        // The join into temp followed by DefaultIfEmpty makes a left outer join. For example,
        // permissions 1, 2 and 3 with a disallow row only for 2 yield three items, and only item 2
        // is inactive.
        var clientUserPermissionsListQuery = from permissions in _clientUserPermissionsRepository.SelectAllAsQuerable()
            join disallowedPermission in _clientUserDisallowPermissionsRepository
                .Where(c => c.ClientUserId == request.ClientUserId) on permissions.Id equals disallowedPermission
                .ClientUserPermissionId into temp
            from disallowedPermission in temp.DefaultIfEmpty()
            select new UserPermissionsDTOModel
            {
                // Each row carries the requested user id, which gives the single-user shape that
                // UpdateClientUserPermissionsCommand's handler requires.
                UserId = request.ClientUserId,
                PermissionId = permissions.Id,
                Title = (int)_currentUserContext.GetLanguage() == 1
                    ? permissions.TitleFA
                    : permissions.TitleEN,
                SystemTitle = permissions.SystemTitle,
                IsActive = (disallowedPermission == null).ToActiveStatus()
            };

        // The query above is only composed; it is executed here.
        var result =
            await _clientUserPermissionsRepository.ExecuteQuery(clientUserPermissionsListQuery);

        return new SysResult<List<UserPermissionsDTOModel>>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
