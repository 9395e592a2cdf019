/*
 * Lists every permission for one system user, marking each as active or inactive. It left-joins
 * all permission rows to that user's disallow rows, so a permission with a matching disallow row
 * comes out inactive and every other one active. The title is chosen by the current user's
 * language, and the composed query runs through the disallow repository. These are the rows the
 * update handler writes.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.SystemUserPermissions.Queries;
using Domain.Models.Identities;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Identities.SystemUserPermissions.Handlers.Queries
{
    internal class GetSystemUserPermissionsListRequestHandler : IRequestHandler<GetSystemUserPermissionsListRequest, SysResult<List<UserPermissionsDTOModel>>>
    {
        private readonly IRepository<SystemUserPermissionsModel> _systemUserPermissionsRepository;
        private readonly IRepository<SystemUserDisallowPermissionsModel> _systemUserDisallowPermissionsRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetSystemUserPermissionsListRequestHandler(IRepository<SystemUserPermissionsModel> systemUserPermissionsRepository,
                                                          IRepository<SystemUserDisallowPermissionsModel> systemUserDisallowPermissionsRepository,
                                                          ICurrentUserContext currentUserContext)
        {
            _systemUserPermissionsRepository = systemUserPermissionsRepository;
            _systemUserDisallowPermissionsRepository = systemUserDisallowPermissionsRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<List<UserPermissionsDTOModel>>> Handle(GetSystemUserPermissionsListRequest request, CancellationToken cancellationToken)
        {
            // DefaultIfEmpty turns the group join into a left outer join, so an unmatched
            // permission gets a null disallowedPermission. Example: permissions 1, 2, 3 with one
            // disallow row for 2 give 1 active, 2 inactive, 3 active.
            var query = (from permissions in _systemUserPermissionsRepository.SelectAllAsQuerable()
                        join disallowedPermissions in _systemUserDisallowPermissionsRepository.Where(c => c.SystemUserId == request.SystemUserId) on permissions.Id equals disallowedPermissions.SystemUserPermissionId into temp
                        from disallowedPermission in temp.DefaultIfEmpty()
                        select new UserPermissionsDTOModel
                        {
                            // Set from the request rather than from a row, so each item carries
                            // the user id even when no disallow rows exist.
                            UserId = request.SystemUserId,
                            PermissionId = permissions.Id,
                            Title = (int)_currentUserContext.GetLanguage() == 1 ? permissions.TitleFA : permissions.TitleEN,
                            SystemTitle = permissions.SystemTitle,
                            IsActive = disallowedPermission != null ? false.ToActiveStatus() : true.ToActiveStatus()
                        });

            // The query built above is handed to ExecuteQuery, which produces the list returned as
            // Value.
            var result = await _systemUserDisallowPermissionsRepository.ExecuteQuery(query);

            return new SysResult<List<UserPermissionsDTOModel>>
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully,
                Value = result
            };
        }
    }
}
