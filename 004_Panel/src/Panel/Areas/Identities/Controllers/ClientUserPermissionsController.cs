/*
 * Lets staff read and replace the permission set of a client user through JSON endpoints backed by
 * MediatR. Read lists the permissions of the client user named in the query string. Update sends a
 * posted permission list, together with the signed-in user's id, as a single command. Besides the
 * group restriction, the class also requires the ClientUsers system permission. Model validation
 * and exception handling filters wrap both actions.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.UseCases.Panel.Identities.ClientUserPermissions.Commands;
using Application.UseCases.Panel.Identities.ClientUserPermissions.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    /// <summary>
    /// Only Admin and Supporter groups may open this controller, which keeps client users from editing
    /// permissions, their own included.
    /// </summary>
    [Area("Identities")]
    [Authorize]
    [UserGroupsPermission(UserGroups = [Application.Enums.Panel.UserGroup.Admin, Application.Enums.Panel.UserGroup.Supporter])]
    [SystemUserPermissions(Permission = Application.Enums.Panel.SystemUserPermission.ClientUsers)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientUserPermissionsController : Controller
    {
        #region [ Fields ]

        private readonly IMediator _mediator;
        /// <summary>
        /// Read in Update to supply the id of the user making the change.
        /// </summary>
        private readonly ICurrentUserContext _currentUserContext;

        #endregion [ Fields ]

        #region [ Constructor ]

        public ClientUserPermissionsController(ICurrentUserContext currentUserContext, IMediator mediator)
        {
            _currentUserContext = currentUserContext;
            _mediator = mediator;
        }

        #endregion [ Constructor ]

        #region [ Actions ] 

        /// <summary>
        /// ClientUserId is bound from the query string. IsValidateUser is always true on this path,
        /// and what it triggers is decided by the request handler.
        /// </summary>
        public async Task<JsonResult> Read([FromQuery] int ClientUserId)
        {
            var result = await _mediator.Send(new GetClientUserPermissionsListRequest() { ClientUserId = ClientUserId, IsValidateUser = true });
            return Json(result);
        }
        /// <summary>
        /// Only POST reaches this action. The whole posted list travels as one command, and the
        /// acting user's id goes with it.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> Update([FromBody] List<UserPermissionsDTOModel> viewModel)
        {
            var result = await _mediator.Send(new UpdateClientUserPermissionsCommand
            {
                ClientUserPermissions = viewModel,
                CurrentUserId = _currentUserContext.GetUserId()
            });
            return Json(result);
        }

        #endregion [ Actions ]
    }
}
