/*
 * Attribute that guards an action with a ClientUserPermission. Before the action runs it asks
 * ICheckClientUserPermission, and when the permission is missing it replaces the action with a
 * failed SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Panel.Infrastracture.ActionFilters
{
    public class ClientUserPermissions : ActionFilterAttribute
    {
        public ClientUserPermission Permission { get; set; }
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var _checkClientUserPermission = context.HttpContext.RequestServices.GetService<ICheckClientUserPermission>();
            if (!_checkClientUserPermission.HasPermission(Permission))
            {
                // The refusal is sent with status 200, so callers must read IsSuccess rather than
                // the status code.
                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = SharedResources.NoAccessToThisSection
                });
            }
        }
    }
}
