/*
 * Stops an action whose model binding or validation failed and returns all the messages in one
 * failed SysResult.
 */
using Application.Objects.Panel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Panel.Infrastracture.ActionFilters
{
    public class ModelValidatorAsync : ActionFilterAttribute
    {
        public override async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (!context.ModelState.IsValid)
            {
                string err = string.Empty;
                List<KeyValuePair<string, ModelStateEntry>> ModelStates = context.ModelState
                    .Where(c => c.Value.ValidationState == ModelValidationState.Invalid)
                    .ToList();
                foreach (KeyValuePair<string, ModelStateEntry> ModelState in ModelStates)
                {
                    // Only the first error of each invalid entry is kept, each followed by <br>.
                    // Errors "Name required" and "Email invalid" give "Name required<br>Email
                    // invalid<br>".
                    err += ModelState.Value.Errors[0].ErrorMessage + "<br>";
                }

                context.Result = new OkObjectResult(new SysResult
                {
                    IsSuccess = false,
                    Message = err
                });
            }
            // The base call runs OnActionExecuting and calls next only if Result is still null, so
            // setting Result above keeps the action from running.
            await base.OnActionExecutionAsync(context, next);
        }
    }
}
