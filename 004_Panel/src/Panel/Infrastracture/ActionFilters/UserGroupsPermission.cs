/*
 * Attribute that lets an action run only when the user group read from the request's claims is one
 * of the UserGroups set on the attribute. Otherwise it answers with a failed SysResult.
 */
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Panel.Infrastracture.Extentions;

namespace Panel.Infrastracture.ActionFilters
{
    public class UserGroupsPermission : ActionFilterAttribute
    {
        public UserGroup[] UserGroups { get; set; }
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            // Every failure here ends in the same no-access reply: a group that isn't listed, a
            // null UserGroups, or an exception from GetUserGroup. Setting Result skips the action.
            try
            {
                var userGroup = context.HttpContext.User.Claims.GetUserGroup();
                if (!UserGroups.Contains(userGroup))
                {
                    throw new Exception(SharedResources.NoAccessToThisSection);
                }
            }
            catch (Exception)
            {
                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = SharedResources.NoAccessToThisSection
                });
            }
        }
    }
}
