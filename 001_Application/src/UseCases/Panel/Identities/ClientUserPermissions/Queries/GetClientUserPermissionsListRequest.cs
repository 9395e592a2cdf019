/*
 * Query for the permission list of the client user named by ClientUserId, each permission flagged
 * active or inactive.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserPermissions.Queries;

public class GetClientUserPermissionsListRequest: IRequest<SysResult<List<UserPermissionsDTOModel>>>
{
    public int ClientUserId { get; set; }
    public bool IsValidateUser { get; set; }
}
