/*
 * Shows the change history of one currency. Index looks the currency up by the Id from the request
 * and puts its name and id in ViewBag for the view. Read then sends a history list query for an Id
 * supplied with the grid request. The data table creator shapes the returned rows and that request
 * into the grid's JSON.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyChangeHistories.Queries;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    [Area(nameof(ApplicationArea.VairableDefinitions))]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.CurrencyChangeHistories)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class CurrencyChangeHistoriesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;

        public CurrencyChangeHistoriesController(IMediator mediator
            , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index(int Id)
        {
            // The name is read from the currencies query's Value, so the page depends on that
            // query finding a currency with this Id.
            ViewBag.CurrencyName = (await _mediator.Send(new GetCurrenciesQuery { Id = Id })).Value.Name;
            ViewBag.CurrencyId = Id;
            return View();
        }

        // Id is bound separately from the form-posted grid request, and it alone decides which
        // currency's history is listed.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request, int Id)
        {
            var listResult = await _mediator.Send(new GetCurrencyChangeHistoriesListQuery { CurrencyId = Id });

            var data = await _dataTableCreator.GetGridData<CurrencyChangeHistoriesDTOModel>(listResult, request);

            return Json(data);
        }
    }
}
