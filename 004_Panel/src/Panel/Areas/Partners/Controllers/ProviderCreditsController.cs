/*
 * Lists and adds credit entries for one provider, chosen by the Id in the route or query string.
 * Index looks that provider up to put its id and name in ViewBag, and picks the currency label
 * from the current user's language. Read passes the provider id to the list query, then builds the
 * grid response through the data-table creator. Add sends the posted model with the acting user's
 * id to the creation command.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.UseCases.Panel.Partners.ProviderCredits.Commands;
using Application.UseCases.Panel.Partners.ProviderCredits.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Contracts.Application.Utilities.Panel;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Access needs the ProviderCredits permission, which is separate from the
    /// client permission. Every action is scoped to the provider id in the route or query.
    /// </summary>
    [Area("Partners")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.ProviderCredits)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ProviderCreditsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;
        public ProviderCreditsController(IMediator mediator, 
            ICurrentUserContext currentUserContext, 
            IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }
        [HttpGet]
        public async Task<IActionResult> Index(int Id)
        {
            // Name is read from Value directly, so if the query returns a null Value, this throws
            // NullReferenceException.
            var provider = (await _mediator.Send(new GetProvidersQuery { Id = Id })).Value;
            ViewBag.ProviderId = Id;
            ViewBag.ProviderName = provider.Name;
            // ViewBag.CurrentUserLanguage is read here but never set in this controller. The Farsi
            // label is used only when it equals Language.Farsi, and "IRR" is used otherwise.
            ViewBag.ClientCurrencyName = (ViewBag.CurrentUserLanguage == Language.Farsi) ? "ريال" : "IRR";

            return View();
        }
        // Id binds from the route or query string, while the grid parameters bind from form
        // fields. Like ClientsController.Read, this action has no verb attribute.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request, int Id)
        {
            // The provider id narrows the list to that provider's credits.
            var sysResult = await _mediator.Send(new GetProviderCreditsListQuery { providerId = Id });
            var result = await _dataTableCreator.GetGridData<ProvidersCreditsDTOModel>(sysResult, request);
            return Json(result);
        }
        [HttpPost]
        public async Task<JsonResult> Add([FromBody] ProvidersCreditsDTOModel viewModel)
        {
            // Unlike Read, the action adds no provider id of its own, so the command receives only
            // what the posted model carries, plus the acting user's id.
            var result = await _mediator.Send(new CreateProviderCreditsCommand
            {
                CurrentUserId = _currentUserContext.GetUserId(),
                viewModel = viewModel
            });
            return Json(result);
        }
    }
}
