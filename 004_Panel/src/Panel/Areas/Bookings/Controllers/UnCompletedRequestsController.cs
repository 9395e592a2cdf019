/*
 * Backs the uncompleted requests grid: Index renders the page, and Read fetches the temp request
 * list through MediatR. The posted DataTableRequest and that list then go to IDataTableCreator,
 * which returns grid data typed as TempRequestsReadDTOModel and sent back as JSON.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    [Area("Bookings")]
    [Authorize]
    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class UnCompletedRequestsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;

        public UnCompletedRequestsController(IMediator mediator, IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public IActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            SysResult result, gridResult;
            // The list query is sent without filters; only GetGridData receives the grid request
            // parameters.
            result = await _mediator.Send(new GetTempRequestsListQuery());
            gridResult = await _dataTableCreator.GetGridData<TempRequestsReadDTOModel>(result, request);
            return Json(gridResult);
        }
    }
}
