/*
 * Signs out an authenticated user whose cached active status is false and answers with a challenge
 * instead of running the action. Anonymous requests pass through unchanged.
 */
using Application.Contracts.Application.Identities.Panel;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Panel.Infrastracture.ActionFilters
{
    public class CheckUserActiveStatusAsync : IAsyncActionFilter
    {
        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (context.HttpContext.User.Identity.IsAuthenticated)
            {
                var _currentUserContext = context.HttpContext.RequestServices.GetService<ICurrentUserContext>();
                var _userPermissionsMemoryCache = context.HttpContext.RequestServices.GetService<IUserPermissionsMemoryCache>();
                var userId = _currentUserContext.GetUserId();
                // The services come from the request's scope. Returning without calling next skips
                // the action, and the challenge uses the default scheme.
                if (!await _userPermissionsMemoryCache.GetUserActiveStatus(userId))
                {
                    await context.HttpContext.SignOutAsync();
                    context.Result = new ChallengeResult();
                    return;
                }
            }

            await next();
        }
    }
}
