/*
 * Runs the admin screen for flight fare rules. It follows the same flow as the exchange rate
 * screen, but its pick lists cover clients, every provider, airlines and currencies. Read
 * deserializes the grid's JSON filter into a flight fare filter DTO, runs the list query, and lets
 * the data-table creator build the grid response from the result and the request. Find, Add,
 * Update and Delete each send one MediatR query or command and return its SysResult as JSON. Add
 * and Update attach the signed-in user's id to the command.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Panel.Infrastracture.ActionFilters;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    /// <summary>
    /// The same group and filter rules as the exchange rate screen apply here, except the
    /// permission checked is FlightFareRules, for every action including reads.
    /// </summary>
    [Area("VairableDefinitions")]
    [Authorize]
    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.FlightFareRules)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class FlightFareRulesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;
        /// <summary>
        /// The mediator, user context and grid builder are injected and only stored; nothing else
        /// is kept between requests.
        /// </summary>
        public FlightFareRulesController(IMediator mediator,
                                         ICurrentUserContext currentUserContext,
                                         IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // The client pick list is requested as Admin, so it is not narrowed to the
            // signed-in user's group.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery() { userGroup = UserGroup.Admin })).Value;
            // The provider query runs with no options here, so multi-currency providers are not
            // excluded as they are on the exchange rate screen.
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            // Airlines are an extra pick list that only this screen loads.
            ViewBag.Airlines = (await _mediator.Send(new GetAirlinesForComboBoxQuery())).Value;
            ViewBag.Currencies = (await _mediator.Send(new GetCurrenciesForComboBoxQuery())).Value;
            return View();
        }

        /// <summary>
        /// With no verb attribute, Read answers any HTTP method, and its request binds from posted
        /// form fields.
        /// </summary>
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // A JSON null in Filters gives a null filter, which goes to the list query unchanged.
            FlightFareRuleFilterDTOModel filterModel = JsonConvert.DeserializeObject<FlightFareRuleFilterDTOModel>(request.Filters);
            var result = await _mediator.Send(new GetFlightFareRulesListQuery() { Filter = filterModel });
            // Shaping the grid rows is left to the creator, which reads the grid's parameters from
            // the same request.
            var dataTable = await _dataTableCreator.GetGridData<FlightFareRulesDTOModel>(result, request);
            return Json(dataTable);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id must be present in the body, because .Value on an empty nullable throws
            // InvalidOperationException.
            SysResult<FlightFareRulesDTOModel> result = await _mediator.Send(new GetFlightFareRulesQuery() { Id = viewModel.Id.Value });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] FlightFareRulesDTOModel viewModel)
        {
            // The command carries both the edited DTO and the signed-in user's id.
            SysResult result = await _mediator.Send(new UpdateFlightFareRulesCommand() { viewModel = viewModel, CurrentUserId = _currentUserContext.GetUserId() });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] FlightFareRulesDTOModel viewModel)
        {
            SysResult result = await _mediator.Send(new CreateFlightFareRulesCommand() { viewModel = viewModel, CurrentUserId = _currentUserContext.GetUserId() });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // One command deletes the whole posted id list, and no user id goes with it.
            SysResult result = await _mediator.Send(new DeleteFlightFareRulesCommand() { Request = viewModel });
            return Json(result);
        }


    }
}
