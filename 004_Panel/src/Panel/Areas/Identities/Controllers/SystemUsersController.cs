/*
 * Backs the system user management page. Index only returns the view; every other action is a POST
 * that wraps its input in a MediatR command or query and returns the result as JSON. The grid
 * actions bind a DataTableRequest from form fields. They pair it with the full, unfiltered user
 * list and let the data table creator shape the grid response. Create and password-change commands
 * also carry the signed-in user's id, taken from the user context.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Users.Commands;
using Application.UseCases.Panel.Identities.Users.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    /// <summary>
    /// The same group and SystemUsers checks as the permissions controller guard every action
    /// here, so staff without them cannot manage accounts.
    /// </summary>
    [Area(nameof(ApplicationArea.Identities))]
    [Authorize]
    [ModelValidatorAsync, ExceptionHandlerAsync]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.SystemUsers)]
    public class SystemUsersController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        // Combines a query result with the posted grid request to produce the data a table
        // component reads.
        private readonly IDataTableCreator _dataTableCreator;

        public SystemUsersController(IMediator mediator,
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
            return View();
        }

        [HttpPost]
        public async Task<IActionResult> Add([FromBody] AddUsersDTOModel viewModel)
        {
            var request = new CreateUsersCommand()
            {
                CurrentUserId = _currentUserContext.GetUserId(),
                viewModel = viewModel
            };

            return Json(await _mediator.Send(request));
        }

        [HttpPost]
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // The list query takes no parameters. The grid request therefore reaches only
            // GetGridData, together with the complete result.
            var getUsersListSysResul = await _mediator.Send(new GetUsersListQuery());

            return Json(await _dataTableCreator.GetGridData<UsersDTOModel>(getUsersListSysResul, request));
        }

        [HttpPost]
        public async Task<JsonResult> ReadWithoutAdmin([FromForm] DataTableRequest request)
        {
            // The same parameterless list query and grid step as Read are used here.
            var getUsersListSysResul = await _mediator.Send(new GetUsersListQuery());
            return Json(await _dataTableCreator.GetGridData<UsersDTOModel>(getUsersListSysResul, request));
        }

        [HttpPost]
        public async Task<JsonResult> ChangePassword([FromBody] ChangePasswordDTOModel viewModel)
        {
            // The command keeps the acting user, taken from the context, separate from the account
            // data in the posted model.
            var request = new ChangeUserPasswordCommand()
            {
                CurrentUserId = _currentUserContext.GetUserId(),
                viewModel = viewModel
            };

            return Json(await _mediator.Send(request));
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // Delete takes a list of identifier wrappers and forwards it unchanged as Request, so
            // several users can be removed in one call. An empty list is passed through as is.
            return Json(await _mediator.Send(new DeleteUsersCommand
            {
                Request = viewModel
            }));
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // FindBy selects lookup by id. The posted Id is unwrapped with .Value, so it must be
            // present.
            return Json(await _mediator.Send(new GetUsersQuery()
            {
                UserId = viewModel.Id.Value,
                FindBy = GetUserRequestFindBy.Id
            }));
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] UsersDTOModel viewModel)
        {
            // Update sends only the posted model. Unlike Add and ChangePassword, no current user
            // id is attached to this command.
            return Json(await _mediator.Send(new UpdateUsersCommnad()
            {
                viewModel = viewModel
            }));
        }
    }
}
