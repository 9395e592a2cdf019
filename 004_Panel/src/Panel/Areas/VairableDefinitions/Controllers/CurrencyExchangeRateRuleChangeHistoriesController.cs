/*
 * Shows the change history of one currency exchange rate rule. Index only stores the Id from the
 * request in ViewBag for the view. Read sends a history list query with its Id as the rule id. The
 * data table creator then turns the result and the grid's request into the JSON the grid reads.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRuleChangeHistories.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    [Area(nameof(ApplicationArea.VairableDefinitions))]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.CurrencyExchangeRateRuleChangeHistories)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class CurrencyExchangeRateRuleChangeHistoriesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;

        public CurrencyExchangeRateRuleChangeHistoriesController(IMediator mediator
            , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index(int Id)
        {
            // This value is stored under the name CurrencyId, while Read passes its own Id to the
            // query as CurrencyExchangeRateRuleId.
            ViewBag.CurrencyId = Id;
            return View();
        }

        // Without a verb attribute this action answers any HTTP method, and the grid request binds
        // from form fields.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request, int Id)
        {
            var listResult = await _mediator.Send(new GetCurrencyExchangeRateRuleChangeHistoriesListQuery { CurrencyExchangeRateRuleId = Id });

            var data = await _dataTableCreator.GetGridData<CurrencyExchangeRateRuleChangeHistoriesDTOModel>(listResult, request);

            return Json(data);
        }
    }
}
