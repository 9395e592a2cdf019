/*
 * Turns an unhandled action exception into a failed SysResult sent with status 200 instead of an
 * error page.
 */
using Application.Objects.Panel;
using Application.Resources.Panel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Panel.Infrastracture.ActionFilters
{
    public class ExceptionHandlerAsync : ExceptionFilterAttribute
    {
        public override async Task OnExceptionAsync(ExceptionContext context)
        {
            // The path test is case-sensitive. A path ending in /Delete or /Delete/ always reports
            // the dependency message, whatever the exception; a path ending in /delete falls to
            // the else and shows the exception's own message.
            if (context.HttpContext.Request.Path.ToString().EndsWith("/Delete/") || context.HttpContext.Request.Path.ToString().EndsWith("/Delete"))
                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = SharedResources.CannotDeleteDueToDependencies
                });
            else
                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = context.Exception.Message
                });

            await base.OnExceptionAsync(context);
        }
    }
}
