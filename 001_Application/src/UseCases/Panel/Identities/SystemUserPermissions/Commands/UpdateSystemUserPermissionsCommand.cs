/*
 * Command carrying a full permission set for one system user to be stored.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.Identities.SystemUserPermissions.Commands
{
    public class UpdateSystemUserPermissionsCommand : IRequest<SysResult>
    {
        /// <summary>
        /// All entries must share one UserId; the handler rejects mixed or empty lists.
        /// </summary>
        public List<UserPermissionsDTOModel> SystemUserPermissions { get; set; }

        public int CurrentUserId { get; set; }

        public UpdateSystemUserPermissionsCommand()
        {

        }
    }
}
