/*
 * Attribute that guards an action with a SystemUserPermission, checked through
 * ICheckSystemUserPermission before the action runs. Without the permission, the action is
 * replaced by a failed SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Panel.Infrastracture.ActionFilters
{
    public class SystemUserPermissions : ActionFilterAttribute
    {
        public SystemUserPermission Permission { get; set; }
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var _checkSystemUserPermission = context.HttpContext.RequestServices.GetService<ICheckSystemUserPermission>();
            if (!_checkSystemUserPermission.HasPermission(Permission))
            {
                // The refusal is sent with status 200, so clients can tell it from success only by
                // IsSuccess and the message.
                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = SharedResources.NoAccessToThisSection
                });
            }
        }
    }
}
