/*
 * MediatR command that carries one client user's full permission list, each entry flagged active
 * or inactive, plus the acting user's id.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserPermissions.Commands;

public class UpdateClientUserPermissionsCommand : IRequest<SysResult>
{
    public List<UserPermissionsDTOModel> ClientUserPermissions { get; set; }
    public int CurrentUserId { get; set; }
}
