/*
 * Backs the staff grid for flight search rules. Index loads client and provider lists for the
 * filters, and Read deserializes a JSON filter and builds grid data from the list query. Find,
 * Add, Update and Delete forward records or id lists to MediatR and return the replies as JSON.
 * Add and Update also stamp each command with the signed-in user and with fixed flags that mark
 * the change as coming from this screen.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;

using Newtonsoft.Json;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

using Application.Enums.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    /// <summary>
    /// Staff screens for the rules that govern flight searches. Every action, even Index and Read,
    /// needs the FlightSearchRules permission.
    /// </summary>
    [Area("VairableDefinitions")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.FlightSearchRules)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class FlightSearchRulesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;

        public FlightSearchRulesController(IMediator mediator , ICurrentUserContext currentUserContext , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // Loads clients as for an Admin whatever the caller's group. Unlike the output
            // rules screen, no airline list is loaded.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery() { userGroup = UserGroup.Admin})).Value;
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            return View();
        }

        // It has no verb attribute, so it is bound from form fields on whatever HTTP method
        // reaches it.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // A Filters value that is not valid JSON for FlightSearchRuleFilterDTOModel throws
            // here, before any query runs.
            FlightSearchRuleFilterDTOModel filter = JsonConvert.DeserializeObject<FlightSearchRuleFilterDTOModel>(request.Filters);
            var response =  await _mediator.Send(new GetFlightSearchRulesListQuery() { Filter = filter });
            var dataTable = await _dataTableCreator.GetGridData<FlightSearchRulesDTOModel>(response, request);
            return Json(dataTable);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // A missing Id makes the nullable's .Value throw InvalidOperationException, so the
            // query is never sent.
            var response = await _mediator.Send(new GetFlightSearchRulesQuery() { Id = viewModel.Id.Value });
            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] FlightSearchRulesDTOModel viewModel)
        {
            // IsManualUpdate is always true from this screen, so every update made here carries
            // the manual flag alongside the signed-in user's id.
            var response = await _mediator.Send(new UpdateFlightSearchRulesCommand() {
                viewModel = viewModel,
                CurrentUserId = _currentUserContext.GetUserId(),
                IsManualUpdate = true
            });

            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] FlightSearchRulesDTOModel viewModel)
        {
            // IsAddedBySystem is always false here, which sets rules made by staff apart from any
            // created with the flag true. The user id again comes from the sign-in context, not
            // the body.
            var response = await _mediator.Send(new CreateFlightSearchRulesCommand()
            {
                viewModel = viewModel,
                CurrentUserId = _currentUserContext.GetUserId(),
                IsAddedBySystem = false
            });

            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // The full id list goes to one command unchanged, whether it is empty or not.
            var response = await _mediator.Send(new DeleteFlightSearchRulesCommand() { Request = viewModel });
            return Json(response);
        }
    }
}
