/*
 * Query asking for the permission list of one system user, answered with a SysResult that wraps a
 * list of permission DTOs.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.SystemUserPermissions.Queries
{
    public class GetSystemUserPermissionsListRequest : IRequest<SysResult<List<UserPermissionsDTOModel>>>
    {
        public int SystemUserId { get; set; }
        public bool IsValidateUser { get; set; }
    }
}
