/*
 * Manages the users of one client in the Identities area. Each action builds a MediatR command or
 * query from the posted body, form or id, sends it through _mediator and returns the result as
 * JSON, except Index, which renders a view. Add and ChangePassword set the caller's id from
 * _currentUserContext on the command, while Update and Delete do not. Read and ReadActived both
 * send GetClientUsersListQuery and differ in the client id list and read mode, and only Read
 * passes its result through _dataTableCreator for the grid.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Commands;
using Application.UseCases.Panel.Identities.ClientUsers.Queries;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;
using Application.UseCases.Panel.Partners.Clients.Queries;

namespace Panel.Areas.Identities.Controllers;

[Area("Identities")]
[Microsoft.AspNetCore.Authorization.Authorize]
[ModelValidatorAsync]
[ExceptionHandlerAsync]
public class ClientUsersController : Controller
{
    /// <summary>
    /// Every command and query goes through this; MediatR picks the handler by the request's type.
    /// </summary>
    private readonly IMediator _mediator;
    /// <summary>
    /// Supplies the signed-in user's id for the commands that record who acted.
    /// </summary>
    private readonly ICurrentUserContext _currentUserContext;
    /// <summary>
    /// Combines a list result with the posted DataTableRequest for the grid endpoint.
    /// </summary>
    private readonly IDataTableCreator _dataTableCreator;

    public ClientUsersController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator)
    {
        _mediator = mediator;
        _currentUserContext = currentUserContext;
        _dataTableCreator = dataTableCreator;
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpGet]
    public async Task<IActionResult> Index(int Id)
    {
        // Id is the client's id; it goes to the view together with the client name fetched below.
        ViewBag.ClientId = Id;

        // Looks up the client by the same id; the result wraps the client in Value, and only its
        // ClientName is copied to the view.
        var rtn = await _mediator.Send(new GetClientsQuery() { Id = Id });

        ViewBag.ClientName = rtn.Value.ClientName;

        return View();
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<IActionResult> Add([FromBody] AddUsersDTOModel viewModel)
    {
        // The acting user's id comes from the current user context, not from the posted model.
        var rtn = await _mediator.Send(new CreateClientUsersCommand()
        {
            CurrentUserId = _currentUserContext.GetUserId(),
            viewModel = viewModel
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> Read([FromForm] DataTableRequest request, int Id)
    {
        // The single id is wrapped in a one-element list (Id = 7 gives ClientIds = [7]), and read
        // mode All is used, in contrast to ReadActived.
        var rtn = await _mediator.Send(new GetClientUsersListQuery()
        {
            ClientIds = new List<int>() { Id },
            ClientUsersReadMode = ClientUsersReadMode.All

        });

        // The grid output, not the raw list, is what gets serialized.
        var rtnDetailed = await _dataTableCreator.GetGridData<UsersDTOModel>(rtn, request);

        return Json(rtnDetailed);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> ChangePassword([FromBody] ChangePasswordDTOModel viewModel)
    {
        // As in Add, the caller's id is set here and the posted password model is forwarded
        // unchanged.
        var rtn = await _mediator.Send(new ChangeClientUserPasswordCommand()
        {
            CurrentUserId = _currentUserContext.GetUserId(),
            viewModel = viewModel,
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
    {
        // Takes a list, so one request can delete several users; the list is forwarded as it is.
        var rtn = await _mediator.Send(new DeleteClientUsersCommand()
        {
            Request = viewModel
        });
        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
    {
        // Only the numeric Id of the posted identifier is forwarded, as UserId.
        var rtn = await _mediator.Send(new GetClientUsersQuery()
        {
            UserId = viewModel.Id.Value
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> Update([FromBody] UsersDTOModel viewModel)
    {
        // The whole posted UsersDTOModel is forwarded, and no caller id is attached.
        var rtn = await _mediator.Send(new UpdateClientUsersCommnad()
        {
            viewModel = viewModel
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUsers)]
    [HttpPost]
    public async Task<JsonResult> ReadActived([FromBody] List<int> ClientIds)
    {
        // Client ids come straight from the JSON body, so several clients can be queried at once;
        // read mode Actived is used and the result is returned without grid shaping.
        var rtn = await _mediator.Send(new GetClientUsersListQuery()
        {
            ClientIds = ClientIds,
            ClientUsersReadMode = ClientUsersReadMode.Actived

        });
        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    // the recipients list of the Notifications page loads client users from here
    [SystemUserPermissions(Permission = SystemUserPermission.Notifications)]
    [HttpPost]
    public async Task<JsonResult> ReadForComboBox(int Id)
    {
        // The id is forwarded as ClientId, and the handler's result is returned directly.
        var rtn = await _mediator.Send(new GetClientUsersForComboBoxQuery()
        {
            ClientId=Id
        }); 
        return Json(rtn);
    }
}
