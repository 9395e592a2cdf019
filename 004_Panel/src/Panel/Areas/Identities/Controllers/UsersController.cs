/*
 * Lets any signed-in user change their own password, display language or calendar type. Each
 * action copies the posted value into a MediatR command and returns the handler's result as JSON.
 * This controller applies only authentication plus the validation and exception filters, with no
 * group or permission checks.
 */
using Application.DTOs.Panel.Identities;
using Application.UseCases.Panel.Identities.Users.Commands;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    [Area("Identities")]
    [Authorize]
    [ModelValidatorAsync, ExceptionHandlerAsync]
    public class UsersController : Controller
    {
        private readonly IMediator _mediator;

        public UsersController(IMediator mediator)
        {
            _mediator = mediator;
        }

        [HttpPost]
        public async Task<IActionResult> ChangeCurrentUserPassword([FromBody] CurrentUserChangePasswordDTOModel viewModel)
        {
            // No user id is set on this command here. The whole posted model is passed on.
            var request = new ChangeCurrentUserPasswordCommand()
            {
                viewModel = viewModel
            };

            return Json(await _mediator.Send(request));
        }

        [HttpPost]
        public async Task<IActionResult> ChangeCurrentUserLanguage([FromBody] CurrentUserChangeLanguageDTOModel viewModel)
        {
            // Only LanguageId is copied from the posted model; its other members are not
            // forwarded.
            var request = new ChangeCurrentUserLanguageCommand()
            {
                LanguageId = viewModel.LanguageId
            };

            return Json(await _mediator.Send(request));
        }

        [HttpPost]
        public async Task<IActionResult> ChangeCurrentUserCalenderType([FromBody] CurrentUserChangeCalendarTypeDTOModel viewModel)
        {
            // Only CalendarTypeId is taken from the body and sent in the command.
            var request = new ChangeCurrentUserCalendarTypeCommand()
            {
                CalendarTypeId = viewModel.CalendarTypeId
            };

            return Json(await _mediator.Send(request));
        }
    }
}
