/*
 * Reads and replaces the permission set of one system user, returning JSON built from MediatR
 * results. Read takes the target user id from the query string and builds a list request. Update
 * takes the whole posted list of permission entries. It attaches the signed-in user's id before
 * sending the command.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.UseCases.Panel.Identities.SystemUserPermissions.Commands;
using Application.UseCases.Panel.Identities.SystemUserPermissions.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    /// <summary>
    /// Every action requires a signed-in user in the Admin or Supporter group who also holds
    /// the SystemUsers permission; the filters also validate the model and handle exceptions
    /// for each action.
    /// </summary>
    [Area(nameof(ApplicationArea.Identities))]
    [Authorize]
    [ModelValidatorAsync, ExceptionHandlerAsync]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.SystemUsers)]
    public class SystemUserPermissionsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public SystemUserPermissionsController(ICurrentUserContext currentUserContext,
            IMediator mediator)
        {
            _currentUserContext = currentUserContext;
            _mediator = mediator;
        }

        // Read carries no verb attribute, so conventional routing accepts it under any HTTP
        // method. The id is bound from the query string, not from the body.
        public async Task<JsonResult> Read([FromQuery] int SystemUserId)
        {
            // Every read from this endpoint sets IsValidateUser to true.
            var request = new GetSystemUserPermissionsListRequest()
            {
                SystemUserId = SystemUserId,
                IsValidateUser = true
            };

            return Json(await _mediator.Send(request));
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] List<UserPermissionsDTOModel> viewModel)
        {
            // The posted list is forwarded as a whole. CurrentUserId comes from the user context,
            // so the body cannot supply the acting user.
            var request = new UpdateSystemUserPermissionsCommand()
            {
                SystemUserPermissions = viewModel,
                CurrentUserId = _currentUserContext.GetUserId()
            };

            return Json(await _mediator.Send(request));
        }
    }
}
