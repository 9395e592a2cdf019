/*
 * Backs the currencies admin page: Index returns the view, Read fills its grid, Find loads one
 * currency and Update saves an edited one. Each data action builds a MediatR query or command,
 * sends it and returns the reply as JSON. Only Read passes its result through the data table
 * creator together with the grid's request. Update is the only action that uses the current user
 * context, and it attaches the signed-in user's id to the command.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Commands;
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
    [SystemUserPermissions(Permission = SystemUserPermission.Currencies)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class CurrenciesController : Controller
    {
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;

        public CurrenciesController(IMediator mediator
            , ICurrentUserContext currentUserContext
            , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            return View();
        }

        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // The page sends no filter here, so the list query is built empty and the grid request
            // only shapes its result.
            var listResult = await _mediator.Send(new GetCurrenciesListQuery());

            var data = await _dataTableCreator.GetGridData<CurrenciesDTOModel>(listResult, request);

            return Json(data);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable in the posted model, so a body without it makes .Value throw
            // InvalidOperationException before the query is sent.
            var data = await _mediator.Send(new GetCurrenciesQuery { Id = viewModel.Id.Value });

            return Json(data);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] CurrenciesDTOModel viewModel)
        {
            var data = await _mediator.Send(new UpdateCurrenciesCommand { viewModel = viewModel, CurrentUserId = _currentUserContext.GetUserId() });

            return Json(data);
        }
    }
}
