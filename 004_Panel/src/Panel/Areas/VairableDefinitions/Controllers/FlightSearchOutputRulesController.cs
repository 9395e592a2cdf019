/*
 * Serves the staff grid for flight search output rules. Index fills the page's filter lists, and
 * Read turns a JSON filter plus the grid's request into grid data. Find, Add, Update and Delete
 * hand single records or id lists to MediatR queries and commands and return their responses as
 * JSON. No state is kept between calls; each action uses only its request and the injected
 * services.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Queries;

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
    /// Staff screens for the rules that decide which flight search results are shown. Only
    /// Admin and Supporter users holding the FlightSearchOutputRules permission reach any action here,
    /// including add, change and delete.
    /// </summary>
    [Area("VairableDefinitions")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.FlightSearchOutputRules)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class FlightSearchOutputRulesController : Controller
    {
        // Each query and command goes through this mediator, so the controller itself holds no
        // rule logic.
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;

        public FlightSearchOutputRulesController(IMediator mediator , ICurrentUserContext currentUserContext , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // Clients are always loaded as for an Admin, whatever group the signed-in user is
            // in, so the filter list does not narrow by the caller's group.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery() { userGroup = UserGroup.Admin })).Value;
            // Each lookup is awaited before the next is sent, and only its Value reaches the view.
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            ViewBag.Airlines = (await _mediator.Send(new GetAirlinesForComboBoxQuery())).Value;
            return View();
        }

        // With no verb attribute, this action answers any HTTP method on its route and binds the
        // request from form fields.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // Filters carries the grid filter as JSON text. Text that does not fit
            // FlightSearchOutputRuleFilterDTOModel makes Newtonsoft throw, so no list query is
            // sent.
            FlightSearchOutputRuleFilterDTOModel filter = JsonConvert.DeserializeObject<FlightSearchOutputRuleFilterDTOModel>(request.Filters);
            var response =  await _mediator.Send(new GetFlightSearchOutputRulesListQuery() { Filter = filter });
            var dataTable = await _dataTableCreator.GetGridData<FlightSearchOutputRulesDTOModel>(response, request);
            return Json(dataTable);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable, so a body without one makes .Value throw InvalidOperationException
            // before the query is sent.
            var response = await _mediator.Send(new GetFlightSearchOutputRulesQuery() { Id = viewModel.Id.Value });
            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] FlightSearchOutputRulesDTOModel viewModel)
        {
            // The acting user's id is read from the sign-in context, not from the posted body, so
            // the command is always tied to whoever is signed in.
            var response = await _mediator.Send(new UpdateFlightSearchOutputRulesCommand() {
                viewModel = viewModel,
                CurrentUserId = _currentUserContext.GetUserId(),
            });

            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] FlightSearchOutputRulesDTOModel viewModel)
        {
            var response = await _mediator.Send(new CreateFlightSearchOutputRulesCommand()
            {
                viewModel = viewModel,
                CurrentUserId = _currentUserContext.GetUserId(),
            });

            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // All posted ids go to a single command, and an empty list is forwarded unchanged,
            // since the controller checks nothing itself.
            var response = await _mediator.Send(new DeleteFlightSearchOutputRulesCommand() { Request = viewModel });
            return Json(response);
        }
    }
}
