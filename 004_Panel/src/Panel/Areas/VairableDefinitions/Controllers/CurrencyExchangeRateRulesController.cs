/*
 * Runs the admin screen for currency exchange rate rules. Index renders the page with client,
 * provider and currency pick lists. The grid and edit dialogs then call the JSON actions. Read
 * turns the grid's JSON filter string into a filter DTO, runs the list query, and gives the result
 * together with the original grid request to the data-table creator. Find, Add, Update and Delete
 * each wrap their input in one MediatR query or command and return its SysResult as JSON. Between
 * requests the controller keeps nothing but its injected services.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Queries;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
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
    /// Every action requires an authenticated user in the Admin or Supporter group holding the
    /// CurrencyExchangeRateRules permission, and the shared filters validate the model and handle exceptions for
    /// every action here.
    /// </summary>
    [Area("VairableDefinitions")]
    [Authorize]
    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.CurrencyExchangeRateRules)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class CurrencyExchangeRateRulesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;
        /// <summary>
        /// The three services arrive by dependency injection and are only stored here.
        /// </summary>
        public CurrencyExchangeRateRulesController(IMediator mediator,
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
            // This pick list leaves out providers that handle multiple currencies, which the
            // flight fare screen does not do.
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery() { IsExcludeMultiCurrencyProvider = true })).Value;
            ViewBag.Currencies = (await _mediator.Send(new GetCurrenciesForComboBoxQuery())).Value;
            return View();
        }

        /// <summary>
        /// Read has no verb attribute, so it matches any HTTP method. Its request binds from form
        /// fields, and Filters carries the grid's filter values as a JSON string.
        /// </summary>
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // If Filters holds the JSON literal null, filterModel is null and is passed to the
            // query unchanged.
            CurrencyExchangeRateRuleFilterDTOModel filterModel = JsonConvert.DeserializeObject<CurrencyExchangeRateRuleFilterDTOModel>(request.Filters);
            var result = await _mediator.Send(new GetCurrencyExchangeRateRulesListQuery() { Filter = filterModel });
            // The creator gets both the full query result and the grid request, so the grid's own
            // parameters decide the table that comes back.
            var dataTable = await _dataTableCreator.GetGridData<CurrencyExchangeRateRulesDTOModel>(result, request);
            return Json(dataTable);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable, and .Value throws InvalidOperationException when the body leaves it
            // out.
            SysResult<CurrencyExchangeRateRulesDTOModel> result = await _mediator.Send(new GetCurrencyExchangeRateRulesQuery() { Id = viewModel.Id.Value });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] CurrencyExchangeRateRulesDTOModel viewModel)
        {
            // The signed-in user's id travels with the command so the handler receives who sent
            // the change; Add does the same.
            SysResult result = await _mediator.Send(new UpdateCurrencyExchangeRateRulesCommand() { viewModel = viewModel, CurrentUserId = _currentUserContext.GetUserId() });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] CurrencyExchangeRateRulesDTOModel viewModel)
        {
            SysResult result = await _mediator.Send(new CreateCurrencyExchangeRateRulesCommand() { viewModel = viewModel, CurrentUserId = _currentUserContext.GetUserId() });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // All selected ids go in one command, and unlike Add and Update no current user id is
            // sent.
            SysResult result = await _mediator.Send(new DeleteCurrencyExchangeRateRulesCommand() { Request = viewModel });
            return Json(result);
        }
    }
}
